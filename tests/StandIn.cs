using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MelviDor.Tests
{
    /// <summary>
    /// A device stand-in from stubs/ running under Mono on the device end of a pty pair; Port is
    /// the end the program opens.
    /// </summary>
    public class StandIn : IDisposable
    {
        private readonly PtyPair _Pty = new PtyPair();
        private readonly Process _Process;

        public StandIn(string device)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
            _Process = Process.Start(new ProcessStartInfo("mono", exe + " " + device + " " + _Pty.DeviceEnd)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The stand-in prints its first line once its port is open.
            if (_Process.StandardOutput.ReadLine() == null)
                throw new InvalidOperationException("the " + device + " stand-in did not start");
            new Thread(() => _Process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
        }

        public string Port
        {
            get { return _Pty.HostEnd; }
        }

        public void Dispose()
        {
            if (!_Process.HasExited)
                _Process.Kill();
            _Process.WaitForExit();
            _Pty.Dispose();
        }
    }

    public class A11013StandIn : StandIn
    {
        public A11013StandIn() : base("a11013") { }
    }
}
