/*
 * Declares P/Invoke bindings to Win32, MFC, the C runtime and the FBNATIVE32 burning engine, and
 * reimplements in C# the inline helpers those libraries would supply: ATL CString
 * reference-counted buffers, std::string and std::wstring with in-place short buffers, temp
 * buffers, handles, BSTRs and variants. Every object is reached through raw pointers at fixed
 * 32-bit offsets. Dialog handlers build on these: the erase dialog installs its own engine
 * callbacks for a run and restores them on destroy, the burn dialog drives progress bars and
 * reloads settings on device changes, and settings pages copy control values into an SOptions
 * block.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
    /// <summary>
    /// Overlap-safe block copy. CopyCharsOverlapped, CharMove and the wide-character moves all
    /// route through it, so source and destination ranges that alias each other are still copied
    /// correctly.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe void* memmove(
        void* p0,
        void* p1,
        uint p2
    );

    /// <summary>
    /// Swaps a 32-bit value atomically and returns the previous one. InterlockedExchangePointer and
    /// InitPlatformThunk cast pointers to int to use it, which relies on 4-byte pointers.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int InterlockedExchange(
        int* p0,
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern uint GetACP();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int GetLocaleInfoA(
        uint p0,
        uint p1,
        sbyte* p2,
        int p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern uint GetThreadLocale();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int GetVersionExA(
        _OSVERSIONINFOA* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern void AfxThrowOleException(
        int p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern void AfxThrowMemoryException();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe uint SizeofResource(
        HINSTANCE__* p0,
        HRSRC__* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe void* LockResource(
        void* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe void* LoadResource(
        HINSTANCE__* p0,
        HRSRC__* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe HRSRC__* FindResourceA(
        HINSTANCE__* p0,
        sbyte* p1,
        sbyte* p2
    );

    /// <summary>
    /// Atomic increment of the reference count at offset 12 of a CStringData header, used by
    /// StringDataAddRef; the return value is the new count.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int InterlockedIncrement(
        int* p0
    );

    /// <summary>
    /// Atomic decrement used by StringDataRelease; the returned new count decides whether the
    /// buffer goes back to its manager.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int InterlockedDecrement(
        int* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="afp", PreserveSig=true)]
    public static extern unsafe void CWndOnDestroy(
        CWnd* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern void Sleep(
        uint p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="afq", PreserveSig=true)]
    public static extern unsafe int CWndGetWindowPlacement(
        CWnd* p0, // this
        tagWINDOWPLACEMENT* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="afr", PreserveSig=true)]
    public static extern unsafe int CWndSetWindowPlacement(
        CWnd* p0, // this
        tagWINDOWPLACEMENT* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="afs", PreserveSig=true)]
    public static extern unsafe int CWndUpdateData(
        CWnd* p0, // this
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe byte* _mbsstr(
        byte* p0,
        byte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe void delete(
        void* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe void* @new(
        uint p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe int SendMessageA(
        HWND__* p0,
        uint p1,
        uint p2,
        int p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe int PostMessageA(
        HWND__* p0,
        uint p1,
        uint p2,
        int p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="aft", PreserveSig=true)]
    public static extern unsafe int CWndDefault(
        CWnd* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe HICON__* LoadIconA(
        HINSTANCE__* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe uint strlen(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe HINSTANCE__* AfxFindStringResourceHandle(
        uint p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe int _vscprintf(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe int vsprintf(
        sbyte* p0,
        sbyte* p1,
        sbyte* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int WideCharToMultiByte(
        uint p0,
        uint p1,
        ushort* p2,
        int p3,
        sbyte* p4,
        int p5,
        sbyte* p6,
        int* p7
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="afu", PreserveSig=true)]
    public static extern unsafe CWnd* CWndGetDlgItem(
        CWnd* p0, // this
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe void DDX_Check(
        CDataExchange* p0,
        int p1,
        int* p2
    );

    /// <summary>
    /// Reports a requested length above the maximum size. StringAssign and WideStringAssign call it
    /// when count exceeds the max; thiscall passes the string as the hidden this argument.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "MSVCP60.DLL",
        EntryPoint="afv",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall,
        PreserveSig=true)]
    public static extern unsafe void StringBaseXlen(
        std._String_base* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe void __CxxUnregisterExceptionObject(
        void* p0,
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe void _CxxThrowException(
        void* p0,
        _s__ThrowInfo* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe int __CxxRegisterExceptionObject(
        void* p0,
        void* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern int __CxxQueryExceptionSize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe int __CxxDetectRethrow(
        void* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe int __CxxExceptionFilter(
        void* p0,
        void* p1,
        int p2,
        void* p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="afw", PreserveSig=true)]
    public static extern unsafe void DialogOnOK(
        CDialog* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe int EnableWindow(
        HWND__* p0,
        int p1
    );

    /// <summary>
    /// Reports an out-of-range position. The assign overloads that take pos call it when pos is
    /// past the source size.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "MSVCP60.DLL",
        EntryPoint="afx",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall,
        PreserveSig=true)]
    public static extern unsafe void StringBaseXran(
        std._String_base* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "MSVCRTD",
        EntryPoint="afy",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall,
        PreserveSig=true)]
    public static extern unsafe void TypeInfoDestroy(
        void* p0 // this
    );

    /// <summary>
    /// Fills p1 with the text for the control ID in p0, with p2 carrying the buffer size in;
    /// SetText passes 256. A nonzero result means text was written.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe int GetText(
        int p0,
        sbyte* p1,
        int* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="aga", PreserveSig=true)]
    public static extern unsafe CDialog* DialogCtor(
        CDialog* p0, // this
        uint p1,
        CWnd* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agb", PreserveSig=true)]
    public static extern unsafe void CWndSetDlgItemText(
        CWnd* p0, // this
        int p1,
        sbyte* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern uint GetTickCount();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern _div_t div(
        int p0,
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agc", PreserveSig=true)]
    public static extern unsafe void DialogOnCancel(
        CDialog* p0 // this
    );

    /// <summary>
    /// The engine exports use the C calling convention, unlike the Win32 and MFC imports, which
    /// default to the platform convention. The options block is passed by value here, while
    /// GetOptions fills one through a pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetOptions(
        SOptions p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetOptions(
        SOptions* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetBurnSpeed(
        int p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetDevice(
        sbyte p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetDevice(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe int strcmp(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agd", PreserveSig=true)]
    public static extern unsafe int CWndGetDlgItemText(
        CWnd* p0, // this
        int p1,
        ATL.CString* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int BurnISO(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int Burn();

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int Prepare();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="age", PreserveSig=true)]
    public static extern unsafe int CWndEnableWindow(
        CWnd* p0, // this
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int BuildISO(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int PrepareISO();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("COMDLG32.DLL", PreserveSig=true)]
    public static extern unsafe int GetSaveFileNameA(
        tagOFNA* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agf", PreserveSig=true)]
    public static extern unsafe int CWndShowWindow(
        CWnd* p0, // this
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int StopVerify();

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int Abort();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agg", PreserveSig=true)]
    public static extern unsafe int CWndMessageBox(
        CWnd* p0, // this
        sbyte* p1,
        sbyte* p2,
        uint p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agh", PreserveSig=true)]
    public static extern unsafe void CWndGetWindowText(
        CWnd* p0, // this
        ATL.CString* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agi", PreserveSig=true)]
    public static extern unsafe int CWndIsWindowEnabled(
        CWnd* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetDevices(
        aa* p0,
        int* p1,
        sbyte p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agj", PreserveSig=true)]
    public static extern unsafe int PropertySheetSetActivePage(
        CPropertySheet* p0,
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agk", PreserveSig=true)]
    public static extern unsafe void PropertySheetAddPage(
        CPropertySheet* p0, // this
        CPropertyPage* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agl", PreserveSig=true)]
    public static extern unsafe CPropertySheet* PropertySheetCtor(
        CPropertySheet* p0, // this
        sbyte* p1,
        CWnd* p2,
        uint p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agm", PreserveSig=true)]
    public static extern unsafe void CWndSetWindowText(
        CWnd* p0, // this
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agn", PreserveSig=true)]
    public static extern unsafe int DialogDoModal(
        CDialog* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe uint RegisterWindowMessageA(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe byte* _mbschr(
        byte* p0,
        uint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe byte* _mbsrchr(
        byte* p0,
        uint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe int _mbscmp(
        byte* p0,
        byte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int Erase(
        sbyte p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ago", PreserveSig=true)]
    public static extern unsafe void WinAppDestroy(
        CWinApp* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agp", PreserveSig=true)]
    public static extern unsafe CWinApp* WinAppCtor(
        CWinApp* p0, // this
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agq", PreserveSig=true)]
    public static extern unsafe int ControlModuleInitInstance(
        COleControlModule* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int DeInitialize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agr", PreserveSig=true)]
    public static extern int AfxEnableMemoryTracking(
        int p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe int AfxOleUnregisterTypeLib(
        _GUID* p0,
        ushort p1,
        ushort p2,
        uint p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ags", PreserveSig=true)]
    public static extern unsafe int ControlModuleExitInstance(
        COleControlModule* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe int AfxOleRegisterTypeLib(
        HINSTANCE__* p0,
        _GUID* p1,
        sbyte* p2,
        sbyte* p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int Initialize(
        sbyte* p0,
        sbyte p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agt", PreserveSig=true)]
    public static extern void AfxThrowNotSupportedException();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe byte* _mbsnbcpy(
        byte* p0,
        byte* p1,
        uint p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe void* malloc(
        uint p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe void free(
        void* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern int _resetstkoflw();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int MultiByteToWideChar(
        uint p0,
        uint p1,
        sbyte* p2,
        int p3,
        ushort* p4,
        int p5
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe void RaiseException(
        uint p0,
        uint p1,
        uint p2,
        uint* p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern uint GetLastError();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe void InitializeCriticalSection(
        _RTL_CRITICAL_SECTION* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe void DeleteCriticalSection(
        _RTL_CRITICAL_SECTION* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern uint GetVersion();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int lstrcmpiA(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int lstrlenW(
        ushort* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe ushort* wcscpy(
        ushort* p0,
        ushort* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int lstrlenA(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe sbyte* CharLowerA(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe sbyte* CharUpperA(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe uint wcslen(
        ushort* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCP60.DLL", EntryPoint="agu", PreserveSig=true)]
    public static extern unsafe void LockitDestroy(
        std._Lockit* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "MSVCRTD",
        EntryPoint="agv",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall,
        PreserveSig=true)]
    public static extern unsafe std._Lockit* LockitCtor(
        std._Lockit* p0, // this
        int p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int StopMpegAction();

    /// <summary>
    /// Registers a native callback pointer together with a user-data value that the engine hands
    /// back on each event. EraseDlgStartErase passes the dialog pointer as user data,
    /// RegisterCallbacks passes 0.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetProcessEventCallback(
        nint p0,
        nint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetFinalizeEventCallback(
        nint p0,
        nint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetStartVerifyEventCallback(
        nint p0,
        nint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetVerifyDoneEventCallback(
        nint p0,
        nint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetEraseDoneEventCallback(
        nint p0,
        nint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe int UnregisterClassA(
        sbyte* p0,
        HINSTANCE__* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int CompareStringA(
        uint p0,
        uint p1,
        sbyte* p2,
        int p3,
        sbyte* p4,
        int p5
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe uint GetEnvironmentVariableA(
        sbyte* p0,
        sbyte* p1,
        uint p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int GetStringTypeExA(
        uint p0,
        uint p1,
        sbyte* p2,
        int p3,
        ushort* p4
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agw", PreserveSig=true)]
    public static extern unsafe void* AfxOperatorNew(
        uint p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetBootInfoEx(
        SBootInfoEx* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetBootInfoEx(
        SBootInfoEx p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT", PreserveSig=true)]
    public static extern unsafe sbyte* strncpy(
        sbyte* p0,
        sbyte* p1,
        uint p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetBurnSpeed(
        int* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetISOInfoEx(
        SISOInfoEx* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetISOInfoEx(
        SISOInfoEx p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetReadSpeed(
        int* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetReadSpeed(
        int p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetVerify(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetVerify(
        sbyte p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetTmpPath(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int SetTmpPath(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int AddDir(
        SDirToAdd p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int RenameFile(
        SFileToRename p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int RenameDir(
        SDirToRename p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int AddFile(
        SFileToAdd p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int AudioFileStop();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.DLL", PreserveSig=true)]
    public static extern unsafe int FreeResource(
        void* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agx", PreserveSig=true)]
    public static extern unsafe int DialogCreateIndirect(
        CDialog* p0, // this
        void* p1,
        CWnd* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe sbyte IsValidSrcFilePath(
        ATL.CString* p0,
        sbyte p1,
        sbyte p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetProjectType(
        int* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int ClearAll();

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int CloseSession();

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int CloseDevice();

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int CreateDir(
        SDirToCreate p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int CreateProject(
        int p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int DeleteProject();

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int EjectDevice();

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetDeviceCapabilities(
        int* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetDeviceInformation(
        sbyte* p0,
        sbyte* p1,
        sbyte* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetImageSize(
        double* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetLanguage(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetMaxBurnSpeed(
        int* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetMaxReadSpeed(
        int* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetMediumInformation(
        SMediumInfo* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetPlayTime(
        sbyte* p0,
        int* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetSessionInformation(
        int p0,
        SSessionInfo* p1
    );

    /// <summary>
    /// Fills up to *p1 SSpeed entries. SettingsBurningLoadOptions sets *p1 to its 64-entry capacity
    /// before the call and then reads *p1 back as the number of entries filled.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int GetPossibleBurnSpeeds(
        SSpeed* p0,
        int* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int IsDeviceReady(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int PlayAudioFile(
        sbyte* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int RemoveDir(
        SDirToRemove p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int RemoveFile(
        SFileToRemove p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int SaveDeviceSettingsToRegistry(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int SaveOptionsToRegistry(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int SetASPI(
        sbyte p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int SetDeviceSettingsFromRegistry(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int SetLanguage(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern unsafe int SetOptionsFromRegistry(
        sbyte* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int EraseMpegByIndex(
        int p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "FBNATIVE32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl,
        PreserveSig=true)]
    public static extern int GetMpegCount();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agy", PreserveSig=true)]
    public static extern void AfxOleLockApp();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="agz", PreserveSig=true)]
    public static extern void AfxOleUnlockApp();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="aha", PreserveSig=true)]
    public static extern unsafe COleObjectFactory* ObjectFactoryCtor(
        COleObjectFactory* p0, // this
        _GUID* p1,
        CRuntimeClass* p2,
        int p3,
        sbyte* p4
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahb", PreserveSig=true)]
    public static extern unsafe void ObjectFactoryDestroy(
        COleObjectFactory* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahc", PreserveSig=true)]
    public static extern unsafe COlePropertyPage* OlePropertyPageCtor(
        COlePropertyPage* p0, // this
        uint p1,
        uint p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe void DDP_PostProcessing(
        CDataExchange* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe int AfxOleUnregisterClass(
        _GUID* p0,
        sbyte* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe int AfxOleRegisterPropertyPageClass(
        HINSTANCE__* p0,
        _GUID* p1,
        uint p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahd", PreserveSig=true)]
    public static extern unsafe void OlePropertyPageDestroy(
        COlePropertyPage* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahe", PreserveSig=true)]
    public static extern void AfxThrowResourceException();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahf", PreserveSig=true)]
    public static extern unsafe void PropertyPageDestroy(
        CPropertyPage* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahg", PreserveSig=true)]
    public static extern unsafe void ComboBoxDestroy(
        CComboBox* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe HWND__* SetCapture(
        HWND__* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahh", PreserveSig=true)]
    public static extern unsafe CWnd* CWndFromHandle(
        HWND__* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahi", PreserveSig=true)]
    public static extern unsafe CWnd* CWndCtor(
        CWnd* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahj", PreserveSig=true)]
    public static extern unsafe CPropertyPage* PropertyPageCtor(
        CPropertyPage* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe void DDX_Control(
        CDataExchange* p0,
        int p1,
        CWnd* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahk", PreserveSig=true)]
    public static extern unsafe void CmdTargetBeginWaitCursor(
        CCmdTarget* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern int ReleaseCapture();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahl", PreserveSig=true)]
    public static extern unsafe void CmdTargetEndWaitCursor(
        CCmdTarget* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe void DDX_Slider(
        CDataExchange* p0,
        int p1,
        int* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahm", PreserveSig=true)]
    public static extern unsafe void SliderSetRange(
        CSliderCtrl* p0, // this
        int p1,
        int p2,
        int p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe void DDV_MinMaxInt(
        CDataExchange* p0,
        int p1,
        int p2,
        int p3
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe void DDX_Text(
        CDataExchange* p0,
        int p1,
        int* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", PreserveSig=true)]
    public static extern unsafe void DDX_Text(
        CDataExchange* p0,
        int p1,
        ATL.CString* p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe HWND__* GetWindow(
        HWND__* p0,
        uint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe HWND__* GetTopWindow(
        HWND__* p0
    );

    /// <summary>
    /// Byte-length BSTR routines make a copy exact for any contents, including embedded zero
    /// characters; ComBstrCopy and ComBstrCopyCtor pair them for that reason.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "OLEAUT32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Winapi,
        PreserveSig=true)]
    public static extern unsafe uint SysStringByteLen(
        ushort* p0
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "OLEAUT32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Winapi,
        PreserveSig=true)]
    public static extern unsafe ushort* SysAllocStringByteLen(
        sbyte* p0,
        uint p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport(
        "OLEAUT32.DLL",
        CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Winapi,
        PreserveSig=true)]
    public static extern unsafe int VariantCopy(
        tagVARIANT* p0,
        tagVARIANT* p1
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("USER32.DLL", PreserveSig=true)]
    public static extern unsafe int GetClassNameA(
        HWND__* p0,
        sbyte* p1,
        int p2
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahn", PreserveSig=true)]
    public static extern unsafe int CWndGetDlgCtrlID(
        CWnd* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="aho", PreserveSig=true)]
    public static extern unsafe int CWndIsWindowVisible(
        CWnd* p0 // this
    );

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MFC42.DLL", EntryPoint="ahp", PreserveSig=true)]
    public static extern unsafe int AfxOleHelper(
        void* p0,
        uint p1,
        void* p2
    );

    public static unsafe void CharAssign(sbyte* left, sbyte* right)
    {
        *left = *right;
    }

    public static unsafe sbyte* CharMove(sbyte* first1, sbyte* first2, uint count)
    {
        return (sbyte*)memmove(first1, first2, count);
    }

    public static unsafe std._String_base* StringBaseCopy(std._String_base* self, std._String_base* other)
    {
        return self;
    }

    /// <summary>
    /// A CPathSplit begins with the full path as a CString, followed by start and length pairs for
    /// the drive (offsets 4 and 8), directory (12 and 16) and file name (20 and 24). Each of the
    /// three getters cuts its part out with CStringMid.
    /// </summary>
    public static unsafe ATL.CString* GetDrive(CPathSplit* self, ATL.CString* result)
    {
        CStringMid((ATL.CString*)self, result, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
        return result;
    }

    public static unsafe ATL.CString* GetDirectory(CPathSplit* self, ATL.CString* result)
    {
        CStringMid((ATL.CString*)self, result, *(int*)((nint)self + 12), *(int*)((nint)self + 16));
        return result;
    }

    public static unsafe ATL.CString* GetFileName(CPathSplit* self, ATL.CString* result)
    {
        CStringMid((ATL.CString*)self, result, *(int*)((nint)self + 20), *(int*)((nint)self + 24));
        return result;
    }

    /// <summary>
    /// Clamps the requested window to the string before copying: a negative start or count becomes
    /// 0, a count running past the end is cut to what remains, and a start beyond the end yields an
    /// empty result. With length 10, (8, 5) becomes (8, 2), and (12, 3) first becomes count -2 and
    /// then 0. A request covering the whole string goes through the copy constructor, so it can
    /// share the source buffer instead of allocating.
    /// </summary>
    public static unsafe ATL.CString* CStringMid(ATL.CString* self, ATL.CString* result, int iFirst, int nCount)
    {
        ATL.CStringData* data = SimpleStringGetData((ATL.CSimpleString*)self);
        // Offset 4 of a CStringData header is the current length; offset 0 is the owning string
        // manager, which the substring copy below reuses.
        int length = *(int*)((nint)data + 4);
        if (iFirst < 0)
        {
            iFirst = 0;
        }
        if (nCount < 0)
        {
            nCount = 0;
        }
        if (iFirst + nCount > length)
        {
            nCount = length - iFirst;
        }
        if (iFirst > length)
        {
            nCount = 0;
        }
        if (iFirst == 0 && nCount == length)
        {
            return CStringCtor(result, self);
        }
        // The CString itself holds the character pointer, so adding iFirst addresses the first
        // character of the substring in place.
        return CStringCtor(result, (sbyte*)(*(int*)self + iFirst), nCount, (ATL.IAtlStringMgr*)*(int*)data);
    }

    /// <summary>
    /// Drives the control with dialog ID 207 using the same position message as ProgressSetPos,
    /// through the window handle at offset 28 that GetSafeHwnd also reads. Only an empty request
    /// with a non-positive value sets position 0; every other call maps the value as fProgress * 10
    /// + 30, so 0 gives 30 and 50 gives 530.
    /// </summary>
    public static unsafe void BurnDlgSetBufferProgress(CBurnDlg* self, float fProgress, [MarshalAs(UnmanagedType.U1)] bool bEmpty)
    {
        if (bEmpty && fProgress <= 0d)
        {
            SendMessageA((HWND__*)*(int*)((nint)CWndGetDlgItem((CWnd*)self, 207) + 28), 1026u, 0u, 0);
        }
        else
        {
            SendMessageA((HWND__*)*(int*)((nint)CWndGetDlgItem((CWnd*)self, 207) + 28), 1026u, (uint)(fProgress * 10d + 30d), 0);
        }
    }

    /// <summary>
    /// Same mapping as BurnDlgSetBufferProgress, applied to the control with ID 206.
    /// </summary>
    public static unsafe void BurnDlgSetProgress(CBurnDlg* self, float fProgress, [MarshalAs(UnmanagedType.U1)] bool bEmpty)
    {
        if (bEmpty && fProgress <= 0d)
        {
            SendMessageA((HWND__*)*(int*)((nint)CWndGetDlgItem((CWnd*)self, 206) + 28), 1026u, 0u, 0);
        }
        else
        {
            SendMessageA((HWND__*)*(int*)((nint)CWndGetDlgItem((CWnd*)self, 206) + 28), 1026u, (uint)(fProgress * 10d + 30d), 0);
        }
    }

    /// <summary>
    /// Only the check box with ID 202 is exchanged, into the int at offset 120 of the dialog.
    /// </summary>
    public static unsafe void BurnDlgDoDataExchange(CBurnDlg* self, CDataExchange* pDX)
    {
        DDX_Check(pDX, 202, (int*)((nint)self + 120));
    }

    /// <summary>
    /// Cache for the registered message ID. The value 0 means not yet registered; because
    /// RegisterWindowMessageA returns 0 on failure, a failed attempt is simply retried on the next
    /// read.
    /// </summary>
    private static uint m_nApplySettingsMessage;

    public static unsafe uint ApplySettingsMessage
    {
        get
        {
            if (m_nApplySettingsMessage == 0u)
            {
                // RegisterWindowMessageA needs a terminated ANSI string, hence the explicit null
                // character. The same name yields the same ID for every caller in the session, so
                // all windows using this property agree on the value.
                fixed (byte* name = System.Text.Encoding.ASCII.GetBytes("MelmeTroApplySettings\0"))
                {
                    m_nApplySettingsMessage = RegisterWindowMessageA((sbyte*)name);
                }
            }
            return m_nApplySettingsMessage;
        }
    }

    /// <summary>
    /// Device-change events 32768 and 32772 make the dialog reload its burn settings through
    /// ApplySettingsMessage: the first synchronously with SendMessageA, the second queued with
    /// PostMessageA so it runs after this handler returns. Both report 1 as handled; any other
    /// event type goes to MFC's default processing.
    /// </summary>
    public static unsafe int BurnDlgOnDeviceChange(CBurnDlg* self, uint nEventType, uint dwData)
    {
        switch (nEventType)
        {
            case 32768:
                SendMessageA((HWND__*)*(int*)((nint)self + 28), ApplySettingsMessage, 0u, 0);
                return 1;
            case 32772:
                PostMessageA((HWND__*)*(int*)((nint)self + 28), ApplySettingsMessage, 0u, 0);
                return 1;
        }
        return CWndDefault((CWnd*)self);
    }

    /// <summary>
    /// wParam is a delay in milliseconds before reloading; both senders in BurnDlgOnDeviceChange
    /// pass 0. The settings page is embedded in the dialog at offset 440, so it is reached by
    /// address arithmetic rather than a lookup.
    /// </summary>
    public static unsafe int BurnDlgOnApplySettings(CBurnDlg* self, uint wParam, int lParam)
    {
        Sleep(wParam);
        SettingsBurningLoadOptions((CSettingsBurning*)((nint)self + 440));
        return 0;
    }

    public static unsafe int BurnDlgOnFinished(CBurnDlg* self, uint wParam, int lParam)
    {
        BurnDlgFinish(self);
        return 0;
    }

    /// <summary>
    /// Empties both progress bars (value 0 with the empty flag gives position 0 rather than 30) and
    /// then re-enables the control with ID 1.
    /// </summary>
    public static unsafe void BurnDlgFinish(CBurnDlg* self)
    {
        BurnDlgSetProgress(self, 0f, true);
        BurnDlgSetBufferProgress(self, 0f, true);
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 1), 1);
    }

    /// <summary>
    /// A null source counts as an empty string, which SimpleStringSetString handles by truncating a
    /// locked buffer or by releasing the buffer and attaching the shared empty string.
    /// </summary>
    public static unsafe ATL.CString* CStringAssign(ATL.CString* self, sbyte* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            length = (int)strlen(pszSrc);
        }
        SimpleStringSetString((ATL.CSimpleString*)self, pszSrc, length);
        return self;
    }

    /// <summary>
    /// Puts the string into its empty in-place state first (capacity 15, size 0, terminator at
    /// offset 4), because StringAssign reads those fields; pos 0 with count uint.MaxValue then
    /// copies all of right once StringAssign clamps the count to the source size.
    /// </summary>
    public static unsafe std.String* StringCtor(std.String* self, std.String* right)
    {
        *(int*)((nint)self + 24) = 15;
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 4) = 0;
        StringAssign(self, right, 0u, uint.MaxValue);
        return self;
    }

    public static unsafe ATL.CString* CStringCtor(ATL.CString* self, sbyte* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
    {
        SimpleStringCtor((ATL.CSimpleString*)self, pch, nLength, pStringMgr);
        return self;
    }

    /// <summary>
    /// Allocates a new buffer of nLength characters from the given manager, attaches it, sets the
    /// length (which also writes the terminator) and copies the characters in. A null allocation
    /// throws the out-of-memory error through ThrowOutOfMemory before anything is attached.
    /// </summary>
    public static unsafe void SimpleStringCtor(ATL.CSimpleString* self, sbyte* pchSrc, int nLength, ATL.IAtlStringMgr* pStringMgr)
    {
        ATL.CStringData* data = StringMgrAllocate(pStringMgr, nLength);
        if (data == null)
        {
            ThrowOutOfMemory();
        }
        SimpleStringAttach(self, data);
        SimpleStringSetLength(self, nLength);
        CopyCharsOverlapped((sbyte*)*(int*)self, pchSrc, nLength);
    }

    public static unsafe ATL.CSimpleString* SimpleStringAssign(ATL.CSimpleString* self, sbyte* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            length = (int)strlen(pszSrc);
        }
        SimpleStringSetString(self, pszSrc, length);
        return self;
    }

    /// <summary>
    /// Multibyte-aware substring search: matches are found on character boundaries of the current
    /// multibyte code page rather than on raw byte positions.
    /// </summary>
    public static unsafe sbyte* strstr(
        sbyte* pszBlock,
        sbyte* pszMatch
    )
    {
        return (sbyte*)_mbsstr((byte*)pszBlock, (byte*)pszMatch);
    }

    /// <summary>
    /// A capacity of 16 or more at offset 24 means the text lives on the heap and offset 4 holds
    /// its pointer; below that the characters sit in the 16-byte area starting at offset 4 itself.
    /// StringMyPtr and StringData apply the same rule.
    /// </summary>
    public static unsafe sbyte* StringCStr(std.String* self)
    {
        nint data;
        if (16u <= (uint)(*(int*)((nint)self + 24)))
        {
            data = *(int*)((nint)self + 4);
        }
        else
        {
            data = (nint)self + 4;
        }
        return (sbyte*)data;
    }

    public static unsafe std.StringVal* StringValCtor(std.StringVal* self, std.Allocator* allocator)
    {
        return self;
    }

    public static unsafe std.Allocator* AllocatorCtor(std.Allocator* self, std.Allocator* other)
    {
        return self;
    }

    /// <summary>
    /// Measures the text with strlen and delegates to the length-taking overload; a null pointer
    /// counts as length 0.
    /// </summary>
    public static unsafe void SimpleStringSetString(ATL.CSimpleString* self, sbyte* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            length = (int)strlen(pszSrc);
        }
        SimpleStringSetString(self, pszSrc, length);
    }

    /// <summary>
    /// Sets the content to nLength characters taken from pszSrc. A zero length either truncates a
    /// locked buffer in place or drops this string's reference and attaches the manager's shared
    /// empty string, so empty strings allocate nothing.
    /// </summary>
    public static unsafe void SimpleStringSetString(ATL.CSimpleString* self, sbyte* pszSrc, int nLength)
    {
        ATL.CStringData* data = SimpleStringGetData(self);
        if (nLength == 0)
        {
            if (StringDataIsLocked(data))
            {
                SimpleStringSetLength(self, 0);
            }
            else
            {
                // The manager is read before StringDataRelease, because the release may hand the
                // header holding that pointer back to the manager.
                ATL.IAtlStringMgr* manager = (ATL.IAtlStringMgr*)*(int*)data;
                StringDataRelease(data);
                SimpleStringAttach(self, StringMgrGetNilString(manager));
            }
            return;
        }
        // pszSrc may point into this string's own buffer. Its offset is taken now, before
        // SimpleStringGetBuffer can reallocate, and rebased afterwards; an unsigned offset no
        // greater than the old length marks a source inside the buffer. Assigning the tail that
        // starts 3 characters in gives offset 3, still valid after the buffer moves. A source
        // below the buffer wraps to a huge unsigned value and is left as it is.
        uint offset = (uint)((nint)pszSrc - *(int*)self);
        int oldLength = *(int*)((nint)data + 4);
        sbyte* buffer = SimpleStringGetBuffer(self, nLength);
        if (offset <= (uint)oldLength)
        {
            pszSrc = buffer + offset;
        }
        // memmove is needed because a rebased source can overlap the destination.
        CopyCharsOverlapped(buffer, pszSrc, nLength);
        SimpleStringSetLength(self, nLength);
    }

    /// <summary>
    /// Stores the length in the header and writes the terminating zero, so every length change
    /// leaves a valid C string; nLength must not exceed the allocated size.
    /// </summary>
    public static unsafe void SimpleStringSetLength(ATL.CSimpleString* self, int nLength)
    {
        *(int*)((nint)SimpleStringGetData(self) + 4) = nLength;
        *(sbyte*)(*(int*)self + nLength) = 0;
    }

    public static unsafe uint StringSize(std.String* self)
    {
        return (uint)(*(int*)((nint)self + 20));
    }

    public static unsafe sbyte* StringMyPtr(std.String* self)
    {
        nint data;
        if (16u <= (uint)(*(int*)((nint)self + 24)))
        {
            data = *(int*)((nint)self + 4);
        }
        else
        {
            data = (nint)self + 4;
        }
        return (sbyte*)data;
    }

    public static unsafe void AllocatorDeallocate(std.Allocator* self, sbyte* ptr, uint count)
    {
        delete(ptr);
    }

    /// <summary>
    /// Largest count StringAssign accepts before it calls StringBaseXlen.
    /// </summary>
    public static unsafe uint StringMaxSize(std.String* self)
    {
        return 4294967294u;
    }

    /// <summary>
    /// Returns count bytes from operator new. StringAssign asks for (count | 15) + 1 bytes, so the
    /// capacity ends one below a multiple of 16 and the terminator always fits.
    /// </summary>
    public static unsafe sbyte* AllocatorAllocate(std.Allocator* self, uint count)
    {
        return (sbyte*)@new(count);
    }

    public static unsafe uint AllocatorMaxSize(std.Allocator* self)
    {
        return uint.MaxValue;
    }

    public static unsafe sbyte* AllocateChars(uint count, sbyte* hint)
    {
        return (sbyte*)@new(count);
    }

    /// <summary>
    /// Reads the window handle at offset 28 directly, so the CWnd must already be attached to a
    /// window; CWndDisable has the same requirement.
    /// </summary>
    public static unsafe void CWndEnable(CWnd* self)
    {
        EnableWindow((HWND__*)*(int*)((nint)self + 28), 1);
    }

    public static unsafe void CWndDisable(CWnd* self)
    {
        EnableWindow((HWND__*)*(int*)((nint)self + 28), 0);
    }

    public static unsafe void ObjectSerialize(CObject* self, CArchive* ar)
    {
    }

    /// <summary>
    /// A CSimpleString stores only a pointer to its characters, which start 16 bytes after the
    /// CStringData header (manager, length, allocated size, reference count). Attach and GetData
    /// convert between the two by adding or subtracting 16. Attaching does not change any reference
    /// count.
    /// </summary>
    public static unsafe void SimpleStringAttach(ATL.CSimpleString* self, ATL.CStringData* pData)
    {
        *(int*)self = (int)((nint)pData + 16);
    }

    public static unsafe void* StringDataGetData(ATL.CStringData* self)
    {
        return (void*)((nint)self + 16);
    }

    /// <summary>
    /// Raises the out-of-memory HRESULT 0x8007000E, which AtlThrow turns into an MFC memory
    /// exception.
    /// </summary>
    public static void ThrowOutOfMemory()
    {
        AtlThrow(-2147024882);
    }

    public static unsafe ATL.CStringData* SimpleStringGetData(ATL.CSimpleString* self)
    {
        return (ATL.CStringData*)(*(int*)self - 16);
    }

    /// <summary>
    /// args is a va_list-style pointer. pszBuffer must hold at least StringGetFormattedLength + 1
    /// bytes, since the formatted length excludes the terminator.
    /// </summary>
    public static unsafe int StringFormat(sbyte* pszBuffer, sbyte* pszFormat, sbyte* args)
    {
        return vsprintf(pszBuffer, pszFormat, args);
    }

    public static unsafe int StringGetFormattedLength(sbyte* pszFormat, sbyte* args)
    {
        return _vscprintf(pszFormat, args);
    }

    /// <summary>
    /// The out-of-memory code becomes an MFC memory exception and every other HRESULT an OLE
    /// exception. AfxThrowMemoryException does not return, so the second call is reached only for
    /// other codes.
    /// </summary>
    public static void AtlThrow(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    public static unsafe int SafeStringLength(sbyte* psz)
    {
        if (psz == null)
        {
            return 0;
        }
        return (int)strlen(psz);
    }

    public static unsafe sbyte* SimpleStringGetString(ATL.CSimpleString* self)
    {
        return (sbyte*)*(int*)self;
    }

    /// <summary>
    /// Null-tolerant form of the handle read at offset 28 that the other wrappers perform directly;
    /// a null CWnd yields a null handle.
    /// </summary>
    public static unsafe HWND__* GetSafeHwnd(CWnd* self)
    {
        int hwnd;
        if (self == null)
        {
            hwnd = 0;
        }
        else
        {
            hwnd = *(int*)((nint)self + 28);
        }
        return (HWND__*)hwnd;
    }

    public static unsafe int CWndOnDeviceChange(CWnd* self, uint nEventType, uint dwData)
    {
        return CWndDefault(self);
    }

    public static unsafe int CWndSendMessage(CWnd* self, uint message, uint wParam, int lParam)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), message, wParam, lParam);
    }

    /// <summary>
    /// Zero-fills the whole SOptions block; SettingsBurningLoadOptions clears it this way before
    /// GetOptions fills it.
    /// </summary>
    public static unsafe SOptions* SOptionsCtor(SOptions* self)
    {
        SOptionsClear(self);
        return self;
    }

    public static unsafe void SOptionsClear(SOptions* self)
    {
        *self = default;
    }

    /// <summary>
    /// The combo-box wrappers send standard combo messages straight to the handle at offset 28 and
    /// return the control's answer, such as an item index or a negative error value.
    /// </summary>
    public static unsafe int ComboSetCurSel(CComboBox* self, int nSelect)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), 334u, (uint)nSelect, 0);
    }

    public static unsafe int ComboGetCurSel(CComboBox* self)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), 327u, 0u, 0);
    }

    public static unsafe int ComboSelectString(CComboBox* self, int nStartAfter, sbyte* lpszString)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), 333u, (uint)nStartAfter, (int)lpszString);
    }

    public static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    /// <summary>
    /// Calls the manager's first virtual slot (allocate) with a character size of 1; the table is
    /// reached through the pointer at offset 0 of the manager. Slots used in this file sit at byte
    /// offsets 0 allocate, 4 free, 8 reallocate, 12 empty string and 16 clone.
    /// </summary>
    public static unsafe ATL.CStringData* StringMgrAllocate(ATL.IAtlStringMgr* self, int nChars)
    {
        return ((delegate* unmanaged[Thiscall]<ATL.IAtlStringMgr*, int, int, ATL.CStringData*>)*(int*)*(int*)self)(self, nChars, 1);
    }

    /// <summary>
    /// Returns the manager's shared empty-string header, attached by the zero-length path of
    /// SimpleStringSetString and by the CString constructor taking text.
    /// </summary>
    public static unsafe ATL.CStringData* StringMgrGetNilString(ATL.IAtlStringMgr* self)
    {
        return ((delegate* unmanaged[Thiscall]<ATL.IAtlStringMgr*, ATL.CStringData*>)*(int*)(*(int*)self + 12))(self);
    }

    /// <summary>
    /// Clone may return the same manager or a different one; SimpleStringCloneData shares a buffer
    /// only when it gets the same one back.
    /// </summary>
    public static unsafe ATL.IAtlStringMgr* StringMgrClone(ATL.IAtlStringMgr* self)
    {
        return ((delegate* unmanaged[Thiscall]<ATL.IAtlStringMgr*, ATL.IAtlStringMgr*>)*(int*)(*(int*)self + 16))(self);
    }

    /// <summary>
    /// Code page 3 makes WideCharToMultiByte use the calling thread's ANSI code page.
    /// </summary>
    public static uint GetConversionACP()
    {
        return 3u;
    }

    /// <summary>
    /// Pointers are truncated to 32 bits for the exchange, matching the 32-bit layout assumed
    /// throughout.
    /// </summary>
    public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew)
    {
        return (void*)InterlockedExchange((int*)pp, (int)pNew);
    }

    public static unsafe int ComboAddString(CComboBox* self, sbyte* lpszString)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), 323u, 0u, (int)lpszString);
    }

    public static unsafe void* AllocateMemory(uint nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// The bitwise OR is negative whenever either term is: 1 minus the reference count at offset 12
    /// is negative when the buffer is shared, and the allocated size at offset 8 minus the request
    /// is negative when it is too small. With refs 1, size 20 and a request of 30 the test gives 0
    /// | -10, so the buffer is prepared; with refs 2 and a request of 10 it gives -1 | 10, also
    /// negative, so a shared buffer is forked before anyone writes to it.
    /// </summary>
    public static unsafe sbyte* SimpleStringGetBuffer(ATL.CSimpleString* self, int nMinBufferLength)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
        if ((1 - *(int*)((nint)data + 12) | *(int*)((nint)data + 8) - nMinBufferLength) < 0)
        {
            SimpleStringPrepareWrite2(self, nMinBufferLength);
        }
        return (sbyte*)*(int*)self;
    }

    /// <summary>
    /// Same shared-or-too-small test as SimpleStringGetBuffer, returning the possibly new character
    /// pointer.
    /// </summary>
    public static unsafe sbyte* SimpleStringPrepareWrite(ATL.CSimpleString* self, int nLength)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
        if ((1 - *(int*)((nint)data + 12) | *(int*)((nint)data + 8) - nLength) < 0)
        {
            SimpleStringPrepareWrite2(self, nLength);
        }
        return (sbyte*)*(int*)self;
    }

    /// <summary>
    /// Never prepares less than the current length. A shared buffer is forked into a private copy
    /// of the requested size; a private buffer that is too small grows geometrically, doubling up
    /// to 1024 characters and adding 1024 beyond that, with the request winning if larger. With 100
    /// allocated and 150 needed the new size is 200; with 2000 allocated and 2500 needed it is
    /// 3024; with 2000 allocated and 5000 needed it is 5000.
    /// </summary>
    public static unsafe void SimpleStringPrepareWrite2(ATL.CSimpleString* self, int nLength)
    {
        int newLength;
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
        int allocLength;
        int dataLength = *(int*)((nint)data + 4);
        if (dataLength > nLength)
        {
            nLength = dataLength;
        }
        if (*(int*)((nint)data + 12) > 1)
        {
            SimpleStringFork(self, nLength);
        }
        else
        {
            allocLength = *(int*)((nint)data + 8);
            if (allocLength < nLength)
            {
                newLength = allocLength;
                if (newLength > 1024)
                {
                    newLength = newLength + 1024;
                }
                else
                {
                    newLength = newLength << 1;
                }
                if (newLength < nLength)
                {
                    newLength = nLength;
                }
                SimpleStringReallocate(self, newLength);
            }
        }
    }

    /// <summary>
    /// Gives this string its own buffer: allocates nLength characters from a clone of the old
    /// manager, copies the shorter of the old length and nLength plus one for the terminator, keeps
    /// the old length, then drops one reference from the shared buffer, which stays alive for its
    /// other holders.
    /// </summary>
    public static unsafe void SimpleStringFork(ATL.CSimpleString* self, int nLength)
    {
        ATL.CStringData* oldData = SimpleStringGetData(self);
        int oldLength = *(int*)((nint)oldData + 4);
        ATL.CStringData* newData = StringMgrAllocate(StringMgrClone((ATL.IAtlStringMgr*)*(int*)oldData), nLength);
        if (newData == null)
        {
            ThrowOutOfMemory();
        }
        CopyCharsOverlapped((sbyte*)StringDataGetData(newData), (sbyte*)StringDataGetData(oldData), (oldLength < nLength ? oldLength : nLength) + 1);
        *(int*)((nint)newData + 4) = oldLength;
        StringDataRelease(oldData);
        SimpleStringAttach(self, newData);
    }

    /// <summary>
    /// Used only to grow. A size not larger than the current allocation is answered with the
    /// out-of-memory error. The manager's reallocate slot may move the block, so the returned
    /// header is reattached.
    /// </summary>
    public static unsafe void SimpleStringReallocate(ATL.CSimpleString* self, int nLength)
    {
        ATL.CStringData* data = SimpleStringGetData(self);
        if (nLength <= *(int*)((nint)data + 8))
        {
            ThrowOutOfMemory();
        }
        ATL.IAtlStringMgr* manager = (ATL.IAtlStringMgr*)*(int*)data;
        data = ((delegate* unmanaged[Thiscall]<ATL.IAtlStringMgr*, ATL.CStringData*, int, int, ATL.CStringData*>)*(int*)(*(int*)manager + 8))(manager, data, nLength, 1);
        if (data == null)
        {
            ThrowOutOfMemory();
        }
        SimpleStringAttach(self, data);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool StringDataIsShared(ATL.CStringData* self)
    {
        return *(int*)((nint)self + 12) > 1;
    }

    /// <summary>
    /// Packs the range into lParam with the upper bound in the high word and the lower bound in the
    /// low word; bounds 0 and 1000 give 0x03E80000.
    /// </summary>
    public static unsafe void ProgressSetRange(CProgressCtrl* self, short nLower, short nUpper)
    {
        SendMessageA((HWND__*)*(int*)((nint)self + 28), 1025u, 0u, (ushort)nUpper << 16 | (ushort)nLower);
    }

    /// <summary>
    /// Big-icon flag in wParam and icon handle in lParam; the return value is the previously set
    /// icon.
    /// </summary>
    public static unsafe HICON__* CWndSetIcon(CWnd* self, HICON__* hIcon, int bBigIcon)
    {
        return (HICON__*)SendMessageA((HWND__*)*(int*)((nint)self + 28), 128u, (uint)bBigIcon, (int)hIcon);
    }

    public static unsafe void CWndDoDataExchange(CWnd* self, CDataExchange* pDX)
    {
    }

    public static unsafe int ProgressSetPos(CProgressCtrl* self, int nPos)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), 1026u, (uint)nPos, 0);
    }

    public static unsafe void DeleteMemory(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// A negative reference count marks a locked buffer; assignment copies into such a buffer
    /// instead of sharing or releasing it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool StringDataIsLocked(ATL.CStringData* self)
    {
        return *(int*)((nint)self + 12) < 0;
    }

    /// <summary>
    /// AFX_MODULE_STATE fields at offsets 4, 8 and 12 are read here and below as the application
    /// object, the instance handle and the resource handle.
    /// </summary>
    public static unsafe CWinApp* AfxGetApp()
    {
        return (CWinApp*)*(int*)((nint)AfxGetModuleState() + 4);
    }

    /// <summary>
    /// The resource ID is passed as a pointer value that fits in 16 bits, the Win32 form for
    /// integer resource names. The self argument is not read; icons come from the module's resource
    /// handle.
    /// </summary>
    public static unsafe HICON__* WinAppLoadIcon(CWinApp* self, uint nIDResource)
    {
        return LoadIconA((HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 12), (sbyte*)(ushort)nIDResource);
    }

    public static unsafe HINSTANCE__* AfxGetResourceHandle()
    {
        return (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 12);
    }

    public static unsafe sbyte* SimpleStringToPointer(ATL.CSimpleString* self)
    {
        return (sbyte*)*(int*)self;
    }

    public static unsafe int CWndPostMessage(CWnd* self, uint message, uint wParam, int lParam)
    {
        return PostMessageA((HWND__*)*(int*)((nint)self + 28), message, wParam, lParam);
    }

    public static unsafe ATL.CString* CStringAssignOp(ATL.CString* self, ATL.CString* strSrc)
    {
        SimpleStringAssignOp((ATL.CSimpleString*)self, (ATL.CSimpleString*)strSrc);
        return self;
    }

    /// <summary>
    /// Shares the source buffer when both strings use the same manager and this one is not locked:
    /// the clone adds a reference, then the old buffer is released. Otherwise the characters are
    /// copied. Assigning from a holder of the same buffer returns early, which also keeps the
    /// buffer from being released before the reference is taken.
    /// </summary>
    public static unsafe void SimpleStringAssignOp(ATL.CSimpleString* self, ATL.CSimpleString* strSrc)
    {
        ATL.CStringData* srcData = SimpleStringGetData(strSrc);
        ATL.CStringData* oldData = SimpleStringGetData(self);
        if (srcData == oldData)
        {
            return;
        }
        // Offset 0 of each header is its manager; different managers force a character copy.
        if (StringDataIsLocked(oldData) || *(int*)srcData != *(int*)oldData)
        {
            SimpleStringSetString(self, SimpleStringGetString(strSrc), *(int*)((nint)srcData + 4));
        }
        else
        {
            ATL.CStringData* newData = SimpleStringCloneData(srcData);
            StringDataRelease(oldData);
            SimpleStringAttach(self, newData);
        }
    }

    public static unsafe void CopyCharsOverlapped(sbyte* pchDest, sbyte* pchSrc, int nChars)
    {
        memmove(pchDest, pchSrc, (uint)nChars);
    }

    public static unsafe void StringDataAddRef(ATL.CStringData* self)
    {
        InterlockedIncrement((int*)((nint)self + 12));
    }

    /// <summary>
    /// When the count falls to zero the manager's free slot at offset 4 takes the block back; the
    /// manager pointer is read from the header just before that call.
    /// </summary>
    public static unsafe void StringDataRelease(ATL.CStringData* self)
    {
        if (InterlockedDecrement((int*)((nint)self + 12)) <= 0)
        {
            ATL.IAtlStringMgr* manager = (ATL.IAtlStringMgr*)*(int*)self;
            ((delegate* unmanaged[Thiscall]<ATL.IAtlStringMgr*, ATL.CStringData*, void>)*(int*)(*(int*)manager + 4))(manager, self);
        }
    }

    /// <summary>
    /// A buffer is shared (reference added, same pointer returned) only when it is not locked and
    /// the cloned manager is the same object. Otherwise a new block of the same length is allocated
    /// from the cloned manager and filled with length + 1 bytes so the terminator comes along.
    /// </summary>
    public static unsafe ATL.CStringData* SimpleStringCloneData(ATL.CStringData* pData)
    {
        ATL.IAtlStringMgr* manager = StringMgrClone((ATL.IAtlStringMgr*)*(int*)pData);
        if (!StringDataIsLocked(pData) && manager == (ATL.IAtlStringMgr*)*(int*)pData)
        {
            StringDataAddRef(pData);
            return pData;
        }
        int length = *(int*)((nint)pData + 4);
        ATL.CStringData* newData = StringMgrAllocate(manager, length);
        if (newData == null)
        {
            ThrowOutOfMemory();
        }
        *(int*)((nint)newData + 4) = length;
        CopyCharsOverlapped((sbyte*)StringDataGetData(newData), (sbyte*)StringDataGetData(pData), length + 1);
        return newData;
    }

    /// <summary>
    /// A non-null pointer whose upper 16 bits are zero is taken as a string resource ID in the
    /// MAKEINTRESOURCE style rather than as text: the value 0x65 loads string 101. It returns true
    /// for any such value, even when no module holds that ID, so the caller then skips copying it
    /// as text.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CStringCheckImplicitLoad(ATL.CString* self, void* pv)
    {
        HINSTANCE__* instance;
        uint id;
        bool result = false;
        if (pv != null && ((nint)pv & -65536) == 0)
        {
            id = (ushort)(nint)pv;
            instance = AfxFindStringResourceHandle(id);
            if (instance != null)
            {
                CStringLoadString(self, instance, id);
            }
            result = true;
        }
        return result;
    }

    public static unsafe int CStringLoadString(ATL.CString* self, uint nID)
    {
        HINSTANCE__* instance = AfxFindStringResourceHandle(nID);
        if (instance == null)
        {
            return 0;
        }
        return CStringLoadString(self, instance, nID);
    }

    /// <summary>
    /// Converts the UTF-16 resource text to multibyte in two passes: the first call with a null
    /// buffer returns the needed byte count, the buffer is sized to it, and the second call fills
    /// it. The resource text has no terminator, so the length is set explicitly and
    /// SimpleStringSetLength writes one.
    /// </summary>
    public static unsafe int CStringLoadString(ATL.CString* self, HINSTANCE__* hInstance, uint nID)
    {
        ATL.ATLSTRINGRESOURCEIMAGE* image = GetStringResourceImage(hInstance, nID);
        if (image == null)
        {
            return 0;
        }
        // A string-table entry is a 16-bit character count followed by that many UTF-16 units.
        ushort* chars = (ushort*)((nint)image + 2);
        int length = WideCharToMultiByte(GetConversionACP(), 0u, chars, *(ushort*)image, null, 0, null, null);
        sbyte* buffer = SimpleStringGetBuffer((ATL.CSimpleString*)self, length);
        WideCharToMultiByte(GetConversionACP(), 0u, chars, *(ushort*)image, buffer, length, null, null);
        SimpleStringSetLength((ATL.CSimpleString*)self, length);
        return 1;
    }

    public static unsafe HINSTANCE__* FindStringResourceHandle(uint nID)
    {
        return AfxFindStringResourceHandle(nID);
    }

    /// <summary>
    /// String tables are stored in blocks of 16 under resource type 6 (string), block number (id
    /// &gt;&gt; 4) + 1. ID 35 lies in block 3 at position 3 within the block.
    /// </summary>
    public static unsafe ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, uint id)
    {
        HRSRC__* resource = FindResourceA(hInstance, (sbyte*)(ushort)((id >> 4) + 1u), (sbyte*)6);
        if (resource == null)
        {
            return null;
        }
        return GetStringResourceImage(hInstance, resource, id);
    }

    /// <summary>
    /// Skips (id &amp; 15) entries, each 2 bytes of count plus count * 2 bytes of text, stopping at
    /// the end of the resource. An entry past the end or with count 0 is reported as absent, so
    /// empty strings come back as missing.
    /// </summary>
    public static unsafe ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, HRSRC__* hResource, uint id)
    {
        ATL.ATLSTRINGRESOURCEIMAGE* image = (ATL.ATLSTRINGRESOURCEIMAGE*)LockResource(LoadResource(hInstance, hResource));
        if (image == null)
        {
            return null;
        }
        nint end = (nint)image + (nint)SizeofResource(hInstance, hResource);
        for (uint index = id & 15u; index > 0u && (nint)image < end; index--)
        {
            image = (ATL.ATLSTRINGRESOURCEIMAGE*)((nint)image + 2 + *(ushort*)image * 2);
        }
        if ((nint)image >= end || *(ushort*)image == 0)
        {
            return null;
        }
        return image;
    }

    public static unsafe ATL.CString* CStringAssignOp(ATL.CString* self, sbyte* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            length = (int)strlen(pszSrc);
        }
        SimpleStringSetString((ATL.CSimpleString*)self, pszSrc, length);
        return self;
    }

    public static unsafe ATL.CSimpleString* SimpleStringAssignOp(ATL.CSimpleString* self, sbyte* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            length = (int)strlen(pszSrc);
        }
        SimpleStringSetString(self, pszSrc, length);
        return self;
    }

    public static unsafe void SimpleStringAssignText(ATL.CSimpleString* self, sbyte* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            length = (int)strlen(pszSrc);
        }
        SimpleStringSetString(self, pszSrc, length);
    }

    /// <summary>
    /// Copy construction goes through SimpleStringCloneData, so the new string usually shares the
    /// source buffer with one more reference instead of copying characters.
    /// </summary>
    public static unsafe ATL.CString* CStringCtor(ATL.CString* self, ATL.CString* strSrc)
    {
        ATL.CStringData* data = SimpleStringCloneData((ATL.CStringData*)(*(int*)strSrc - 16));
        *(int*)self = (int)((nint)data + 16);
        return self;
    }

    public static unsafe ATL.CSimpleString* SimpleStringCopyCtor(ATL.CSimpleString* self, ATL.CSimpleString* strSrc)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)strSrc - 16);
        *(int*)self = (int)((nint)SimpleStringCloneData(data) + 16);
        return self;
    }

    /// <summary>
    /// Multibyte-aware search for the last occurrence. The result is the byte index from the start,
    /// or -1 when absent; for "a\b\c" and '\' it returns 3.
    /// </summary>
    public static unsafe int CStringReverseFind(ATL.CString* self, sbyte ch)
    {
        sbyte* found = (sbyte*)_mbsrchr((byte*)*(int*)self, (byte)ch);
        nint index;
        if (found == null)
        {
            index = -1;
        }
        else
        {
            index = (nint)found - *(int*)self;
        }
        return (int)index;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CStringEquals(ATL.CString* str1, sbyte* psz2)
    {
        return _mbscmp((byte*)*(int*)str1, (byte*)psz2) == 0;
    }

    public static unsafe int CStringCompare(ATL.CString* self, sbyte* psz)
    {
        return _mbscmp((byte*)*(int*)self, (byte*)psz);
    }

    public static unsafe sbyte* StringFindChar(sbyte* pszBlock, sbyte chMatch)
    {
        return (sbyte*)_mbschr((byte*)pszBlock, (byte)chMatch);
    }

    public static unsafe sbyte* StringFindCharReverse(sbyte* psz, sbyte ch)
    {
        return (sbyte*)_mbsrchr((byte*)psz, (byte)ch);
    }

    public static unsafe int StringCompare(sbyte* pszA, sbyte* pszB)
    {
        return _mbscmp((byte*)pszA, (byte*)pszB);
    }

    /// <summary>
    /// Same position mapping as BurnDlgSetProgress, applied to control 206 of the erase dialog.
    /// </summary>
    public static unsafe void EraseDlgSetProgress(CEraseDlg* self, float fProgress, [MarshalAs(UnmanagedType.U1)] bool bEmpty)
    {
        if (bEmpty && fProgress <= 0d)
        {
            SendMessageA((HWND__*)*(int*)((nint)CWndGetDlgItem((CWnd*)self, 206) + 28), 1026u, 0u, 0);
        }
        else
        {
            SendMessageA((HWND__*)*(int*)((nint)CWndGetDlgItem((CWnd*)self, 206) + 28), 1026u, (uint)(fProgress * 10d + 30d), 0);
        }
    }

    /// <summary>
    /// Re-enables the four controls that an erase run disables (IDs 201, 221, 223 and 2) and clears
    /// the busy flag at offset 124. It runs both when Erase fails to start and from the erase-done
    /// callback.
    /// </summary>
    public static unsafe void EraseDlgEnableControls(CEraseDlg* self)
    {
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 201), 1);
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 221), 1);
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 223), 1);
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 2), 1);
        *(int*)((nint)self + 124) = 0;
    }

    public static unsafe void EraseDlgDoDataExchange(CEraseDlg* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Puts back the callbacks recorded by EraseDlgStartErase before MFC tears the window down, so
    /// later engine events no longer carry this dialog's pointer; the recorded values are then
    /// cleared.
    /// </summary>
    public static unsafe void EraseDlgOnDestroy(CEraseDlg* self)
    {
        SetProcessEventCallback(m_pOldProcessEventCallback, m_pOldProcessEventUserData);
        m_pOldProcessEventCallback = 0;
        m_pOldProcessEventUserData = 0;
        SetEraseDoneEventCallback(m_pOldEraseDoneEventCallback, m_pOldEraseDoneEventUserData);
        m_pOldEraseDoneEventCallback = 0;
        m_pOldEraseDoneEventUserData = 0;
        CWndOnDestroy((CWnd*)self);
    }

    public static unsafe void EraseDlgOnQuickErase(CEraseDlg* self)
    {
        EraseDlgStartErase(self, true);
    }

    public static unsafe void EraseDlgOnFullErase(CEraseDlg* self)
    {
        EraseDlgStartErase(self, false);
    }

    /// <summary>
    /// Callbacks and user data to reinstall when the erase dialog closes. EraseDlgStartErase sets
    /// them to the managed OnProcessEvent handler with user data 0 and to a null erase-done
    /// callback, rather than reading the engine's current ones.
    /// </summary>
    public static nint m_pOldProcessEventCallback, m_pOldProcessEventUserData, m_pOldEraseDoneEventCallback, m_pOldEraseDoneEventUserData;

    /// <summary>
    /// Order matters: controls are disabled and the busy flag set before the engine starts, and the
    /// dialog's handlers are installed with the dialog pointer as user data before Erase, so every
    /// progress and done event reaches this dialog. A nonzero result means the erase did not start,
    /// and the controls are restored at once; the code stays in m_nLastError.
    /// </summary>
    public static unsafe void EraseDlgStartErase(CEraseDlg* self, bool bQuick)
    {
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 201), 0);
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 221), 0);
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 223), 0);
        CWndEnableWindow(CWndGetDlgItem((CWnd*)self, 2), 0);
        *(int*)((nint)self + 124) = 1;
        EraseDlgSetProgress(self, 0f, true);
        m_pOldProcessEventCallback = Marshal.GetFunctionPointerForDelegate(m_pfnOnProcessEvent);
        m_pOldProcessEventUserData = 0;
        m_pOldEraseDoneEventCallback = 0;
        m_pOldEraseDoneEventUserData = 0;
        SetProcessEventCallback(Marshal.GetFunctionPointerForDelegate(m_pfnEraseDlgOnProcessEvent), (nint)self);
        SetEraseDoneEventCallback(Marshal.GetFunctionPointerForDelegate(m_pfnEraseDlgOnEraseDone), (nint)self);
        // bQuick selects a quick (1) or full (0) erase as the engine receives it.
        m_nLastError = Erase(bQuick ? (sbyte)1 : (sbyte)0);
        if (m_nLastError != 0)
        {
            EraseDlgEnableControls(self);
        }
    }

    /// <summary>
    /// Only fPercent is used; the buffer, cache and byte counts from the engine are ignored.
    /// </summary>
    public static unsafe void EraseDlgOnProcessEvent(float fPercent, float fDeviceBuffer, float fCache, double dBytesWritten, double dImageSize, void* pUserData)
    {
        EraseDlgSetProgress((CEraseDlg*)pUserData, fPercent, false);
    }

    /// <summary>
    /// Re-enables the dialog first, then shows any non-empty error text in a message box with the
    /// stop icon (flag 16) and the default caption.
    /// </summary>
    public static unsafe void EraseDlgOnEraseDone(sbyte* pcError, void* pUserData)
    {
        EraseDlgEnableControls((CEraseDlg*)pUserData);
        if (pcError != null && *pcError != 0)
        {
            CWndMessageBox((CWnd*)pUserData, pcError, null, 16u);
        }
    }

    public static unsafe void JalraNorAppDestroy(CJalraNorApp* self)
    {
        WinAppDestroy((CWinApp*)self);
    }

    public static unsafe void ControlModuleDestroy(COleControlModule* self)
    {
        WinAppDestroy((CWinApp*)self);
    }

    public static unsafe int JalraNorAppInitInstance(CJalraNorApp* self)
    {
        return ControlModuleInitInstance((COleControlModule*)self);
    }

    /// <summary>
    /// Offset 160 is the engine-initialized flag. DeInitialize runs only while it is set and the
    /// flag is cleared right after, so this method and JalraNorAppDeInitialize cannot shut the
    /// engine down twice.
    /// </summary>
    public static unsafe int JalraNorAppExitInstance(CJalraNorApp* self)
    {
        if (*(int*)((nint)self + 160) != 0)
        {
            DeInitialize();
            *(int*)((nint)self + 160) = 0;
        }
        return ControlModuleExitInstance((COleControlModule*)self);
    }

    /// <summary>
    /// Returns DeInitialize's result, or 0 when the engine was not initialized.
    /// </summary>
    public static unsafe int JalraNorAppDeInitialize(CJalraNorApp* self)
    {
        int result = 0;
        if (*(int*)((nint)self + 160) != 0)
        {
            result = DeInitialize();
            *(int*)((nint)self + 160) = 0;
        }
        return result;
    }

    public static unsafe int JalraNorAppIsInitialized(CJalraNorApp* self)
    {
        return *(int*)((nint)self + 160);
    }

    public static unsafe HINSTANCE__* AfxGetInstanceHandle()
    {
        return (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
    }

    /// <summary>
    /// Transfers ownership: the source is zeroed so only the new object holds the handle
    /// afterwards.
    /// </summary>
    public static unsafe ATL.CHandle* HandleMoveCtor(ATL.CHandle* self, ATL.CHandle* other)
    {
        *(int*)self = 0;
        void* handle = (void*)*(int*)other;
        *(int*)other = 0;
        *(int*)self = (int)handle;
        return self;
    }

    /// <summary>
    /// Overwrites the stored handle without releasing one already held.
    /// </summary>
    public static unsafe void HandleAttach(ATL.CHandle* self, void* handle)
    {
        *(int*)self = (int)handle;
    }

    public static unsafe void* HandleDetach(ATL.CHandle* self)
    {
        int handle = *(int*)self;
        *(int*)self = 0;
        return (void*)handle;
    }

    /// <summary>
    /// Frees the atom array at offset 32 of the module when a buffer exists, then resets its
    /// pointer, size and allocated count to zero.
    /// </summary>
    public static unsafe void WinModuleRemoveAllAtoms(ATL._ATL_WIN_MODULE70* self)
    {
        ATL.CSimpleWordArray* atoms = (ATL.CSimpleWordArray*)((nint)self + 32);
        uint data = (uint)(*(int*)atoms);
        if (data != 0u)
        {
            free((void*)data);
            *(int*)atoms = 0;
        }
        *(int*)((nint)atoms + 4) = 0;
        *(int*)((nint)atoms + 8) = 0;
    }

    public static unsafe ATL.CRegKey* RegKeyMoveCtor(ATL.CRegKey* self, ATL.CRegKey* key)
    {
        *(int*)self = 0;
        HKEY__* hKey = (HKEY__*)*(int*)key;
        *(int*)key = 0;
        *(int*)self = (int)hKey;
        return self;
    }

    public static unsafe HKEY__* RegKeyDetach(ATL.CRegKey* self)
    {
        int hKey = *(int*)self;
        *(int*)self = 0;
        return (HKEY__*)hKey;
    }

    public static unsafe void RegKeyAttach(ATL.CRegKey* self, HKEY__* hKey)
    {
        *(int*)self = (int)hKey;
    }

    /// <summary>
    /// Rejects a null module or one whose size field at offset 0 is not 44 with E_INVALIDARG
    /// (0x80070057). Otherwise clears the field at offset 28 and initialises the critical section
    /// at offset 4, returning its HRESULT.
    /// </summary>
    public static unsafe int WinModuleInit(ATL._ATL_WIN_MODULE70* pWinModule)
    {
        if (pWinModule == null)
        {
            return -2147024809;
        }
        if (*(int*)pWinModule != 44)
        {
            return -2147024809;
        }
        *(int*)((nint)pWinModule + 28) = 0;
        return CriticalSectionInit((ATL.CComCriticalSection*)((nint)pWinModule + 4));
    }

    /// <summary>
    /// _N counts wide characters, so memmove receives _N * 2 bytes: 5 characters move 10 bytes.
    /// </summary>
    public static unsafe ushort* wmemmove(ushort* _S1, ushort* _S2, uint _N)
    {
        return (ushort*)memmove(_S1, _S2, _N << 1);
    }

    public static unsafe void WideCharAssign(ushort* left, ushort* right)
    {
        *left = *right;
    }

    public static unsafe uint WideCharLength(ushort* first)
    {
        return wcslen(first);
    }

    public static unsafe ushort* WideCharMove(ushort* first1, ushort* first2, uint count)
    {
        return (ushort*)memmove(first1, first2, count << 1);
    }

    public static unsafe uint CharLength(sbyte* first)
    {
        return strlen(first);
    }

    /// <summary>
    /// Behaves as a move: the pointer passes to self and right is cleared so it no longer refers to
    /// it. TimevecAssign does the same.
    /// </summary>
    public static unsafe std._Timevec* TimevecCopyCtor(std._Timevec* self, std._Timevec* right)
    {
        *(int*)self = *(int*)right;
        *(int*)right = 0;
        return self;
    }

    public static unsafe std._Timevec* TimevecAssign(std._Timevec* self, std._Timevec* right)
    {
        *(int*)self = *(int*)right;
        *(int*)right = 0;
        return self;
    }

    /// <summary>
    /// Shares the locale implementation pointer and adds a reference to it.
    /// </summary>
    public static unsafe std.locale* LocaleCopyCtor(std.locale* self, std.locale* right)
    {
        int impl = *(int*)right;
        *(int*)self = impl;
        LocaleFacetIncref(impl);
        return self;
    }

    /// <summary>
    /// Updates the reference count at offset 4 of the implementation under a lock; a count of
    /// uint.MaxValue is left unchanged and stays pinned at that value.
    /// </summary>
    public static unsafe void LocaleFacetIncref(int impl)
    {
        std._Lockit lockit;
        LockitCtor(&lockit, 0);
        if (*(uint*)((nint)impl + 4) != uint.MaxValue)
        {
            *(int*)((nint)impl + 4) = *(int*)((nint)impl + 4) + 1;
        }
        LockitDestroy(&lockit);
    }

    /// <summary>
    /// std::wstring keeps 8 wide characters in place, so a capacity at offset 24 of 8 or more means
    /// offset 4 holds a heap pointer. The length at offset 20 counts UTF-16 units and goes straight
    /// to PtrToStringUni; an empty string returns "" without touching the buffer.
    /// </summary>
    public static unsafe string WideStringToManaged(std.WideString* inStr)
    {
        int address;
        string result = "";
        if (*(int*)((nint)inStr + 20) != 0)
        {
            uint length;
            System.IntPtr pointer;
            if (8u <= (uint)(*(int*)((nint)inStr + 24)))
            {
                address = *(int*)((nint)inStr + 4);
            }
            else
            {
                address = (int)((nint)inStr + 4);
            }
            pointer = new System.IntPtr(address);
            length = (uint)(*(int*)((nint)inStr + 20));
            result = Marshal.PtrToStringUni(pointer, (int)length);
        }
        return result;
    }

    /// <summary>
    /// The bytes are decoded as UTF-8, not the ANSI code page, and any exception during copy or
    /// decode yields an empty string instead of propagating.
    /// </summary>
    public static unsafe string StringToManaged(std.String* inStr)
    {
        string result = "";
        try
        {
            if (StringLength(inStr) != 0u)
            {
                byte[] bytes = StringToBytes(inStr);
                result = new System.Text.UTF8Encoding().GetString(bytes);
            }
        }
        catch (Exception)
        {
            result = "";
        }
        return result;
    }

    /// <summary>
    /// Copies exactly size bytes, leaving out the terminator.
    /// </summary>
    public static unsafe byte[] StringToBytes(std.String* inStr)
    {
        byte[] bytes = new byte[StringLength(inStr)];
        Marshal.Copy((IntPtr)StringMyPtr(inStr), bytes, 0, bytes.Length);
        return bytes;
    }

    /// <summary>
    /// The burner callbacks ignore pUserData and look up the single Burner instance, then raise the
    /// matching managed event carrying the engine's values; the three following handlers work the
    /// same way.
    /// </summary>
    public static unsafe void OnProcessEvent(float fPercent, float fDeviceBuffer, float fCache, double dBytesWritten, double dImageSize, void* pUserData)
    {
        MelmeTro.Burner burner = MelmeTro.Burner.GetClass();
        burner.Fire_ProcessEvent(burner, new MelmeTro.ProcessEventArgs(fPercent, fDeviceBuffer, fCache, dBytesWritten, dImageSize));
    }

    public static unsafe void OnFinalizeEvent(void* pUserData)
    {
        MelmeTro.Burner burner = MelmeTro.Burner.GetClass();
        burner.Fire_FinalizeEvent(burner, EventArgs.Empty);
    }

    public static unsafe void OnStartVerifyEvent(void* pUserData)
    {
        MelmeTro.Burner burner = MelmeTro.Burner.GetClass();
        burner.Fire_StartVerifyEvent(burner, EventArgs.Empty);
    }

    public static unsafe void OnVerifyDoneEvent(int nNumErrors, void* pUserData)
    {
        MelmeTro.Burner burner = MelmeTro.Burner.GetClass();
        burner.Fire_VerifyDoneEvent(burner, new MelmeTro.VerifyDoneEventArgs(nNumErrors));
    }

    /// <summary>
    /// Result of the latest Erase call; 0 means the erase started.
    /// </summary>
    public static int m_nLastError;

    /// <summary>
    /// Cdecl matches the engine's callback convention; native pointers to these delegate types are
    /// made from the static delegate fields below.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void ProcessEventCallback(float fPercent, float fDeviceBuffer, float fCache, double dBytesWritten, double dImageSize, void* pUserData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void EventCallback(void* pUserData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void VerifyDoneEventCallback(int nNumErrors, void* pUserData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void EraseDoneEventCallback(sbyte* pcError, void* pUserData);

    // kept here so that the engine's pointers to them stay valid
    public static readonly unsafe ProcessEventCallback m_pfnOnProcessEvent = OnProcessEvent;
    public static readonly unsafe EventCallback m_pfnOnFinalizeEvent = OnFinalizeEvent;
    public static readonly unsafe EventCallback m_pfnOnStartVerifyEvent = OnStartVerifyEvent;
    public static readonly unsafe VerifyDoneEventCallback m_pfnOnVerifyDoneEvent = OnVerifyDoneEvent;
    public static readonly unsafe ProcessEventCallback m_pfnEraseDlgOnProcessEvent = EraseDlgOnProcessEvent;
    public static readonly unsafe EraseDoneEventCallback m_pfnEraseDlgOnEraseDone = EraseDlgOnEraseDone;

    /// <summary>
    /// Installs the four burner callbacks in a fixed order and stops at the first nonzero result,
    /// which is returned; callbacks installed before that failure stay in place. User data is 0
    /// because each handler finds the Burner itself.
    /// </summary>
    public static unsafe int RegisterCallbacks(MelmeTro.Burner._Callback* pCallback)
    {
        int result = SetProcessEventCallback(pCallback->OnProcessEvent, 0);
        if (result == 0)
        {
            result = SetFinalizeEventCallback(pCallback->OnFinalizeEvent, 0);
        }
        if (result == 0)
        {
            result = SetStartVerifyEventCallback(pCallback->OnStartVerifyEvent, 0);
        }
        if (result == 0)
        {
            result = SetVerifyDoneEventCallback(pCallback->OnVerifyDoneEvent, 0);
        }
        return result;
    }

    public static unsafe int CheckUserRegistrationKey(ATL.CString* strKey, int nIDD, HWND__* hOwnerWnd, HINSTANCE__* hModule)
    {
        return 1;
    }

    /// <summary>
    /// Layout is data pointer, element count and allocated count; all three start at zero.
    /// </summary>
    public static unsafe ATL.CSimpleWordArray* WordArrayCtor(ATL.CSimpleWordArray* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Frees the malloc'd element block when one exists and resets the counts, leaving the array in
    /// the same state as after WordArrayCtor; WordArrayRemoveAll does the same.
    /// </summary>
    public static unsafe void WordArrayDestroy(ATL.CSimpleWordArray* self)
    {
        uint data = (uint)(*(int*)self);
        if (data != 0u)
        {
            free((void*)data);
            *(int*)self = 0;
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    public static unsafe int WordArrayGetSize(ATL.CSimpleWordArray* self)
    {
        return *(int*)((nint)self + 4);
    }

    public static unsafe void WordArrayRemoveAll(ATL.CSimpleWordArray* self)
    {
        uint data = (uint)(*(int*)self);
        if (data != 0u)
        {
            free((void*)data);
            *(int*)self = 0;
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    /// <summary>
    /// The index must lie in [0, count); otherwise the array-bounds exception 0xC000008C is raised.
    /// Elements are 2 bytes wide, so index 3 sits at data + 6.
    /// </summary>
    public static unsafe ushort* WordArrayGetAt(ATL.CSimpleWordArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 4))
        {
            return (ushort*)(nIndex * 2 + *(int*)self);
        }
        RaiseException(3221225612u, 1u, 0u, null);
        return null;
    }

    public static unsafe std.String* StringCtor(std.String* self)
    {
        *(int*)((nint)self + 24) = 15;
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// ptr must not be null, since strlen measures it before any check.
    /// </summary>
    public static unsafe std.String* StringCtor(std.String* self, sbyte* ptr)
    {
        *(int*)((nint)self + 24) = 15;
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 4) = 0;
        uint length = strlen(ptr);
        StringAssign(self, ptr, length);
        return self;
    }

    /// <summary>
    /// Frees the heap buffer only when capacity is 16 or more, then returns to the empty in-place
    /// state so the object reads as empty afterwards.
    /// </summary>
    public static unsafe void StringDestroy(std.String* self)
    {
        if (16u <= (uint)(*(int*)((nint)self + 24)))
        {
            delete((void*)*(int*)((nint)self + 4));
        }
        *(int*)((nint)self + 24) = 15;
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 4) = 0;
    }

    public static unsafe std.String* StringAssignOp(std.String* self, std.String* right)
    {
        return StringAssign(self, right, 0u, uint.MaxValue);
    }

    public static unsafe std.String* StringAssignOp(std.String* self, sbyte* ptr)
    {
        uint length = strlen(ptr);
        return StringAssign(self, ptr, length);
    }

    public static unsafe sbyte* StringData(std.String* self)
    {
        nint data;
        if (16u <= (uint)(*(int*)((nint)self + 24)))
        {
            data = *(int*)((nint)self + 4);
        }
        else
        {
            data = (nint)self + 4;
        }
        return (sbyte*)data;
    }

    public static unsafe uint StringLength(std.String* self)
    {
        return (uint)(*(int*)((nint)self + 20));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool StringIsEmpty(std.String* self)
    {
        return *(int*)((nint)self + 20) == 0;
    }

    /// <summary>
    /// Wide strings keep 8 characters in place, so the empty state records capacity 7.
    /// </summary>
    public static unsafe std.WideString* WideStringCtor(std.WideString* self)
    {
        *(int*)((nint)self + 24) = 7;
        *(int*)((nint)self + 20) = 0;
        *(short*)((nint)self + 4) = 0;
        return self;
    }

    public static unsafe std.WideString* WideStringCtor(std.WideString* self, std.WideString* right)
    {
        *(int*)((nint)self + 24) = 7;
        *(int*)((nint)self + 20) = 0;
        *(short*)((nint)self + 4) = 0;
        WideStringAssign(self, right, 0u, uint.MaxValue);
        return self;
    }

    public static unsafe std.WideString* WideStringCtor(std.WideString* self, ushort* ptr)
    {
        *(int*)((nint)self + 24) = 7;
        *(int*)((nint)self + 20) = 0;
        *(short*)((nint)self + 4) = 0;
        WideStringAssign(self, ptr, wcslen(ptr));
        return self;
    }

    /// <summary>
    /// Frees only when capacity is 8 or more, mirroring StringDestroy's rule for wide characters.
    /// </summary>
    public static unsafe void WideStringDestroy(std.WideString* self)
    {
        if (8u <= (uint)(*(int*)((nint)self + 24)))
        {
            delete((void*)*(int*)((nint)self + 4));
        }
        *(int*)((nint)self + 24) = 7;
        *(int*)((nint)self + 20) = 0;
        *(short*)((nint)self + 4) = 0;
    }

    public static unsafe std.WideString* WideStringAssignOp(std.WideString* self, ushort* ptr)
    {
        return WideStringAssign(self, ptr, wcslen(ptr));
    }

    public static unsafe ushort* WideStringCStr(std.WideString* self)
    {
        nint data;
        if (8u <= (uint)(*(int*)((nint)self + 24)))
        {
            data = *(int*)((nint)self + 4);
        }
        else
        {
            data = (nint)self + 4;
        }
        return (ushort*)data;
    }

    public static unsafe uint WideStringSize(std.WideString* self)
    {
        return (uint)(*(int*)((nint)self + 20));
    }

    public static unsafe std.String* StringAssign(std.String* self, std.String* right)
    {
        return StringAssign(self, right, 0u, uint.MaxValue);
    }

    public static unsafe std.String* StringAssign(std.String* self, sbyte* ptr)
    {
        uint length = strlen(ptr);
        return StringAssign(self, ptr, length);
    }

    /// <summary>
    /// Clamps count to what remains after pos: with size 10, pos 4 and count uint.MaxValue the
    /// count becomes 6. A pos past the size goes to StringBaseXran first.
    /// </summary>
    public static unsafe std.String* StringAssign(std.String* self, std.String* right, uint pos, uint count)
    {
        uint size = StringSize(right);
        if (size < pos)
        {
            StringBaseXran((std._String_base*)self);
        }
        if (size - pos < count)
        {
            count = size - pos;
        }
        return StringAssign(self, StringMyPtr(right) + pos, count);
    }

    /// <summary>
    /// Handles a source inside this string by recording its offset before any reallocation and
    /// rebasing it afterwards. Growth allocates (count | 15) + 1 bytes and records count | 15 as
    /// the capacity, so count 20 gives 32 bytes and capacity 31. Existing characters move into the
    /// new block, and the old one is freed only when it was a heap buffer.
    /// </summary>
    public static unsafe std.String* StringAssign(std.String* self, sbyte* ptr, uint count)
    {
        bool inside = StringInside(self, ptr);
        nint offset = (nint)ptr - (nint)StringMyPtr(self);
        if (StringMaxSize(self) < count)
        {
            StringBaseXlen((std._String_base*)self);
        }
        uint capacity = (uint)(*(int*)((nint)self + 24));
        if (capacity < count)
        {
            sbyte* buffer = AllocatorAllocate((std.Allocator*)self, (count | 15u) + 1u);
            CharMove(buffer, StringMyPtr(self), StringSize(self));
            if (16u <= capacity)
            {
                AllocatorDeallocate((std.Allocator*)self, StringMyPtr(self), capacity + 1u);
            }
            *(int*)((nint)self + 4) = (int)buffer;
            *(int*)((nint)self + 24) = (int)(count | 15u);
        }
        if (inside)
        {
            ptr = (sbyte*)((nint)StringMyPtr(self) + offset);
        }
        // memmove keeps an overlapping in-string source correct; the terminator is written right
        // after the copied characters.
        CharMove(StringMyPtr(self), ptr, count);
        *(int*)((nint)self + 20) = (int)count;
        StringMyPtr(self)[count] = 0;
        return self;
    }

    /// <summary>
    /// True when ptr lies in [start, start + size) of the current buffer, whether that is the heap
    /// pointer or the in-place area. The end is exclusive, so a pointer to the terminator counts as
    /// outside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool StringInside(std.String* self, sbyte* ptr)
    {
        std.String* buffer;
        int last, first;
        uint capacity = (uint)(*(int*)((nint)self + 24));
        if (16u <= capacity)
        {
            buffer = (std.String*)((nint)self + 4);
            first = *(int*)buffer;
        }
        else
        {
            buffer = (std.String*)((nint)self + 4);
            first = (int)buffer;
        }
        if (!((nuint)(nint)ptr < (uint)first))
        {
            if (16u <= capacity)
            {
                last = *(int*)buffer;
            }
            else
            {
                last = (int)buffer;
            }
            if (!((uint)(*(int*)((nint)self + 20) + last) <= (nuint)(nint)ptr))
            {
                return true;
            }
        }
        return false;
    }

    public static unsafe std.Allocator* AllocatorCtor(std.Allocator* self)
    {
        return self;
    }

    public static unsafe std.WideString* WideStringAssign(std.WideString* self, ushort* ptr)
    {
        return WideStringAssign(self, ptr, wcslen(ptr));
    }

    /// <summary>
    /// Wide version of the substring assign, with the same clamping and range check.
    /// </summary>
    public static unsafe std.WideString* WideStringAssign(std.WideString* self, std.WideString* right, uint pos, uint count)
    {
        uint size = WideStringSize(right);
        if (size < pos)
        {
            StringBaseXran((std._String_base*)self);
        }
        if (size - pos < count)
        {
            count = size - pos;
        }
        return WideStringAssign(self, WideStringMyPtr(right) + pos, count);
    }

    /// <summary>
    /// Same scheme as the narrow StringAssign in 8-character blocks: count 10 allocates 16
    /// characters and records capacity 15.
    /// </summary>
    public static unsafe std.WideString* WideStringAssign(std.WideString* self, ushort* ptr, uint count)
    {
        bool inside = WideStringInside(self, ptr);
        nint offset = (nint)ptr - (nint)WideStringMyPtr(self);
        if (WideStringMaxSize(self) < count)
        {
            StringBaseXlen((std._String_base*)self);
        }
        uint capacity = (uint)(*(int*)((nint)self + 24));
        if (capacity < count)
        {
            ushort* buffer = WideAllocatorAllocate((std.WideAllocator*)self, (count | 7u) + 1u);
            WideCharMove(buffer, WideStringMyPtr(self), WideStringSize(self));
            if (8u <= capacity)
            {
                WideAllocatorDeallocate((std.WideAllocator*)self, WideStringMyPtr(self), capacity + 1u);
            }
            *(int*)((nint)self + 4) = (int)buffer;
            *(int*)((nint)self + 24) = (int)(count | 7u);
        }
        if (inside)
        {
            ptr = (ushort*)((nint)WideStringMyPtr(self) + offset);
        }
        WideCharMove(WideStringMyPtr(self), ptr, count);
        *(int*)((nint)self + 20) = (int)count;
        WideStringMyPtr(self)[count] = 0;
        return self;
    }

    public static unsafe ushort* WideStringData(std.WideString* self)
    {
        nint data;
        if (8u <= (uint)(*(int*)((nint)self + 24)))
        {
            data = *(int*)((nint)self + 4);
        }
        else
        {
            data = (nint)self + 4;
        }
        return (ushort*)data;
    }

    public static unsafe std.WideStringVal* WideStringValCtor(std.WideStringVal* self, std.WideAllocator* allocator)
    {
        return self;
    }

    public static unsafe std.WideAllocator* WideAllocatorCtor(std.WideAllocator* self)
    {
        return self;
    }

    public static unsafe std.WideAllocator* WideAllocatorCtor(std.WideAllocator* self, std.WideAllocator* other)
    {
        return self;
    }

    public static unsafe uint WideStringLength(std.WideString* self)
    {
        return (uint)(*(int*)((nint)self + 20));
    }

    public static unsafe ushort* WideStringMyPtr(std.WideString* self)
    {
        nint data;
        if (8u <= (uint)(*(int*)((nint)self + 24)))
        {
            data = *(int*)((nint)self + 4);
        }
        else
        {
            data = (nint)self + 4;
        }
        return (ushort*)data;
    }

    public static unsafe void WideAllocatorDeallocate(std.WideAllocator* self, ushort* ptr, uint count)
    {
        delete(ptr);
    }

    public static unsafe uint WideStringMaxSize(std.WideString* self)
    {
        return 2147483646u;
    }

    /// <summary>
    /// Same range test as StringInside, with the size doubled to bytes for the end bound.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool WideStringInside(std.WideString* self, ushort* ptr)
    {
        std.WideString* buffer;
        int last, first;
        uint capacity = (uint)(*(int*)((nint)self + 24));
        if (8u <= capacity)
        {
            buffer = (std.WideString*)((nint)self + 4);
            first = *(int*)buffer;
        }
        else
        {
            buffer = (std.WideString*)((nint)self + 4);
            first = (int)buffer;
        }
        if (!((nuint)(nint)ptr < (uint)first))
        {
            if (8u <= capacity)
            {
                last = *(int*)buffer;
            }
            else
            {
                last = (int)buffer;
            }
            if (!((uint)(*(int*)((nint)self + 20) * 2 + last) <= (nuint)(nint)ptr))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// count is in characters; the byte size passed to new is count * 2.
    /// </summary>
    public static unsafe ushort* WideAllocatorAllocate(std.WideAllocator* self, uint count)
    {
        return (ushort*)@new(count << 1);
    }

    public static unsafe uint WideAllocatorMaxSize(std.WideAllocator* self)
    {
        return 2147483647u;
    }

    public static unsafe ushort* AllocateWideChars(uint count, ushort* hint)
    {
        return (ushort*)@new(count << 1);
    }

    public static unsafe void* MemoryAlloc(uint nBytes)
    {
        return malloc(nBytes);
    }

    public static unsafe void MemoryFree(void* p)
    {
        free(p);
    }

    public static unsafe SFileToRemove* SFileToRemoveCtor(SFileToRemove* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    public static unsafe SDirToRemove* SDirToRemoveCtor(SDirToRemove* self)
    {
        *(int*)self = 0;
        return self;
    }

    public static unsafe SSessionInfo* SSessionInfoCtor(SSessionInfo* self)
    {
        *(double*)self = -1d;
        *(sbyte*)((nint)self + 8) = -1;
        *(int*)((nint)self + 12) = -1;
        return self;
    }

    public static unsafe SDirToCreate* SDirToCreateCtor(SDirToCreate* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    public static unsafe int UnlockResource(void* resource)
    {
        return 0;
    }

    /// <summary>
    /// Writes the resource-handle slot at offset 12 of the module state, which AfxGetResourceHandle
    /// and WinAppLoadIcon read.
    /// </summary>
    public static unsafe void AfxSetResourceHandle(HINSTANCE__* hInstResource)
    {
        *(int*)((nint)AfxGetModuleState() + 12) = (int)hInstResource;
    }

    public static unsafe SFileToAdd* SFileToAddCtor(SFileToAdd* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(sbyte*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        return self;
    }

    public static unsafe SDirToRename* SDirToRenameCtor(SDirToRename* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    public static unsafe SFileToRename* SFileToRenameCtor(SFileToRename* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Clears the first three fields and sets fixed starting values for the last three; AddDir
    /// receives this struct by value.
    /// </summary>
    public static unsafe SDirToAdd* SDirToAddCtor(SDirToAdd* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 63;
        *(sbyte*)((nint)self + 16) = 1;
        *(int*)((nint)self + 20) = 2;
        return self;
    }

    /// <summary>
    /// _n counts bytes, not characters, as _mbsnbcpy does.
    /// </summary>
    public static unsafe sbyte* _tcsncpy(sbyte* _s1, sbyte* _s2, uint _n)
    {
        return (sbyte*)_mbsnbcpy((byte*)_s1, (byte*)_s2, _n);
    }

    public static unsafe SSpeed* SSpeedCtor(SSpeed* self)
    {
        *(float*)self = -1f;
        *(int*)((nint)self + 4) = -1;
        return self;
    }

    /// <summary>
    /// Bit 0 records that the platform check has run; m_bWin9x holds its result for later calls.
    /// </summary>
    public static uint m_nPlatformThunkInit;
    public static bool m_bWin9x;

    /// <summary>
    /// GetVersion sets its top bit on Windows 9x systems, so pfnWin9x is chosen there and pfnNT
    /// elsewhere; the choice is stored atomically into *ppThunk.
    /// </summary>
    public static unsafe void InitPlatformThunk(void** ppThunk, void* pfnWin9x, void* pfnNT)
    {
        if ((m_nPlatformThunkInit & 1u) == 0u)
        {
            m_nPlatformThunkInit = m_nPlatformThunkInit | 1u;
            m_bWin9x = (GetVersion() >> 31 & 1u) != 0u;
        }
        void* function;
        if (m_bWin9x)
        {
            function = pfnWin9x;
        }
        else
        {
            function = pfnNT;
        }
        InterlockedExchange((int*)ppThunk, (int)function);
    }

    /// <summary>
    /// Offset 0 holds the current buffer pointer, and an inline area starts at offset 4. Requests
    /// up to 128 use the inline area and larger ones use malloc; TempBufferDestroy frees only a
    /// pointer that differs from the inline area.
    /// </summary>
    public static unsafe ATL.CTempBuffer* TempBufferCtor(ATL.CTempBuffer* self)
    {
        *(int*)self = 0;
        return self;
    }

    public static unsafe void TempBufferDestroy(ATL.CTempBuffer* self)
    {
        if (!(*(int*)self == (nint)self + 4))
        {
            TempBufferFreeHeap(self);
        }
    }

    public static unsafe void TempBufferFreeHeap(ATL.CTempBuffer* self)
    {
        free((void*)*(int*)self);
    }

    /// <summary>
    /// nElements is compared and passed as a byte count, exactly as in TempBufferAllocateBytes.
    /// </summary>
    public static unsafe sbyte* TempBufferAllocate(ATL.CTempBuffer* self, uint nElements)
    {
        if (nElements > 128u)
        {
            TempBufferAllocateHeap(self, nElements);
        }
        else
        {
            *(int*)self = (int)((nint)self + 4);
        }
        return (sbyte*)*(int*)self;
    }

    public static unsafe sbyte* TempBufferAllocateBytes(ATL.CTempBuffer* self, uint nBytes)
    {
        if (nBytes > 128u)
        {
            TempBufferAllocateHeap(self, nBytes);
        }
        else
        {
            *(int*)self = (int)((nint)self + 4);
        }
        return (sbyte*)*(int*)self;
    }

    /// <summary>
    /// A failed malloc throws the out-of-memory error before the pointer is stored.
    /// </summary>
    public static unsafe void TempBufferAllocateHeap(ATL.CTempBuffer* self, uint nBytes)
    {
        sbyte* buffer = (sbyte*)malloc(nBytes);
        if (buffer == null)
        {
            AtlThrow(-2147024882);
        }
        *(int*)self = (int)buffer;
    }

    public static unsafe sbyte* TempBufferToPointer(ATL.CTempBuffer* self)
    {
        return (sbyte*)*(int*)self;
    }

    /// <summary>
    /// Takes length + 1 wide characters including the terminator and reserves twice that many
    /// bytes, two per character: 10 characters give 11 and 22 bytes. Over 128 bytes the buffer
    /// comes from malloc. A failed conversion throws the last Win32 error as an HRESULT; a null
    /// input stores a null pointer.
    /// </summary>
    public static unsafe void W2AInit(ATL.CW2A* self, ushort* psz, uint nCodePage)
    {
        if (psz == null)
        {
            *(int*)self = 0;
        }
        else
        {
            int bufferSize, buffer;
            int length = lstrlenW(psz) + 1;
            bufferSize = length << 1;
            if (bufferSize > 128)
            {
                buffer = (int)malloc((uint)bufferSize);
                *(int*)self = buffer;
                if (buffer == 0)
                {
                    AtlThrow(-2147024882);
                }
            }
            if (WideCharToMultiByte(nCodePage, 0u, psz, length, (sbyte*)*(int*)self, bufferSize, null, null) == 0)
            {
                AtlThrowLastWin32();
            }
        }
    }

    /// <summary>
    /// Values that are zero or negative as an int pass through unchanged; positive Win32 codes get
    /// the Win32 facility in the HRESULT form, so error 5 becomes 0x80070005.
    /// </summary>
    public static void AtlThrowLastWin32()
    {
        uint error = GetLastError();
        uint hr;
        if ((int)error <= 0)
        {
            hr = error;
        }
        else
        {
            hr = error & 65535u | 2147942400u;
        }
        AtlThrow((int)hr);
    }

    /// <summary>
    /// Frees the buffer only when it is not the inline area at offset 4.
    /// </summary>
    public static unsafe void W2ADestroy(ATL.CW2A* self)
    {
        uint buffer = (uint)(*(int*)self);
        if (!((int)buffer == (nint)self + 4))
        {
            free((void*)buffer);
        }
    }

    public static unsafe sbyte* W2AToPointer(ATL.CW2A* self)
    {
        return (sbyte*)*(int*)self;
    }

    public static unsafe void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }

    public static unsafe HINSTANCE__* BaseModuleGetInstance(ATL.CAtlBaseModule* self)
    {
        return (HINSTANCE__*)*(int*)((nint)self + 4);
    }

    /// <summary>
    /// Each allocation gets an 8-byte header whose first word links to the previous node, and the
    /// manager at self keeps the newest node, forming a list. The caller receives the address 8
    /// bytes past the node start, or null when malloc fails.
    /// </summary>
    public static unsafe void* SafeAllocaAllocate(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* self, uint nRequestedSize)
    {
        ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* node = (ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)malloc(nRequestedSize + 8u);
        if (node == null)
        {
            return null;
        }
        *(int*)node = *(int*)self;
        *(int*)self = (int)node;
        return (void*)((nint)node + 8);
    }

    public static unsafe void* BufferNodeGetData(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* self)
    {
        return (void*)((nint)self + 8);
    }

    public static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* SafeAllocaCtor(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* self)
    {
        *(int*)self = 0;
        return self;
    }

    public static unsafe int CriticalSectionTerm(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    /// <summary>
    /// InitializeCriticalSection can raise a structured exception instead of returning an error; it
    /// is caught and mapped here, the no-memory status 0xC0000017 to E_OUTOFMEMORY (0x8007000E) and
    /// anything else to E_FAIL (0x80004005).
    /// </summary>
    public static unsafe int CriticalSectionInit(ATL.CComCriticalSection* self)
    {
        int hr = 0;
        try
        {
            InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
        }
        catch
        {
            int code;
            if (-1073741801 != Marshal.GetExceptionCode())
            {
                code = -2147467259;
            }
            else
            {
                code = -2147024882;
            }
            hr = code;
        }
        return hr;
    }

    public static unsafe void PropPageFactoryDestroy(CJalraNorPropPage.CJalraNorPropPageFactory* self)
    {
        ObjectFactoryDestroy((COleObjectFactory*)self);
    }

    /// <summary>
    /// Registers or unregisters the property-page class by the GUID stored at offset 36 of the
    /// factory; registration uses the instance handle at module-state offset 8.
    /// </summary>
    public static unsafe int PropPageFactoryUpdateRegistry(CJalraNorPropPage.CJalraNorPropPageFactory* self, int bRegister)
    {
        if (bRegister != 0)
        {
            return AfxOleRegisterPropertyPageClass((HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8), (_GUID*)((nint)self + 36), 2u);
        }
        return AfxOleUnregisterClass((_GUID*)((nint)self + 36), null);
    }

    public static unsafe void PropPageDestroy(CJalraNorPropPage* self)
    {
        OlePropertyPageDestroy((COlePropertyPage*)self);
    }

    /// <summary>
    /// Only the OLE property post-processing runs; no control values are exchanged here.
    /// </summary>
    public static unsafe void PropPageDoDataExchange(CJalraNorPropPage* self, CDataExchange* pDX)
    {
        DDP_PostProcessing(pDX);
    }

    /// <summary>
    /// Registered means the field at offset 32 is nonzero; the result is normalised to 0 or 1.
    /// </summary>
    public static unsafe int ObjectFactoryIsRegistered(COleObjectFactory* self)
    {
        int result;
        if (*(int*)((nint)self + 32) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Does nothing unless the page window exists (handle at offset 28). UpdateData(1) first pulls
    /// the check boxes into the fields at 136, 140 and 144; each is then copied into its SOptions
    /// byte only when its control is enabled, so options behind a disabled control keep whatever
    /// the caller put in the block.
    /// </summary>
    public static unsafe void SettingsBurningGetOptions(CSettingsBurning* self, SOptions* Options)
    {
        if (self != null && *(int*)((nint)self + 28) != 0)
        {
            CWndUpdateData((CWnd*)self, 1);
            if (CWndIsWindowEnabled(CWndGetDlgItem((CWnd*)self, 207)) != 0)
            {
                *(sbyte*)((nint)Options + 395) = (sbyte)(*(int*)((nint)self + 136));
            }
            if (CWndIsWindowEnabled(CWndGetDlgItem((CWnd*)self, 203)) != 0)
            {
                *(sbyte*)((nint)Options + 394) = (sbyte)(*(int*)((nint)self + 140));
            }
            if (CWndIsWindowEnabled(CWndGetDlgItem((CWnd*)self, 204)) != 0)
            {
                *(sbyte*)((nint)Options + 404) = (sbyte)(*(int*)((nint)self + 144));
            }
        }
    }

    /// <summary>
    /// Control-to-field map: 207 to offset 136, 203 to 140, 204 to 144, and the combo box object at
    /// offset 152 is attached to control 208.
    /// </summary>
    public static unsafe void SettingsBurningDoDataExchange(CSettingsBurning* self, CDataExchange* pDX)
    {
        DDX_Check(pDX, 207, (int*)((nint)self + 136));
        DDX_Check(pDX, 203, (int*)((nint)self + 140));
        DDX_Check(pDX, 204, (int*)((nint)self + 144));
        DDX_Control(pDX, 208, (CWnd*)((nint)self + 152));
    }

    /// <summary>
    /// Reads the selected index, then that item's data, which SettingsBurningLoadOptions set to the
    /// speed value, and hands it to the engine. Offset 180 is the combo's window handle (152 + 28).
    /// </summary>
    public static unsafe void SettingsBurningOnSpeedChange(CSettingsBurning* self)
    {
        int selection = SendMessageA((HWND__*)*(int*)((nint)self + 180), 327u, 0u, 0);
        SetBurnSpeed(SendMessageA((HWND__*)*(int*)((nint)self + 180), 336u, (uint)selection, 0));
    }

    /// <summary>
    /// Runs only when the page window exists. Copies three option bytes from the engine into the
    /// check-box fields, rebuilds the speed list, selects the entry whose speed equals the current
    /// burn speed, and finally pushes the fields into the controls with UpdateData(0). The offsets
    /// mirror SettingsBurningGetOptions, which writes the values back.
    /// </summary>
    public static unsafe void SettingsBurningLoadOptions(CSettingsBurning* self)
    {
        if (*(int*)((nint)self + 28) != 0)
        {
            SOptions options;
            SOptionsCtor(&options);
            GetOptions(&options);
            *(int*)((nint)self + 136) = *(sbyte*)((nint)(&options) + 395);
            *(int*)((nint)self + 140) = *(sbyte*)((nint)(&options) + 394);
            *(int*)((nint)self + 144) = *(sbyte*)((nint)(&options) + 404);
            CComboBox* combo = (CComboBox*)((nint)self + 152);
            ComboResetContent(combo);
            // Room for 64 speeds; count goes in as that capacity and comes back as the number
            // filled.
            SSpeed* speeds = stackalloc SSpeed[64];
            int count = 64;
            int speed;
            GetPossibleBurnSpeeds(speeds, &count);
            GetBurnSpeed(&speed);
            for (int i = 0; i < count; i++)
            {
                SSpeed* entry = speeds + i;
                // Labels keep at most one decimal: 4 gives "4x" and 2.4 gives "2.4x". The
                // terminator is appended because the ANSI combo message reads a C string.
                fixed (byte* text = System.Text.Encoding.ASCII.GetBytes((*(float*)entry).ToString("0.#") + "x\0"))
                {
                    int index = ComboAddString(combo, (sbyte*)text);
                    // Each item carries the integer speed at offset 4 of its SSpeed entry, which
                    // SettingsBurningOnSpeedChange reads back.
                    ComboSetItemData(combo, index, (uint)(*(int*)((nint)entry + 4)));
                    if (*(int*)((nint)entry + 4) == speed)
                    {
                        ComboSetCurSel(combo, index);
                    }
                }
            }
            CWndUpdateData((CWnd*)self, 0);
        }
    }

    public static unsafe uint ComboGetItemData(CComboBox* self, int nIndex)
    {
        return (uint)SendMessageA((HWND__*)*(int*)((nint)self + 28), 336u, (uint)nIndex, 0);
    }

    public static unsafe int ComboFindStringExact(CComboBox* self, int nIndexStart, sbyte* lpszFind)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), 344u, (uint)nIndexStart, (int)lpszFind);
    }

    public static unsafe int ComboInsertString(CComboBox* self, int nIndex, sbyte* lpszString)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), 330u, (uint)nIndex, (int)lpszString);
    }

    public static unsafe int ComboSetItemData(CComboBox* self, int nIndex, uint dwItemData)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 28), 337u, (uint)nIndex, (int)dwItemData);
    }

    public static unsafe void ComboResetContent(CComboBox* self)
    {
        SendMessageA((HWND__*)*(int*)((nint)self + 28), 331u, 0u, 0);
    }

    public static unsafe CWnd* CWndSetCapture(CWnd* self)
    {
        return CWndFromHandle(SetCapture((HWND__*)*(int*)((nint)self + 28)));
    }

    /// <summary>
    /// Same enabled-only copy as SettingsBurningGetOptions, for four controls. The slider position
    /// is multiplied by 524288 into a 32-bit option, so position 4 stores 2097152.
    /// </summary>
    public static unsafe void SettingsDivGetOptions(CSettingsDiv* self, SOptions* Options)
    {
        if (self != null && *(int*)((nint)self + 28) != 0)
        {
            CWndUpdateData((CWnd*)self, 1);
            if (CWndIsWindowEnabled(CWndGetDlgItem((CWnd*)self, 209)) != 0)
            {
                *(sbyte*)((nint)Options + 405) = (sbyte)(*(int*)((nint)self + 136));
            }
            if (CWndIsWindowEnabled(CWndGetDlgItem((CWnd*)self, 210)) != 0)
            {
                *(sbyte*)((nint)Options + 132) = (sbyte)(*(int*)((nint)self + 140));
            }
            if (CWndIsWindowEnabled(CWndGetDlgItem((CWnd*)self, 1017)) != 0)
            {
                *(sbyte*)((nint)Options + 397) = (sbyte)(*(int*)((nint)self + 144));
            }
            if (CWndIsWindowEnabled(CWndGetDlgItem((CWnd*)self, 212)) != 0)
            {
                *(int*)((nint)Options + 400) = *(int*)((nint)self + 148) * 524288;
            }
        }
    }

    public static unsafe void SettingsDivDoDataExchange(CSettingsDiv* self, CDataExchange* pDX)
    {
        DDX_Check(pDX, 209, (int*)((nint)self + 136));
        DDX_Check(pDX, 210, (int*)((nint)self + 140));
        DDX_Check(pDX, 1017, (int*)((nint)self + 144));
        DDX_Slider(pDX, 212, (int*)((nint)self + 148));
    }

    public static unsafe void SliderSetTicFreq(CSliderCtrl* self, int nFreq)
    {
        SendMessageA((HWND__*)*(int*)((nint)self + 28), 1044u, (uint)nFreq, 0);
    }

    /// <summary>
    /// The count edit 216 is read into offset 144 and then checked by DDV_MinMaxInt against the
    /// range 1 to 99.
    /// </summary>
    public static unsafe void SettingsMediumDoDataExchange(CSettingsMedium* self, CDataExchange* pDX)
    {
        DDX_Text(pDX, 213, (ATL.CString*)((nint)self + 136));
        DDX_Check(pDX, 215, (int*)((nint)self + 140));
        int* countField = (int*)((nint)self + 144);
        DDX_Text(pDX, 216, countField);
        DDV_MinMaxInt(pDX, *countField, 1, 99);
    }

    /// <summary>
    /// Unlike ProgressSetRange, the lower bound goes in the high word and the upper bound in the
    /// low word: 1 to 99 gives 0x00010063.
    /// </summary>
    public static unsafe void SpinSetRange(CSpinButtonCtrl* self, short nLower, short nUpper)
    {
        SendMessageA((HWND__*)*(int*)((nint)self + 28), 1125u, 0u, (ushort)nLower << 16 | (ushort)nUpper);
    }

    public static unsafe HWND__* GetNextWindow(HWND__* hWnd, uint nDirection)
    {
        return GetWindow(hWnd, nDirection);
    }

    public static unsafe ATL.CFileTimeSpan* FileTimeSpanCopyCtor(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
    {
        *(long*)self = *(long*)span;
        return self;
    }

    public static unsafe CDumpContext* DumpContextCopyCtor(CDumpContext* self, CDumpContext* dcSrc)
    {
        return self;
    }

    public static unsafe CWnd* CWndGetWindow(CWnd* self, uint nFlag)
    {
        return CWndFromHandle(GetWindow((HWND__*)*(int*)((nint)self + 28), nFlag));
    }

    public static unsafe CWnd* CWndGetTopWindow(CWnd* self)
    {
        return CWndFromHandle(GetTopWindow((HWND__*)*(int*)((nint)self + 28)));
    }

    /// <summary>
    /// Copies by byte length so the duplicate matches exactly. A null source gives null; a failed
    /// allocation for a non-null source throws out-of-memory after the field has been set.
    /// </summary>
    public static unsafe ATL.CComBSTR* ComBstrCopyCtor(ATL.CComBSTR* self, ATL.CComBSTR* src)
    {
        int copy;
        uint source = (uint)(*(int*)src);
        if (source == 0u)
        {
            copy = 0;
        }
        else
        {
            copy = (int)SysAllocStringByteLen((sbyte*)*(int*)src, SysStringByteLen((ushort*)source));
        }
        *(int*)self = copy;
        if (*(int*)src != 0 && copy == 0)
        {
            AtlThrow(-2147024882);
        }
        return self;
    }

    public static unsafe ushort* ComBstrCopy(ATL.CComBSTR* self)
    {
        uint source = (uint)(*(int*)self);
        if (source == 0u)
        {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)*(int*)self, SysStringByteLen((ushort*)source));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ComBstrIsEmpty(ATL.CComBSTR* self)
    {
        return *(int*)self == 0;
    }

    /// <summary>
    /// The type is set to 0 (empty) before VariantCopy so the destination holds nothing to clear;
    /// on failure the variant becomes type 10 (error) with the HRESULT at offset 8.
    /// </summary>
    public static unsafe ATL.CComVariant* ComVariantCopyCtor(ATL.CComVariant* self, ATL.CComVariant* varSrc)
    {
        *(short*)self = 0;
        int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
        if (hr < 0)
        {
            *(short*)self = 10;
            *(int*)((nint)self + 8) = hr;
        }
        return self;
    }

    public static unsafe int ComVariantInternalCopy(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }

    /// <summary>
    /// Same failure handling as the copy constructor, but the destination is not emptied first.
    /// </summary>
    public static unsafe void ComVariantCopy(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        int hr = VariantCopy((tagVARIANT*)self, pSrc);
        if (hr < 0)
        {
            *(short*)self = 10;
            *(int*)((nint)self + 8) = hr;
        }
    }

    /// <summary>
    /// Applies SetText to the window itself and then to each direct child, walking siblings with
    /// GetWindow flag 2 (next window) until none remain; grandchildren are not visited.
    /// </summary>
    public static unsafe void SetAllTexts(CWnd* pTopWnd)
    {
        SetText(pTopWnd);
        CWnd* child = CWndFromHandle(GetTopWindow((HWND__*)*(int*)((nint)pTopWnd + 28)));
        if (child != null)
        {
            do
            {
                SetText(child);
                child = CWndFromHandle(GetWindow((HWND__*)*(int*)((nint)child + 28), 2u));
            }
            while (child != null);
        }
    }

    /// <summary>
    /// Looks up text for the window's control ID in a 256-byte buffer and sets it only when GetText
    /// succeeds, so controls without an entry keep their current text.
    /// </summary>
    public static unsafe void SetText(CWnd* pWnd)
    {
        sbyte* text = stackalloc sbyte[256];
        int size = 256;
        if (GetText(CWndGetDlgCtrlID(pWnd), text, &size) != 0)
        {
            CWndSetWindowText(pWnd, text);
        }
    }

    public static sbyte WideCharToSingleChar(sbyte WideChar)
    {
        return WideChar;
    }

    /// <summary>
    /// nLength is not used; the text is read up to its terminator.
    /// </summary>
    public static unsafe ATL.CString* AnsiToCString(ATL.CString* result, sbyte* ANSI, int nLength)
    {
        CStringCtor(result, ANSI);
        return result;
    }

    /// <summary>
    /// Starts from the shared empty string so the object is valid before either path runs, then
    /// loads a resource string for an ID-style pointer or copies the text otherwise.
    /// </summary>
    public static unsafe void CStringCtor(ATL.CString* self, sbyte* pszSrc)
    {
        SimpleStringAttach((ATL.CSimpleString*)self, StringMgrGetNilString(GetStringManager()));
        if (!CStringCheckImplicitLoad(self, pszSrc))
        {
            CStringAssignOp(self, pszSrc);
        }
    }

    /// <summary>
    /// The arguments are compared in the opposite order to the other CStringEquals, which does not
    /// change the equality result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CStringEquals(sbyte* psz1, ATL.CString* str2)
    {
        return _mbscmp((byte*)*(int*)str2, (byte*)psz1) == 0;
    }
}
