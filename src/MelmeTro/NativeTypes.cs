/*
 * Declares the native types as opaque, field-less structs so they can stand behind pointers in
 * interop signatures, and managed code never reads a member through them. Where StructLayout gives
 * a Size, a managed sizeof, stackalloc or local of that type reserves exactly that many bytes,
 * enough for native code to fill in place. The rest take C#'s one-byte default, too small for any
 * native object, so they fit only as pointer targets. Pointers here are 4 bytes wide, as the
 * one-pointer CString and IAtlStringMgr show.
 */
using System.Runtime.InteropServices;

// The native types the module names, as the decompiler shows them: opaque structs, sized by the
// largest offset the code reads in them plus the width read there; no Size where the code shows none.

internal struct HWND__ { }
/// <summary>
/// Handle tags such as these give each handle a distinct pointer type; the struct body is empty
/// because nothing inside it is read.
/// </summary>
internal struct HINSTANCE__ { }
internal struct HRSRC__ { }
internal struct HICON__ { }
internal struct HKEY__ { }

/// <summary>
/// 16 bytes is the width of a Windows GUID: 4 + 2 + 2 + 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID { }
internal struct tagVARIANT { }
internal struct tagWINDOWPLACEMENT { }
internal struct tagOFNA { }
internal struct _OSVERSIONINFOA { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _div_t { }
internal struct _s__ThrowInfo { }

internal struct CObject { }
internal struct CArchive { }
internal struct CCmdTarget { }
internal struct CRuntimeClass { }
internal struct CDumpContext { }
internal struct CDataExchange { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AFX_MODULE_STATE { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CWnd { }
internal struct CDialog { }
/// <summary>
/// Each control wrapper is given the same 32 bytes as CWnd.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CComboBox { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CProgressCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CSliderCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CSpinButtonCtrl { }
internal struct CPropertySheet { }
internal struct CPropertyPage { }
internal struct CWinApp { }
internal struct COleControlModule { }
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct COleObjectFactory { }
internal struct COlePropertyPage { }

// CBurnDlg holds a CSettingsBurning at +440.
[StructLayout(LayoutKind.Sequential, Size = 624)]
internal struct CBurnDlg { }
[StructLayout(LayoutKind.Sequential, Size = 128)]
internal struct CEraseDlg { }
/// <summary>
/// Placed at +440 inside CBurnDlg, these 184 bytes end at 440 + 184 = 624, exactly CBurnDlg's Size,
/// so the settings fill the dialog's last bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 184)]
internal struct CSettingsBurning { }
[StructLayout(LayoutKind.Sequential, Size = 152)]
internal struct CSettingsDiv { }
[StructLayout(LayoutKind.Sequential, Size = 148)]
internal struct CSettingsMedium { }
[StructLayout(LayoutKind.Sequential, Size = 164)]
internal struct CJalraNorApp { }
/// <summary>
/// The nested factory is COleObjectFactory's 36 bytes followed by a 16-byte _GUID at +36, so 36 +
/// 16 = 52; the outer struct carries no layout of its own.
/// </summary>
internal struct CJalraNorPropPage
{
    // a COleObjectFactory with the page's _GUID at +36
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    internal struct CJalraNorPropPageFactory { }
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct CPathSplit { }

[StructLayout(LayoutKind.Sequential, Size = 408)]
internal struct SOptions { }
internal struct SBootInfoEx { }
internal struct SISOInfoEx { }
internal struct SMediumInfo { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct SSessionInfo { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SSpeed { }
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SFileToAdd { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SFileToRemove { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SFileToRename { }
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct SDirToAdd { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SDirToCreate { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SDirToRemove { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SDirToRename { }
internal struct aa { }

namespace ATL
{
    // CString: the address of its characters
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CString { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CSimpleString { }
    // +0 string manager, +4 length, +8 allocated length, +12 reference count
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CStringData { }
    // +0 vtable
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IAtlStringMgr { }
    // +0 length, then that many UTF-16 chars
    [StructLayout(LayoutKind.Sequential, Size = 2)]
    internal struct ATLSTRINGRESOURCEIMAGE { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CSimpleWordArray { }
    // +0 buffer pointer, +4 a 128-byte inline buffer
    [StructLayout(LayoutKind.Sequential, Size = 132)]
    internal struct CTempBuffer { }
    /// <summary>
    /// The same 132 bytes as CTempBuffer, 4 + 128.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 132)]
    internal struct CW2A { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CRegKey { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CComBSTR { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CComVariant { }
    internal struct CComCriticalSection { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CFileTimeSpan { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CAtlBaseModule { }
    [StructLayout(LayoutKind.Sequential, Size = 44)]
    internal struct _ATL_WIN_MODULE70 { }
}

namespace ATL._ATL_SAFE_ALLOCA_IMPL
{
    /// <summary>
    /// A node's header is 8 bytes, so holding n bytes of data takes n + 8, with the data starting
    /// right after the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CAtlSafeAllocBufferManager
    {
        // +0 next node; the data follows at +8
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct CAtlSafeAllocBufferNode { }
    }
}

namespace std
{
    // std::string: +4 inline chars or heap pointer, +20 length, +24 capacity
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct String { }
    // std::wstring: the same with 2-byte chars
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct WideString { }
    internal struct Allocator { }
    internal struct StringVal { }
    internal struct WideAllocator { }
    internal struct WideStringVal { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct locale { }
    internal struct _Lockit { }
    internal struct _String_base { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Timevec { }
}
