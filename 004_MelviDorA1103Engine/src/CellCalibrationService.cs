using System.IO.Ports;
using MelviDor.ProtocolEngine;

namespace MelviDor.A1103.Engine
{
    /// <summary>
    /// Sends cell calibration commands over its own serial port, which is opened in the constructor
    /// and held for the life of the object.
    /// </summary>
    public class CellCalibrationService
    {
        public CellCalibrationService(string portName)
        {
            _SerialPortProcessor = new SerialPortProcessor(_CreateSerialPort(portName), 1);
        }

        private SerialPortProcessor _SerialPortProcessor{ get; set; }

        /// <summary>
        /// Fire-and-forget: no answer is awaited, so a rejected calibration is not reported to the
        /// caller.
        /// </summary>
        public void CalibrateCell(byte cellNo, short delta)
        {
            _SerialPortProcessor.Invoke((byte) BufferMethods.CalibrateCell, cellNo, delta);
        }

        public void SetLastModule()
        {
            _SerialPortProcessor.Invoke((byte) BufferMethods.SetCalibrationLastModule, true);
        }
        private static SerialPort _CreateSerialPort(string comPort)
        {
            var port = new SerialPort(comPort, 19200, Parity.None, 8, StopBits.Two)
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
