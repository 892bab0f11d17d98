/* Stand-in for FBNATIVE32.DLL, the burning engine: a burner device's driver library that cannot be
   had here. It burns nothing. It keeps the callbacks that Burner registers and, on Burn(), reports
   a run through them: process events with rising percent, then finalize, start verify and verify
   done with no errors. Only what runs here is exported. Built by src/MelmeTro.csproj as
   libFBNATIVE32.DLL.so, the name under which Mono finds FBNATIVE32.DLL. */

typedef void (*ProcessEventCallback)(float fPercent, float fDeviceBuffer, float fCache,
                                     double dBytesWritten, double dImageSize, void *pUserData);
typedef void (*EventCallback)(void *pUserData);
typedef void (*VerifyDoneEventCallback)(int nNumErrors, void *pUserData);

static ProcessEventCallback processEvent;
static void *processUserData;
static EventCallback finalizeEvent;
static void *finalizeUserData;
static EventCallback startVerifyEvent;
static void *startVerifyUserData;
static VerifyDoneEventCallback verifyDoneEvent;
static void *verifyDoneUserData;

int SetProcessEventCallback(ProcessEventCallback callback, void *userData)
{
    processEvent = callback;
    processUserData = userData;
    return 0;
}

int SetFinalizeEventCallback(EventCallback callback, void *userData)
{
    finalizeEvent = callback;
    finalizeUserData = userData;
    return 0;
}

int SetStartVerifyEventCallback(EventCallback callback, void *userData)
{
    startVerifyEvent = callback;
    startVerifyUserData = userData;
    return 0;
}

int SetVerifyDoneEventCallback(VerifyDoneEventCallback callback, void *userData)
{
    verifyDoneEvent = callback;
    verifyDoneUserData = userData;
    return 0;
}

int Burn(void)
{
    const double imageSize = 4.0 * 1024 * 1024;
    for (int step = 1; step <= 4; step++) {
        if (processEvent)
            processEvent(25.0f * step, 100.0f, 100.0f, imageSize * step / 4, imageSize, processUserData);
    }
    if (finalizeEvent)
        finalizeEvent(finalizeUserData);
    if (startVerifyEvent)
        startVerifyEvent(startVerifyUserData);
    if (verifyDoneEvent)
        verifyDoneEvent(0, verifyDoneUserData);
    return 0;
}

int StopMpegAction(void)
{
    return 0;
}
