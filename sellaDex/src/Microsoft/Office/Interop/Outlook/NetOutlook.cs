/*
 * Declares a small set of Outlook COM interfaces as embeddable type-identifier interfaces, so the
 * program can call into Outlook by interface GUID and dispatch id. The calls chain together:
 * Application.ActiveExplorer gives an Explorer, whose Session is a NameSpace. The NameSpace yields
 * a MAPIFolder through GetDefaultFolder, GetFolderFromID or PickFolder. MAPIFolder.GetTable
 * returns a Table, which is read by calling GetNextRow until EndOfTable; each Row is indexed by a
 * column added through Columns.
 */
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
        /// Each DispId and Guid must equal Outlook's own value, because COM binds these members by
        /// number and identity, not by their C# names.
        /// </summary>
        [DispId(61470)]
        string EntryID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(61470)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Unlike EntryID and StoreID, Name can also be set; the value is passed to Outlook as a
        /// BStr.
        /// </summary>
        [DispId(12289)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(12289)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(12289)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// StoreID is the identifier that GetFolderFromID takes as its second argument, alongside
        /// EntryID, to locate this folder again.
        /// </summary>
        [DispId(12552)]
        string StoreID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(12552)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Both arguments are marshalled as VARIANTs and are marked optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64285)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Table GetTable([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TableContents);
    }

    /// <summary>
    /// _NameSpace carries the methods; NameSpace below shares its Guid and adds nothing, so
    /// Explorer.Session can hand back the derived type.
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
        /// The folder entry id travels as a BStr, and the optional store id as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8456)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetFolderFromID([In][MarshalAs(UnmanagedType.BStr)] string EntryIDFolder, [In][Optional][MarshalAs(UnmanagedType.Struct)] object EntryIDStore);

        /// <summary>
        /// Callers treat a null result as no folder being chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8462)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder PickFolder();
    }

    [TypeIdentifier]
    [Guid("00063002-0000-0000-C000-000000000046")]
    [ComImport]
    public interface NameSpace : _NameSpace
    {
    }

    [TypeIdentifier]
    [Guid("00063001-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Application
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(273)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Explorer ActiveExplorer();
    }

    [TypeIdentifier]
    [Guid("00063003-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Explorer
    {
        /// <summary>
        /// Session is the entry point from an Explorer to the NameSpace folder methods.
        /// </summary>
        [DispId(61451)]
        NameSpace Session { [MethodImpl(MethodImplOptions.InternalCall)][DispId(61451)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [TypeIdentifier]
    [Guid("000630D2-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Table
    {
        [DispId(64403)]
        Columns Columns { [MethodImpl(MethodImplOptions.InternalCall)][DispId(64403)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(64287)]
        bool EndOfTable { [MethodImpl(MethodImplOptions.InternalCall)][DispId(64287)] get; }

        /// <summary>
        /// Rows are consumed one at a time; EndOfTable tells the caller when to stop calling
        /// GetNextRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(87)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Row GetNextRow();
    }

    [TypeIdentifier]
    [Guid("000630E1-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Columns
    {
        /// <summary>
        /// Add takes a column name as a BStr; RemoveAll clears the current column set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(95)]
        [return: MarshalAs(UnmanagedType.Interface)]
        object Add([In][MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(83)]
        void RemoveAll();
    }

    [TypeIdentifier]
    [Guid("000630D3-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Row
    {
        /// <summary>
        /// The index and the returned value are both VARIANTs, so a row can be read by column name
        /// or by position.
        /// </summary>
        [DispId(81)]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)][DispId(81)][return: MarshalAs(UnmanagedType.Struct)] get; }
    }

    public enum OlDefaultFolders
    {
        /// <summary>
        /// This is the only member declared, and its number must match Outlook's enumeration
        /// because the value is passed through as an integer.
        /// </summary>
        olFolderContacts = 10
    }
}
