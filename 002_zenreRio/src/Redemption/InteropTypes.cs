using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Redemption
{
    /// <summary>
    /// Values cross COM as plain integers, so each number must match the Redemption type library;
    /// the order of members here carries no meaning.
    /// </summary>
    [Guid("CA23DA0B-87D1-4FEC-AA2D-A3B634E515E9")]
    [TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoSaveAsType")]
    public enum rdoSaveAsType
    {
        olTXT = 0,
        olRTF = 1,
        olTemplate = 2,
        olMSG = 3,
        olDoc = 4,
        olHTML = 5,
        olVCard = 6,
        olVCal = 7,
        olICal = 8,
        olMSGUnicode = 9,
        olRFC822 = 1024,
        olTNEF = 1025,
        olRTFNoHeaders = 1026,
        /// <summary>
        /// olMHTML keeps 10 while _olMHTML is 1027; they are separate values and must not be merged
        /// or renumbered.
        /// </summary>
        olMHTML = 10,
        _olMHTML = 1027,
        olMHTMLNoHeaders = 1028,
        olVToDo = 1029,
        olRFC822_Outlook = 1030,
        olRFC822_Redemption = 1031,
        olMHTMLWithAddresses = 1032,
        olHTMLEmbeddedImages = 1033,
        olFTS = 1034
    }

    /// <summary>
    /// For ComImport interfaces the declaration order of members fixes their vtable slots, so
    /// members must not be reordered or inserted between existing ones.
    /// </summary>
    [ComImport()]
    [Guid("E7707B13-1256-4BB0-A1AB-A59F1B6EEF9C")]
    [DefaultMember("_Item")]
    [TypeIdentifier]
    public interface IRDOFolders : IEnumerable
    {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDOFolder Add([In][MarshalAs(UnmanagedType.BStr)] string Name, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Type);
    }

    [ComImport()]
    [DefaultMember("_Item")]
    [Guid("F8408EB8-6B65-4704-810C-29795E67C0DD")]
    [TypeIdentifier]
    public interface IRDOItems : IEnumerable
    {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDOMail Add([Optional][In][MarshalAs(UnmanagedType.Struct)] object Type);
    }

    [ComImport()]
    [DefaultMember("Subject")]
    [Guid("D85047E0-7767-4D48-86B6-28BDB5728ABB")]
    [TypeIdentifier]
    public interface IRDOMail : _MAPIProp
    {
        /// <summary>
        /// DispId 0 makes Subject the default member, matching the DefaultMember attribute on the
        /// interface.
        /// </summary>
        [DispId(0)]
        string Subject { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(71)] [MethodImpl(MethodImplOptions.InternalCall)] void Import([In][MarshalAs(UnmanagedType.BStr)] string Path, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Type);
        /// <summary>
        /// Type is marshalled as a VARIANT, so an rdoSaveAsType value fits; if it is left out, C#
        /// passes Type.Missing.
        /// </summary>
        [DispId(72)] [MethodImpl(MethodImplOptions.InternalCall)] void SaveAs([In][MarshalAs(UnmanagedType.BStr)] string Path, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Type);
    }

    [ComImport()]
    [Guid("E54C5168-AA8C-405F-9C14-A4037302BD9D")]
    [TypeIdentifier]
    public interface IRDOSession
    {
        [DispId(2)]
        bool LoggedOn { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Every argument is an optional VARIANT, so callers may pass any subset by name; omitted
        /// ones arrive as missing parameters.
        /// </summary>
        [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] void Logon([Optional][In][MarshalAs(UnmanagedType.Struct)] object ProfileName, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Password, [Optional][In][MarshalAs(UnmanagedType.Struct)] object ShowDialog, [Optional][In][MarshalAs(UnmanagedType.Struct)] object NewSession, [Optional][In][MarshalAs(UnmanagedType.Struct)] object ParentWindowHandle, [Optional][In][MarshalAs(UnmanagedType.Struct)] object NoMail);
        [DispId(6)]
        RDOStores Stores { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] RDOFolder GetDefaultFolder([In] rdoDefaultFolders FolderType);
        [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] void Logoff();
        /// <summary>
        /// These DispIds are taken from the type library and must stay equal to it for dispatch
        /// calls to reach the right member.
        /// </summary>
        [DispId(1610743830)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] RDOFolder GetFolderFromPath([In][MarshalAs(UnmanagedType.BStr)] string FolderPath);
        [DispId(1610743832)]
        RDOProfiles Profiles { [DispId(1610743832)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743839)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] RDOPstStore LogonPstStore([In][MarshalAs(UnmanagedType.BStr)] string Path, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Format, [Optional][In][MarshalAs(UnmanagedType.Struct)] object DisplayName, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Password, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Encryption);
    }
}
