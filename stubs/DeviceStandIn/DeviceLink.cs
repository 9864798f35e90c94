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
        /// Answers requests for as long as the process runs: prints each one, named after the
        /// metods enum, and sends back the values that answer gives, if any.
        /// </summary>
        public void Serve(Type metods, Func<byte, object[], object[]> answer)
        {
            while (true)
            {
                byte metod;
                var args = _Processor.WaitAnswer(out metod);
                if (args == null)
                    continue;
                Console.WriteLine("{0:HH:mm:ss.fff} {1}({2})", DateTime.Now, Enum.ToObject(metods, metod), string.Join(", ", args));
                var values = answer(metod, args);
                if (values != null)
                    Send(metod, values);
            }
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
