// Stand-in device: its end of the bus. Not part of the programs.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using MelviDor.ProtocolEngine;

namespace DeviceStandIn
{
    /// <summary>
    /// Reads requests with SerialBusProcessor and answers with it too, but writes each answer as
    /// one whole frame and never discards bytes it has not read.
    /// </summary>
    public class DeviceLink : ISerialBusAdapter
    {
        private readonly SerialBusSerialPort _Port;
        private readonly SerialBusProcessor _Processor;
        private readonly List<byte> _Frame = new List<byte>();

        public DeviceLink(string portName, byte address)
        {
            _Port = new SerialBusSerialPort(portName, 19200, Parity.None, 8, StopBits.Two) { ReadTimeout = 200 };
            _Port.Open();
            _Processor = new SerialBusProcessor(this, address);
        }

        /// <summary>
        /// The next request, or null when none came within the read timeout.
        /// </summary>
        public object[] Receive(out byte metod)
        {
            return _Processor.WaitAnswer(out metod);
        }

        public void Send(byte metod, params object[] args)
        {
            lock (_Frame)
            {
                _Processor.Invoke(metod, args);
                _Port.Write(_Frame.ToArray(), 0, _Frame.Count);
                _Frame.Clear();
            }
        }

        public static void Print(object metod, object[] args)
        {
            Console.WriteLine("{0:HH:mm:ss.fff} {1}({2})", DateTime.Now, metod, string.Join(", ", args));
        }

        event SerialDataReceivedEventHandler ISerialBusAdapter.DataReceived
        {
            add { }
            remove { }
        }

        int ISerialBusAdapter.ReadByte()
        {
            return _Port.ReadByte();
        }

        void ISerialBusAdapter.Write(byte[] buffer, int offset, int count)
        {
            for (int i = 0; i < count; i++)
                _Frame.Add(buffer[offset + i]);
        }

        void ISerialBusAdapter.DiscardInBuffer()
        {
        }
    }
}
