using System;
using System.Runtime.InteropServices;
using MelmeTro;

// Subscribes to what the engine reports through Burner, then plays the host's part: starts a burn
// and stops the MPEG scan.
class Program
{
    [DllImport("FBNATIVE32.DLL", CallingConvention = CallingConvention.Cdecl)]
    static extern int Burn();

    static void Main()
    {
        var burner = new Burner();
        burner.ProcessEvent += (sender, e) => Console.WriteLine($"ProcessEvent: {e.Percent}% written, {e.dBytesWritten} of {e.ImageSize} bytes");
        burner.FinalizeEvent += (sender, e) => Console.WriteLine("FinalizeEvent");
        burner.StartVerifyEvent += (sender, e) => Console.WriteLine("StartVerifyEvent");
        burner.VerifyDoneEvent += (sender, e) => Console.WriteLine($"VerifyDoneEvent: {e.NumErrors} errors");

        burner.InitCallbacks();
        Burn();
        burner.StopMpegScan();
    }
}
