/*
 * Tests SerialBusProcessor over two SerialBusSerialPort instances opened on the ends of a fresh
 * socat pty pair, which xUnit builds per test and disposes after it. The first test answers a host
 * request from the device's ReceivedDataFromDevice handler, the second checks that an unsolicited
 * frame raises that event on the host, and the third kills socat to show WaitAnswer returns
 * instead of hanging.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using MelviDor.ProtocolEngine;
using Xunit;

namespace MelviDor.Tests
{
    public class SerialBusSerialPortTests : IDisposable
    {
        private readonly PtyPair _Pty = new PtyPair();
        private readonly SerialBusSerialPort _HostPort;
        private readonly SerialBusSerialPort _DevicePort;

        public SerialBusSerialPortTests()
        {
            _HostPort = Open(_Pty.HostEnd);
            _DevicePort = Open(_Pty.DeviceEnd);
        }

        private static SerialBusSerialPort Open(string name)
        {
            var port = new SerialBusSerialPort(name, 19200, Parity.None, 8, StopBits.Two) { ReadTimeout = 1000 };
            port.Open();
            port.ReceivedBytesThreshold = 1;
            return port;
        }

        public void Dispose()
        {
            _HostPort.Close();
            _DevicePort.Close();
            _Pty.Dispose();
        }

        [Fact]
        public void RequestIsAnsweredAcrossThePtyPair()
        {
            var host = new SerialBusProcessor(_HostPort, 3);
            var device = new SerialBusProcessor(_DevicePort, 3);
            device.ReceivedDataFromDevice += () =>
            {
                byte metod;
                var request = device.WaitAnswer(out metod);
                // Replies on the request's method with double its first value, so the host's -21
                // comes back as -42, followed by true.
                device.Invoke(metod, (short)((short)request[0] * 2), true);
            };

            byte asked = 12;
            // The method number goes by ref, and the assertion below expects it to still be 12
            // after the reply.
            var answer = host.InvokeAndWaitAnswer(ref asked, (short)-21);

            Assert.Equal(12, asked);
            Assert.Equal(new object[] { (short)-42, true }, answer);
        }

        [Fact]
        public void FrameSentWhileNobodyWaitsRaisesReceivedDataFromDevice()
        {
            var host = new SerialBusProcessor(_HostPort, 3);
            var device = new SerialBusProcessor(_DevicePort, 3);
            var received = new ManualResetEventSlim();
            host.ReceivedDataFromDevice += received.Set;

            device.Invoke(5, (byte)1);

            Assert.True(received.Wait(3000));
        }

        [Fact]
        public void WaitAnswerEndsWithNullWhenTheFarEndHangsUp()
        {
            var host = new SerialBusProcessor(_HostPort, 3);
            // A one-minute read timeout means only the hang-up can end the wait within the five
            // seconds allowed below.
            _HostPort.ReadTimeout = 60000;
            _Pty.Dispose();

            var wait = Task.Run(() => host.WaitAnswer());

            Assert.True(wait.Wait(5000));
            Assert.Null(wait.Result);
        }
    }
}
