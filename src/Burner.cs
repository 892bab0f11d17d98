/*
 * Wraps a native disc burning engine for managed callers. It builds an unmanaged table of four
 * function pointers, hands it to the engine through Module.RegisterCallbacks, and exposes the
 * engine's notifications as .NET events. The EventArgs classes carry each notification's data in
 * public fields that their constructors set once. Every event follows one pattern: a public Fire_
 * method forwards to a protected, synchronized raise_ method, which calls the handlers only when
 * at least one is attached. The callback table is created in the constructor and freed by Dispose
 * or __dtor, so InitCallbacks must run between the two.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using Microsoft.Win32;
using System.Reflection;
namespace MelmeTro
{
    /// <summary>
    /// Data for one file added to the compilation: its source path, the name it gets under each of
    /// the Joliet, ISO and UDF naming schemes, and its date and size, both held as doubles.
    /// </summary>
    public class AddFileEventArgs : System.EventArgs {
        public string      FullPath;
        public string      JolietName;
        public string      ISOName;
        public string      UDFName;
        public double      FileDateTime;
        /// <summary>
        /// As a double, a size is exact only up to 2^53 bytes, which is far beyond any disc.
        /// </summary>
        public double      FileSize;

        /// <summary>
        /// Copies each argument into its field with no checks, so null names or a zero size reach
        /// handlers unchanged.
        /// </summary>
        public AddFileEventArgs (string pcFullPath, string pcJolietName, string pcISOName, string pcUDFName, double dDateTime, double dFileSize)
        {
            FullPath = pcFullPath;
            JolietName = pcJolietName;
            ISOName = pcISOName;
            UDFName = pcUDFName;
            FileDateTime = dDateTime;
            FileSize = dFileSize;
        }
    };

    /// <summary>
    /// Same naming fields as AddFileEventArgs, but for a directory, so there is no date or size.
    /// </summary>
    public class CreateDirEventArgs : System.EventArgs {
        public string      FullPath;
        public string      JolietName;
        public string      ISOName;
        public string      UDFName;

        public CreateDirEventArgs (string pcFullPath, string pcJolietName, string pcISOName, string pcUDFName)
        {
            FullPath = pcFullPath;
            JolietName = pcJolietName;
            ISOName = pcISOName;
            UDFName = pcUDFName;
        }
    };

    public class InfoTextEventArgs : System.EventArgs {
        public string      InfoText;
        public int         Level;

        /// <summary>
        /// Level is stored as given, and the class sets no range for it.
        /// </summary>
        public InfoTextEventArgs (string pcInfoText, int nLEvel)
        {
            InfoText = pcInfoText;
            Level = nLEvel;
        }
    };

    /// <summary>
    /// Progress snapshot: the three ratios are floats, while the two byte counts are doubles so
    /// large image sizes keep whole-byte precision.
    /// </summary>
    public class ProcessEventArgs : System.EventArgs {
        public float       Percent;
        public float       DeviceBuffer;
        public float       Cache;
        public double      dBytesWritten;
        public double      ImageSize;

        public ProcessEventArgs (float fPercent, float fDeviceBuffer, float fCache, double dBytesWritten, double dImageSize)
        {
            Percent = fPercent;
            DeviceBuffer = fDeviceBuffer;
            Cache = fCache;
            // The this. prefix is needed because the parameter has the same name as the field.
            // Without it the parameter would be assigned to itself and the field would stay 0.
            this.dBytesWritten = dBytesWritten;
            ImageSize = dImageSize;
        }
    };

    /// <summary>
    /// Holds only the message text and adds no separate success flag.
    /// </summary>
    public class EraseDoneEventArgs : System.EventArgs {
        public string      Error;

        public EraseDoneEventArgs (string pcError)
        {
            Error = pcError;
        }
    };

    public class BurnDoneEventArgs : System.EventArgs {
        public string      Error;

        public BurnDoneEventArgs (string pcError)
        {
            Error = pcError;
        }
    };

    /// <summary>
    /// The constructor takes the full path, then the destination path, then the file name, in the
    /// same order as the fields.
    /// </summary>
    public class RemoveFileEventArgs : System.EventArgs {
        public string      FullPath;
        public string      DestinationPath;
        public string      FileName;

        public RemoveFileEventArgs (string pcFullPath, string pcDestinationPath, string pcFile)
        {
            FullPath = pcFullPath;
            DestinationPath = pcDestinationPath;
            FileName = pcFile;
        }
    };

    public class AudioDecoderEventArgs : System.EventArgs {
        public string      FileName;
        public float       Percent;
        public int         AudioType;

        /// <summary>
        /// The constructor takes Percent before the file name, which is the reverse of the field
        /// order, so callers must not swap the first two arguments.
        /// </summary>
        public AudioDecoderEventArgs (float fPercent, string pcFileName, int nType)
        {
            FileName = pcFileName;
            Percent = fPercent;
            AudioType = nType;
        }
    };

    /// <summary>
    /// Carries both a message and a numeric ErrorCode, so handlers can branch on the code without
    /// parsing text.
    /// </summary>
    public class AudioDecodeDoneEventArgs : System.EventArgs {
        public string      FileName;
        public string      Error;
        public int         ErrorCode;

        public AudioDecodeDoneEventArgs (string pcFileName, string pcError, int nErrorCode)
        {
            FileName = pcFileName;
            Error = pcError;
            ErrorCode = nErrorCode;
        }
    };

    public class VideoScannerEventArgs : System.EventArgs {
        public string      FileName;
        public float       Percent;

        /// <summary>
        /// As with AudioDecoderEventArgs, the percent comes first and the file name second.
        /// </summary>
        public VideoScannerEventArgs (float fPercent, string pcFileName)
        {
            Percent = fPercent;
            FileName = pcFileName;
        }
    };

    /// <summary>
    /// Result of scanning one video file: an error message and code, plus the stream properties,
    /// all stored as ints.
    /// </summary>
    public class VideoScanDoneEventArgs : System.EventArgs {
        public string      FileName;
        public string      Error;
        public int         ErrorCode;
        public int         Width;
        public int         Height;
        public int         BitRate;
        public int         FPS;
        public int         AspectRatio;

        /// <summary>
        /// FPS is an int, so any fractional frame rate has already been rounded or truncated by the
        /// caller before it reaches this class.
        /// </summary>
        public VideoScanDoneEventArgs (string pcFileName, string pcError, int nErrorCode,
                                            int nWidth, int nHeight, int nBitRate, int fFPS, int nAspectRatio)
        {
            FileName = pcFileName;
            Error = pcError;
            ErrorCode = nErrorCode;
            Width = nWidth;
            Height = nHeight;
            BitRate = nBitRate;
            FPS = fFPS;
            AspectRatio = nAspectRatio;
        }
    };

    public class VerifyDoneEventArgs : System.EventArgs {
        public int         NumErrors;

        /// <summary>
        /// The count is stored as passed in. Nothing here ties it to the number of VerifyErrorEvent
        /// notifications raised.
        /// </summary>
        public VerifyDoneEventArgs (int nNumErrors)
        {
            NumErrors = nNumErrors;
        }
    };

    public class VerifyErrorEventArgs : System.EventArgs {
        public string      FileName;
        public string      Error;

        public VerifyErrorEventArgs (string pcFileName, string pcError)
        {
            FileName = pcFileName;
            Error = pcError;
        }
    };

    public class VerifyFileEventArgs : System.EventArgs {
        public string      FileName;

        public VerifyFileEventArgs (string pcFileName)
        {
            FileName = pcFileName;
        }
    };


    public partial class Burner 
    {
        //an enum that defines what directory paths should be saved
        //when adding files with the Burner.
        public enum SavePathOption
        {
            /// <summary>
            /// The values are spelled out so that each option keeps its integer, 0 through 2, even
            /// if the members are reordered.
            /// </summary>
            DONT_SAVE_PATH = 0,
            WHOLE_PATH = 1,
            PARENTDIR_ONLY = 2
        };
        /// <summary>
        /// Points at an unmanaged block that the constructor allocates and Dispose frees. The GC
        /// does not track it, so the block lives until Dispose runs.
        /// </summary>
        unsafe private Burner._Callback* m_pCallback;
        
        //the engine callbacks in Module, as the engine takes them
        [StructLayout(LayoutKind.Sequential)]
        internal struct _Callback
        {
            /// <summary>
            /// Sequential layout keeps the four pointers in their declared order. In a 64-bit
            /// process they sit at offsets 0, 8, 16 and 24; in a 32-bit process at 0, 4, 8 and 12.
            /// </summary>
            public nint OnProcessEvent;
            public nint OnFinalizeEvent;
            public nint OnStartVerifyEvent;
            public nint OnVerifyDoneEvent;
        }

        /// <summary>
        /// Sets the static m_pclass to this instance first, so with several Burners GetClass
        /// returns the one constructed last. It then allocates sizeof(_Callback) bytes, 32 in a
        /// 64-bit process, and fills each slot from the matching Module delegate. If AllocHGlobal
        /// throws OutOfMemoryException, m_pclass has already been set.
        /// </summary>
        unsafe public Burner()
        {
            m_pclass = this;
            m_pCallback = (Burner._Callback*)Marshal.AllocHGlobal(sizeof(Burner._Callback));
            // GetFunctionPointerForDelegate does not keep the delegate alive. Each pointer stays
            // callable only while the Module field still references its delegate.
            m_pCallback->OnProcessEvent = Marshal.GetFunctionPointerForDelegate(Module.m_pfnOnProcessEvent);
            m_pCallback->OnFinalizeEvent = Marshal.GetFunctionPointerForDelegate(Module.m_pfnOnFinalizeEvent);
            m_pCallback->OnStartVerifyEvent = Marshal.GetFunctionPointerForDelegate(Module.m_pfnOnStartVerifyEvent);
            m_pCallback->OnVerifyDoneEvent = Marshal.GetFunctionPointerForDelegate(Module.m_pfnOnVerifyDoneEvent);
        }

        
        //delegates
        public delegate void AddFileEventHandler([In()] object sender, [In()] AddFileEventArgs e);

        public delegate void CreateDirEventHandler([In()] object sender, [In()] CreateDirEventArgs e);

        public delegate void InfoTextEventHandler([In()] object sender, [In()] InfoTextEventArgs e);

        public delegate void ProcessEventHandler([In()] object sender, [In()] ProcessEventArgs e);

        public delegate void EraseDoneEventHandler([In()] object sender, [In()] EraseDoneEventArgs e);

        /// <summary>
        /// This event and StartVerifyEvent carry no data, so they use plain System.EventArgs.
        /// </summary>
        public delegate void FinalizeEventHandler([In()] object sender, [In()] System.EventArgs e);

        public delegate void BurnDoneEventHandler([In()] object sender, [In()] BurnDoneEventArgs e);

        public delegate void RemoveFileEventHandler([In()] object sender, [In()] RemoveFileEventArgs e);

        public delegate void AudioDecoderEventHandler([In()] object sender, [In()] AudioDecoderEventArgs e);

        /// <summary>
        /// This handler and VideoScanDoneEventHandler leave the args parameter without [In()]. For
        /// managed-to-managed calls this makes no difference.
        /// </summary>
        public delegate void AudioDecodeDoneEventHandler([In()] object sender, AudioDecodeDoneEventArgs e);

        public delegate void VideoScannerEventHandler([In()] object sender, [In()] VideoScannerEventArgs e);

        public delegate void VideoScanDoneEventHandler([In()] object sender, VideoScanDoneEventArgs e);

        public delegate void VerifyDoneEventHandler([In()] object sender, [In()] VerifyDoneEventArgs e);

        public delegate void VerifyErrorEventHandler([In()] object sender, [In()] VerifyErrorEventArgs e);

        public delegate void VerifyFileEventHandler([In()] object sender, [In()] VerifyFileEventArgs e);

        public delegate void StartVerifyEventHandler([In()] object sender, [In()] System.EventArgs e);

        /// <summary>
        /// Passes the pointer table to Module.RegisterCallbacks and returns its status code
        /// unchanged. Call it after construction and before Dispose, because Dispose frees the
        /// table and sets the pointer to null.
        /// </summary>
        unsafe public int InitCallbacks()
        {
            return Module.RegisterCallbacks(m_pCallback);
        }
        /// <summary>
        /// Static and public, so all instances share it and any caller can reassign it. Only the
        /// constructor sets it here.
        /// </summary>
        public static Burner m_pclass;

        /// <summary>
        /// Returns null if no Burner has been constructed yet.
        /// </summary>
        public static Burner GetClass()
        {
            return m_pclass;
        }

        //events related businesses
        //*******************************************
        //AddFileEvent event
        public event AddFileEventHandler AddFileEvent;

        /// <summary>
        /// Synchronized locks on this Burner instance. Handlers for any of its events never run
        /// concurrently, and a slow handler delays every other raise_ call on the same instance.
        /// The null check skips the call when nothing is subscribed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_AddFileEvent(object i1, AddFileEventArgs i2)
        {
            if (AddFileEvent != null)
                AddFileEvent(i1, i2);
        }

        /// <summary>
        /// Public entry point that lets code outside the class raise the event. The sender is
        /// passed through as given rather than forced to this.
        /// </summary>
        public void Fire_AddFileEvent([In()] object sender, [In()] AddFileEventArgs e)
        {
            raise_AddFileEvent(sender, e);
        }

        //**********************************************
        //CreateDirEvent event
        public event CreateDirEventHandler CreateDirEvent;

        /// <summary>
        /// Uses the same instance lock as every other raise_ method.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_CreateDirEvent(object i1, CreateDirEventArgs i2)
        {
            if (CreateDirEvent != null)
                CreateDirEvent(i1, i2);
        }

        /// <summary>
        /// Forwards unchanged, like every Fire_ method.
        /// </summary>
        public void Fire_CreateDirEvent([In()] object sender, [In()] CreateDirEventArgs e)
        {
            raise_CreateDirEvent(sender, e);
        }
        //***************************************************
        //InfoTextEvent event

        public event InfoTextEventHandler InfoTextEvent;

        /// <summary>
        /// Info text handlers hold the instance lock while they run, like every other handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_InfoTextEvent(object i1, InfoTextEventArgs i2)
        {
            if (InfoTextEvent != null)
                InfoTextEvent(i1, i2);
        }

        public void Fire_InfoTextEvent([In()] object sender, [In()] InfoTextEventArgs e)
        {
            raise_InfoTextEvent(sender, e);
        }

        //******************************************************
        //ProcessEvent event

        public event ProcessEventHandler ProcessEvent;

        /// <summary>
        /// Progress can be reported often. Because each call takes the instance lock, a slow
        /// progress handler also holds up completion and verify notifications on this Burner.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_ProcessEvent(object i1, ProcessEventArgs i2)
        {
            if (ProcessEvent != null)
                ProcessEvent(i1, i2);
        }

        public void Fire_ProcessEvent([In()] object sender, [In()] ProcessEventArgs e)
        {
            raise_ProcessEvent(sender, e);
        }

        //***********************************
        //EraseDoneEvent event

        public event EraseDoneEventHandler EraseDoneEvent;

        /// <summary>
        /// Only runs handlers that are subscribed when the lock is taken; with none attached the
        /// call does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_EraseDoneEvent(object i1, EraseDoneEventArgs i2)
        {
            if (EraseDoneEvent != null)
                EraseDoneEvent(i1, i2);
        }

        public void Fire_EraseDoneEvent([In()] object sender, [In()] EraseDoneEventArgs e)
        {
            raise_EraseDoneEvent(sender, e);
        }
		
		//*****************************

        public event FinalizeEventHandler FinalizeEvent;

        /// <summary>
        /// The args are passed through untouched; the engine side decides whether to send
        /// EventArgs.Empty or a new instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_FinalizeEvent(object i1, System.EventArgs i2)
        {
            if (FinalizeEvent != null)
                FinalizeEvent(i1, i2);
        }

        public void Fire_FinalizeEvent([In()] object sender, [In()] System.EventArgs e)
        {
            raise_FinalizeEvent(sender, e);
        }
        //*************************************************
        //BurnDoneEvent event

        public event BurnDoneEventHandler BurnDoneEvent;

        /// <summary>
        /// Completion is reported under the same lock, so it cannot overlap a progress handler
        /// still running on this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_BurnDoneEvent(object i1, BurnDoneEventArgs i2)
        {
            if(BurnDoneEvent != null)
                BurnDoneEvent(i1,i2);
        }

        public void Fire_BurnDoneEvent([In()] object sender, [In()] BurnDoneEventArgs e)
        {
            raise_BurnDoneEvent(sender, e);
        }
        //****************************************
        //RemoveFileEvent event

        public event RemoveFileEventHandler RemoveFileEvent;

        /// <summary>
        /// Same pattern: a null check, then invocation under the instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_RemoveFileEvent(object i1, RemoveFileEventArgs i2)
        {
            if (RemoveFileEvent != null)
                RemoveFileEvent(i1, i2);
        }

        public void Fire_RemoveFileEvent([In()] object sender, [In()] RemoveFileEventArgs e)
        {
            raise_RemoveFileEvent(sender, e);
        }
        //*****************************************
        //AudioDecoderEvent event

        public event AudioDecoderEventHandler AudioDecoderEvent;

        /// <summary>
        /// Decoder progress shares the lock with burn progress, so decoding and burning
        /// notifications on one Burner run one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_AudioDecoderEvent(object i1, AudioDecoderEventArgs i2)
        {
            if (AudioDecoderEvent != null)
                AudioDecoderEvent(i1, i2);
        }

        public void Fire_AudioDecoderEvent([In()] object sender, [In()] AudioDecoderEventArgs e)
        {
            raise_AudioDecoderEvent(sender, e);
        }

        //*******************************************
        //AudioDecodeDoneEvent event

        public event AudioDecodeDoneEventHandler AudioDecodeDoneEvent;

        /// <summary>
        /// The error text and code reach handlers exactly as the caller built them.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_AudioDecodeDoneEvent(object i1, AudioDecodeDoneEventArgs i2)
        {
            if (AudioDecodeDoneEvent != null)
                AudioDecodeDoneEvent(i1, i2);
        }

        public void Fire_AudioDecodeDoneEvent([In()] object sender, [In()] AudioDecodeDoneEventArgs e)
        {
            raise_AudioDecodeDoneEvent(sender, e);
        }

        //**********************************************
        //VideoScannerEvent event

        public event VideoScannerEventHandler VideoScannerEvent;

        /// <summary>
        /// Scan progress follows the same locking and null check as the other events.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_VideoScannerEvent(object i1, VideoScannerEventArgs i2)
        {
            if (VideoScannerEvent != null)
                VideoScannerEvent(i1, i2);
        }

        public void Fire_VideoScannerEvent([In()] object sender, [In()] VideoScannerEventArgs e)
        {
            raise_VideoScannerEvent(sender, e);
        }

        //*********************************************
        //VideoScanDoneEvent event

        public event VideoScanDoneEventHandler VideoScanDoneEvent;

        /// <summary>
        /// Scan results, including width, height and bit rate, reach handlers unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_VideoScanDoneEvent(object i1, VideoScanDoneEventArgs i2)
        {
            if (VideoScanDoneEvent != null)
                VideoScanDoneEvent(i1, i2);
        }

        public void Fire_VideoScanDoneEvent([In()] object sender, [In()] VideoScanDoneEventArgs e)
        {
            raise_VideoScanDoneEvent(sender, e);
        }

        //*********************
        //VerifyDoneEvent event
        public event VerifyDoneEventHandler VerifyDoneEvent;

        /// <summary>
        /// Raised once per verification with the error count the caller supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_VerifyDoneEvent(object i1, VerifyDoneEventArgs i2)
        {
            if (VerifyDoneEvent != null)
                VerifyDoneEvent(i1, i2);
        }

        public void Fire_VerifyDoneEvent([In()] object sender, [In()] VerifyDoneEventArgs e)
        {
            raise_VerifyDoneEvent(sender, e);
        }
        //********************

        public event VerifyErrorEventHandler VerifyErrorEvent;

        /// <summary>
        /// One call per reported file error; the count in VerifyDoneEventArgs is supplied
        /// separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_VerifyErrorEvent(object i1, VerifyErrorEventArgs i2)
        {
            if (VerifyErrorEvent != null)
                VerifyErrorEvent(i1, i2);
        }

        public void Fire_VerifyErrorEvent([In()] object sender, [In()] VerifyErrorEventArgs e)
        {
            raise_VerifyErrorEvent(sender, e);
        }
        //***********************

        public event VerifyFileEventHandler VerifyFileEvent;

        /// <summary>
        /// Per-file verify notifications take the same lock, so they are ordered with respect to
        /// the other events on this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_VerifyFileEvent(object i1, VerifyFileEventArgs i2)
        {
            if (VerifyFileEvent != null)
                VerifyFileEvent(i1, i2);
        }

        public void Fire_VerifyFileEvent([In()] object sender, [In()] VerifyFileEventArgs e)
        {
            raise_VerifyFileEvent(sender, e);
        }
        //*************************************

        public event StartVerifyEventHandler StartVerifyEvent;

        /// <summary>
        /// No payload; handlers learn only that verification has begun.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_StartVerifyEvent(object i1, System.EventArgs i2)
        {
            if (StartVerifyEvent != null)
                StartVerifyEvent(i1, i2);
        }

        public void Fire_StartVerifyEvent([In()] object sender, [In()] System.EventArgs e)
        {
            raise_StartVerifyEvent(sender, e);
        }

        //end events related businesses
        //**********************************************
        //wrapped methods
        public void StopMpegScan()
        {
            // Stores the status returned by Module.StopMpegAction in the shared
            // Module.m_nLastError, overwriting whatever an earlier call left there. Nothing is
            // returned directly.
            Module.m_nLastError = Module.StopMpegAction();
        }

        /// <summary>
        /// Frees the callback table whatever the value of disposing. Afterwards m_pCallback is
        /// null, so a second call passes zero to FreeHGlobal, which does nothing with it.
        /// </summary>
        unsafe protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Marshal.FreeHGlobal((nint)m_pCallback);
            m_pCallback = null;
        }

        /// <summary>
        /// Calls GC.SuppressFinalize first, then Dispose(false). Because Dispose ignores its flag,
        /// the effect is the same as Dispose(true).
        /// </summary>
        public void __dtor()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }
    }
}
