using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using RingManagerCore;

namespace RingManager.Tests
{
    // The device stand-in (stubs/DeviceStandIn) on a port name of its own, and a controller connected
    // to it as the program connects: the port probed, then the PIN. The test run sets LD_PRELOAD to
    // the pty shim (stubs/serial-lines), so that Mono's SerialPort opens the pseudo-terminal.
    public sealed class StandIn : IDisposable
    {
        public const string Pin = "00000", Puk = "12345678";
        static int count;
        // named after the test process, so that test runs side by side do not meet
        public readonly string Port = "/dev/ttyUSB" + Process.GetCurrentProcess().Id + Interlocked.Increment(ref count);
        public readonly SerialModemController Modem;
        readonly Process device;
        readonly List<string> output = new List<string>();

        public StandIn() : this("4.1.6")
        {
        }

        internal StandIn(string version)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "DeviceStandIn.exe --port " + Port + " --version " + version
                + " --pin " + Pin + " --puk " + Puk);
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            device = Process.Start(start);
            device.OutputDataReceived += (s, e) =>
            {
                lock (output)
                {
                    output.Add(e.Data ?? "");
                    Monitor.PulseAll(output);
                }
            };
            device.BeginOutputReadLine();
            Modem = new SerialModemController();
            try
            {
                WaitFor(0, "Device stand-in");
                string found;
                if (!Modem.AutoDetectPortAndConnect(Port, out found) || Modem.OpenConnection(Pin) != 1)
                    throw new InvalidOperationException("no connection to the device stand-in on " + Port);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        // A call from a phone number, typed to the device; returns once the device has logged it
        public void Call(string phone)
        {
            int from;
            lock (output)
                from = output.Count;
            device.StandardInput.WriteLine(phone);
            WaitFor(from, "log CALL: ");
        }

        // Returns once the device has printed the text (a command it received, a log) from its line number on
        internal void WaitFor(int from, string text)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            lock (output)
                for (; ; from++)
                {
                    while (from >= output.Count)
                    {
                        if (device.HasExited || DateTime.Now > end)
                            throw new TimeoutException("the device stand-in did not say \"" + text + "\"");
                        Monitor.Wait(output, 200);
                    }
                    if (output[from].Contains(text))
                        return;
                }
        }

        public void Dispose()
        {
            Modem.Close();
            if (!device.HasExited)
                device.Kill();
            device.WaitForExit();
            device.Dispose();
            File.Delete(Port);
        }
    }
}
