using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Ixrora.Proto.Datev;

namespace DatevSDD
{
    /// <summary>
    /// DATEV's SDD master data, its data objects Institutionen and Kontakte: one Adressat a line as
    /// protobuf JSON of SddPhonebookEntry. They are read from INSTITUTIONEN_FILE and KONTAKTE_FILE
    /// where these are set, else from DATEV's SDD service.
    /// </summary>
    public static class SDD
    {
        public const string DebugInstitutionenFileName = "Institutionen.jsonl";
        public const string DebugKontakteFileName = "Kontakte.jsonl";
        public const string JsonLinesFileName = "SddPhonebook.jsonl";

        private const string INSTITUTIONEN = "Institutionen";
        private const string KONTAKTE = "Kontakte";

        public static string INSTITUTIONEN_FILE = null;
        public static string KONTAKTE_FILE = null;

        private static string ReadDataObject(string dataObject, string file)
        {
            return file != null ? File.ReadAllText(file) : SddService.Read(dataObject);
        }

        private static List<SddPhonebookEntry> Read(string dataObject, string file)
        {
            return ReadDataObject(dataObject, file)
                .Split('\n')
                .Where(line => line.Trim().Length > 0)
                .Select(line => JsonParser.Default.Parse<SddPhonebookEntry>(line))
                .ToList();
        }

        /// <summary>
        /// One SddEntry per number of each Adressat; an empty number gives none.
        /// </summary>
        public static List<SddEntry> QueryAll(bool allContacts, bool institutions)
        {
            var adressaten = new List<SddPhonebookEntry>();
            if (allContacts)
            {
                adressaten.AddRange(Read(KONTAKTE, KONTAKTE_FILE));
            }
            if (institutions)
            {
                adressaten.AddRange(Read(INSTITUTIONEN, INSTITUTIONEN_FILE));
            }

            var entries = new List<SddEntry>();
            foreach (var adressat in adressaten)
            {
                var numbers = new[] {
                    (adressat.Phone, SddEntry.Types.Type.Phone),
                    (adressat.MobilePhone, SddEntry.Types.Type.Phone),
                    (adressat.HomePhone, SddEntry.Types.Type.Phone),
                    (adressat.Fax, SddEntry.Types.Type.Fax),
                };
                foreach (var (number, type) in numbers.Where(n => n.Item1.Length > 0))
                {
                    entries.Add(new SddEntry
                    {
                        AdressatenId = adressat.AdressatenId,
                        Name = adressat.Name,
                        DataSource = adressat.DataSource,
                        Number = number,
                        Note = adressat.Note,
                        Type = type,
                    });
                }
            }
            return entries;
        }

        /// <summary>
        /// All contacts of both data objects, one SddPhonebookEntry a line: the phonebook's body.
        /// </summary>
        public static string PhonebookJsonLines()
        {
            return string.Concat(Read(INSTITUTIONEN, INSTITUTIONEN_FILE).Concat(Read(KONTAKTE, KONTAKTE_FILE))
                .Select(entry => JsonFormatter.Default.Format(entry) + "\n"));
        }

        public static void DumpJsonLines(string directory)
        {
            File.WriteAllText(Path.Combine(directory, JsonLinesFileName), PhonebookJsonLines());
        }

        /// <summary>
        /// Writes both data objects as read, so that PC_DATEV_SDD_FILES pointing at the directory
        /// reads them back unchanged.
        /// </summary>
        public static void DebugDump(string directory)
        {
            File.WriteAllText(Path.Combine(directory, DebugInstitutionenFileName), ReadDataObject(INSTITUTIONEN, INSTITUTIONEN_FILE));
            File.WriteAllText(Path.Combine(directory, DebugKontakteFileName), ReadDataObject(KONTAKTE, KONTAKTE_FILE));
        }
    }
}
