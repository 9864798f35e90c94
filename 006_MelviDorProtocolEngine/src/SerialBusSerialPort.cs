using System.IO.Ports;

namespace MelviDor.ProtocolEngine
  {
  /// <summary>
  /// Implements serial bus adapter for Serial Port
  /// </summary>
  public class SerialBusSerialPort : SerialPort, ISerialBusAdapter
    {
    public SerialBusSerialPort ()
      :base()
      {
      }

    public SerialBusSerialPort(System.ComponentModel.IContainer container)
      :base (container)
      {
      }

    public SerialBusSerialPort(string portName)
      :base (portName)
      {
      }

    public SerialBusSerialPort(string portName, int baudRate)
      : base(portName, baudRate)
      {
      }

    public SerialBusSerialPort(string portName, int baudRate, Parity parity)
      : base(portName, baudRate, parity)
      {
      }

    public SerialBusSerialPort(string portName, int baudRate, Parity parity, int dataBits)
      : base(portName, baudRate, parity, dataBits)
      {
      }

    public SerialBusSerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
      : base(portName, baudRate, parity, dataBits, stopBits)
      {
      }

    #region ISerialBusAdapter Members

    /// <summary>
    /// Explicit interface members forward to the SerialPort members of the same names, so the
    /// adapter behaves exactly like the base port.
    /// </summary>
    event System.IO.Ports.SerialDataReceivedEventHandler ISerialBusAdapter.DataReceived
      {
      add { DataReceived += value; }
      remove { DataReceived -= value; }
      }

    int ISerialBusAdapter.ReadByte()
      {
      // SerialPort.ReadByte blocks until a byte arrives or ReadTimeout passes; a timeout throws,
      // which WaitAnswer treats as failure.
      return ReadByte();
      }

    void ISerialBusAdapter.Write(byte[] b, int e, int p)
      {
      Write(b, e, p);
      }

    void ISerialBusAdapter.DiscardInBuffer()
      {
      DiscardInBuffer();
      }

    #endregion
    }
  }
