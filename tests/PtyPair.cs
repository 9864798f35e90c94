using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MelviDor.Tests
{
    /// <summary>
    /// A socat pseudo-terminal pair: HostEnd stands for the COM port, DeviceEnd for the device's
    /// side of the cable. Needs stubs/libptyserial.so preloaded for Mono to open the ends.
    /// </summary>
    public sealed class PtyPair : IDisposable
    {
        public readonly string HostEnd;
        public readonly string DeviceEnd;
        private readonly Process _Socat;

        public PtyPair()
        {
            var dir = Path.Combine(Path.GetTempPath(), "melvidor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            HostEnd = Path.Combine(dir, "host");
            DeviceEnd = Path.Combine(dir, "device");
            _Socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + HostEnd + " pty,raw,echo=0,link=" + DeviceEnd) { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(HostEnd) && File.Exists(DeviceEnd)); i++)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            if (!_Socat.HasExited)
                _Socat.Kill();
            _Socat.WaitForExit();
        }
    }
}
