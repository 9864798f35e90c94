using System;
using System.IO.Ports;
using MelviDor.A1103.Interfaces;
using MelviDor.ProtocolEngine;

namespace MelviDor.A1103.Engine
{
    /// <summary>
    /// Sends cell calibration commands over its own serial port, which is opened in the constructor
    /// and held until Dispose closes it.
    /// </summary>
    public class CellCalibrationService : IDisposable
    {
        public CellCalibrationService(string portName)
        {
            _Port = _CreateSerialPort(portName);
            _SerialPortProcessor = new SerialBusProcessor(_Port, 1);
        }

        private SerialBusSerialPort _Port;

        private SerialBusProcessor _SerialPortProcessor{ get; set; }

        /// <summary>
        /// Fire-and-forget: no answer is awaited, so a rejected calibration is not reported to the
        /// caller.
        /// </summary>
        public void CalibrateCell(byte cellNo, short delta)
        {
            _SerialPortProcessor.Invoke((byte) InterfaceMetods.CellCalibrate, cellNo, delta);
        }

        public void SetLastModule()
        {
            _SerialPortProcessor.Invoke((byte) InterfaceMetods.SetIsLastModule, true);
        }

        /// <summary>
        /// Closes the port, so that it can be opened again.
        /// </summary>
        public void Dispose()
        {
            _Port.Close();
        }

        private static SerialBusSerialPort _CreateSerialPort(string comPort)
        {
            var port = new SerialBusSerialPort(comPort, 19200, Parity.None, 8, StopBits.Two)
                           {
                               Handshake = Handshake.RequestToSend,
                               ReadTimeout = 200,
                               WriteTimeout = 200
                           };

            // ReceivedBytesThreshold is set only after the port is open.
            port.Open();

            port.ReceivedBytesThreshold = 1;

            return port;
        }
    }
}
