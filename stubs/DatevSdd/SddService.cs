// Stand-in for DATEV's SDD master data service, which can't be had here. It answers each data
// object as DATEV does with no master data: empty. Data for a try comes through PC_DATEV_SDD_FILES.
namespace DatevSDD
{
    public static class SddService
    {
        /// <summary>
        /// Hands over a data object (Institutionen, Kontakte) as text, one Adressat a line as
        /// protobuf JSON of SddPhonebookEntry.
        /// </summary>
        public static string Read(string dataObject)
        {
            return string.Empty;
        }
    }
}
