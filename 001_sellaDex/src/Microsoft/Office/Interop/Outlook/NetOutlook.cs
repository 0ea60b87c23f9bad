using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// This is only a small custom facade over the full Outlook interface definition, which is far too large.
    /// </summary>

    [TypeIdentifier]
    [Guid("00063006-0000-0000-C000-000000000046")]
    [ComImport]
    public interface MAPIFolder
    {
        /// <summary>
        /// DispId values must match the dispatch IDs of the real Outlook members, or calls reach
        /// the wrong member.
        /// </summary>
        [DispId(61470)]
        string EntryID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(61470)][return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(12289)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(12289)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(12289)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(12552)]
        string StoreID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(12552)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Both arguments are optional and are marshalled as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64285)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Table GetTable([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TableContents);
    }

    /// <summary>
    /// The Guid together with TypeIdentifier lets this partial definition be treated as equivalent
    /// to the full interop type with the same Guid.
    /// </summary>
    [TypeIdentifier]
    [Guid("00063002-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _NameSpace
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8459)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetDefaultFolder([In] OlDefaultFolders FolderType);

        /// <summary>
        /// EntryIDStore is optional. The caller supplies a StoreID, or the default contact folder's
        /// StoreID when none is configured.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8456)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetFolderFromID([In][MarshalAs(UnmanagedType.BStr)] string EntryIDFolder, [In][Optional][MarshalAs(UnmanagedType.Struct)] object EntryIDStore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8462)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder PickFolder();
    }
}
