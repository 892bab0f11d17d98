/*
 * Tests Burner alone and with the engine. Reflection drives each Fire_ method to check that it
 * reaches its subscriber. A real Module.Burn run checks the order and arithmetic of the events it
 * reports. StopMpegScan is checked through Module.m_nLastError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using MelmeTro;
using Xunit;

// One class: its tests share Burner's statics (the instance GetClass returns, the engine's callbacks).
public class BurnerTests
{
    [Fact]
    public void EveryFireMethodReachesItsSubscriberWithTheSameSenderAndArgs()
    {
        var burner = new Burner();
        // The count of 16 fails as soon as a Fire_ method is added or removed.
        var fires = typeof(Burner).GetMethods().Where(m => m.Name.StartsWith("Fire_")).ToList();
        Assert.Equal(16, fires.Count);
        foreach (var fire in fires)
        {
            var argsType = fire.GetParameters()[1].ParameterType;
            object sender = new object();
            // Args types other than EventArgs are created without running a constructor, so their
            // fields stay zero; only references are compared.
            object args = argsType == typeof(EventArgs) ? new EventArgs() : FormatterServices.GetUninitializedObject(argsType);

            fire.Invoke(burner, new[] { sender, args }); // no subscriber: nothing happens

            var recorder = new Recorder();
            // Fire_X pairs with the event named X, e.g. Fire_ProcessEvent with ProcessEvent; if
            // none matches, GetEvent returns null and the next line throws.
            var evt = typeof(Burner).GetEvent(fire.Name.Substring("Fire_".Length));
            // Record takes (object, EventArgs), which binds to each handler type whose args derive
            // from EventArgs through delegate contravariance.
            evt.AddEventHandler(burner, Delegate.CreateDelegate(evt.EventHandlerType, recorder, typeof(Recorder).GetMethod(nameof(Recorder.Record))));
            fire.Invoke(burner, new[] { sender, args });

            // One call, not two, since the handler was added after the first invocation.
            Assert.Equal(1, recorder.Calls);
            Assert.Same(sender, recorder.Sender);
            Assert.Same(args, recorder.Args);
        }
    }

    [Fact]
    public void EngineBurnArrivesAsBurnerEventsOnTheBurnerGetClassReturns()
    {
        var burner = new Burner();
        var seen = new List<string>();
        var progress = new List<ProcessEventArgs>();
        burner.ProcessEvent += (s, e) => { Assert.Same(burner, s); seen.Add("Process"); progress.Add(e); };
        burner.FinalizeEvent += (s, e) => { Assert.Same(burner, s); seen.Add("Finalize"); };
        burner.StartVerifyEvent += (s, e) => { Assert.Same(burner, s); seen.Add("StartVerify"); };
        burner.VerifyDoneEvent += (s, e) => { Assert.Same(burner, s); seen.Add("VerifyDone " + e.NumErrors); };

        // The handlers' sender checks rely on GetClass returning this same burner.
        Assert.Same(burner, Burner.GetClass());
        Assert.Equal(0, burner.InitCallbacks());
        // All the events have fired by the time Burn returns.
        Assert.Equal(0, Module.Burn());

        Assert.NotEmpty(progress);
        // Progress events come first; skipping that many leaves the closing three in order, e.g. 5
        // progress events then Finalize, StartVerify, VerifyDone 0.
        Assert.Equal(new[] { "Finalize", "StartVerify", "VerifyDone 0" }, seen.Skip(progress.Count));
        for (int i = 0; i < progress.Count; i++)
        {
            var e = progress[i];
            Assert.True(e.ImageSize > 0);
            // Bytes written must equal ImageSize × Percent / 100 to 3 decimals, e.g. 2048 bytes at
            // 50% gives 1024.
            Assert.Equal(e.ImageSize * e.Percent / 100, e.dBytesWritten, 3);
            if (i > 0)
                Assert.True(e.Percent > progress[i - 1].Percent);
        }
        // The last report covers the whole image: 100% and every byte written.
        Assert.Equal(100f, progress.Last().Percent);
        Assert.Equal(progress.Last().ImageSize, progress.Last().dBytesWritten);
    }

    [Fact]
    public void StopMpegScanStoresTheEngineResultInLastError()
    {
        // Seeding -1 shows that the 0 checked below was written by StopMpegScan.
        Module.m_nLastError = -1;
        new Burner().StopMpegScan();
        Assert.Equal(0, Module.m_nLastError);
    }

    private class Recorder
    {
        public int Calls;
        public object Sender;
        public object Args;

        public void Record(object sender, EventArgs e)
        {
            Calls++;
            Sender = sender;
            Args = e;
        }
    }
}
