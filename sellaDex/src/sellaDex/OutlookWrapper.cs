/*
 * Attaches to an already running Outlook instance to pick or look up folders and stream their
 * contacts. Init must succeed first, since it sets the session that every folder and contact
 * method uses. Later calls to Init reuse the attached instance without attaching again.
 * ReadContacts converts each matching table row with toProtoContact.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Office.Interop.Outlook;
using Ixrora.Proto.Outlook;
using PcShared;

namespace sellaDex
{
    public class OutlookWrapper
    {
        private Application _application;
        private NameSpace _session;
        private readonly Logger _logger;


        public OutlookWrapper(Logger logger)
        {
            _logger = logger;
        }

        public bool Init()
        {
            if (_application == null)
            {
                try
                {
                    // GetActiveObject only attaches to an Outlook process that is already running
                    // and throws COMException otherwise, so Outlook is never started here.
                    _application = Marshal.GetActiveObject("Outlook.Application") as Application;
                }
                catch (COMException ex)
                {
                    _logger.Log(Logger.LogLevel.Critical, nameof(OutlookWrapper), $@"Failed to obtain Outlook.Application object: {ex}");
                    return false; // Outlook not running, so we cannot access it
                }

                // The as-cast yields null when the returned object is not an Outlook Application.
                if (_application == null)
                {
                    return false;
                }
                // The session is taken from the active explorer window, so Init expects Outlook to
                // have one open.
                _session = _application.ActiveExplorer().Session;
            }
            return true;
        }

        public MAPIFolder DefaultContactFolder()
        {
            return _session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
        }

        public MAPIFolder PickFolder()
        {
            return _session.PickFolder();
        }



        public MAPIFolder FindFolder(string entryId, string storeId)
        {
            try
            {
                // The entry ID names the folder within the store that storeId names, so both are
                // needed; on a COMException callers get null instead.
                return _session.GetFolderFromID(entryId, storeId);
            }
            catch (COMException ex)
            {
                _logger.Log(Logger.LogLevel.Warning, nameof(OutlookWrapper), $@"Failed to find MAPI folder: {ex}");
                return null; // Folder not found
            }
        }


        /// <summary>
        /// As an iterator, nothing here runs until enumeration starts, and each new enumeration
        /// queries Outlook again.
        /// </summary>
        public IEnumerable<Contact> ReadContacts(MAPIFolder mapiFolder, CancellationToken token)
        {
            // Computed once and passed to every contact, so all contacts from one folder carry the
            // same store value.
            var storeHash = mapiFolder.StoreID.ToMD5();
            var table = mapiFolder.GetTable("[MessageClass] = 'IPM.Contact' ");
            // The default columns are cleared so each row carries only the properties added below.
            table.Columns.RemoveAll();
            table.Columns.Add("EntryID");
            table.Columns.Add("MessageClass");
            table.Columns.Add("FullName");
            table.Columns.Add("FirstName");
            table.Columns.Add("LastName");
            table.Columns.Add("BusinessTelephoneNumber");
            table.Columns.Add("MobileTelephoneNumber");
            table.Columns.Add("HomeTelephoneNumber");
            table.Columns.Add("CompanyName");
            table.Columns.Add("BusinessFaxNumber");

            // Cancellation is checked between rows, so it ends the sequence quietly instead of
            // throwing.
            while (!table.EndOfTable && !token.IsCancellationRequested)
            {
                yield return table.GetNextRow().toProtoContact(storeHash);
            }
        }

    }
}
