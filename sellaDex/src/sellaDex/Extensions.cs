/*
 * Static extension helpers that turn an Outlook table row into a Contact message, turn loose
 * values into strings, hash strings and log COM failures. toProtoContact reads every column
 * through EmptyIfNull, so null column values become empty strings instead of nulls.
 */
using Outlook = Microsoft.Office.Interop.Outlook;
using System;
using System.Security.Cryptography;
using System.Text;
using PcShared;
using Ixrora.Proto.Outlook;

namespace sellaDex
{
    public static class Extensions
    {
        /// <summary>
        /// EntryId joins the row's entry id and the store id with a hyphen, e.g. "AB12" and "S1"
        /// give "AB12-S1", so equal entry ids from different stores give different keys.
        /// </summary>
        public static Contact toProtoContact(this Outlook.Row row, string storeId)
        {
            return new Contact()
            {
                EntryId = String.Format("{0}-{1}", EmptyIfNull(row["EntryId"]), storeId),
                FullName = EmptyIfNull(row["FullName"]),
                FirstName = EmptyIfNull(row["FirstName"]),
                LastName = EmptyIfNull(row["LastName"]),
                CompanyName = EmptyIfNull(row["CompanyName"]),
                BusinessTelephoneNumber = EmptyIfNull(row["BusinessTelephoneNumber"]),
                MobileTelephoneNumber = EmptyIfNull(row["MobileTelephoneNumber"]),
                HomeTelephoneNumber = EmptyIfNull(row["HomeTelephoneNumber"]),
                BusinessFaxNumber = EmptyIfNull(row["BusinessFaxNumber"])
            };
        }

        /// <summary>
        /// Returns the value's ToString() result, or String.Empty when the value is null.
        /// </summary>
        public static string EmptyIfNull(object value)
        {
            if (value == null)
                return String.Empty;

            var strValue = value.ToString();
            return string.IsNullOrEmpty(strValue) ? String.Empty : strValue;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the input and returns the 16-byte digest as Base64, which is
        /// 24 characters, not hex.
        /// </summary>
        public static string ToMD5(this string input)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                return Convert.ToBase64String(md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }
        }

        /// <summary>
        /// Logs at Critical level only for a COMException; any other exception is not logged, and
        /// the method returns normally in both cases.
        /// </summary>
        public static void DieIfCOMException(this System.Exception ex, String category, Logger logger)
        {
            if (ex is System.Runtime.InteropServices.COMException)
            {
                logger.Log(Logger.LogLevel.Critical, category, $"COMException occured: {ex}");
            }
        }
    }
}
