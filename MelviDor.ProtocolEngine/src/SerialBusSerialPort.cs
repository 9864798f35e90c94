using System;
using System.IO.Ports;
using System.Threading;

namespace MelviDor.ProtocolEngine
  {
  /// <summary>
  /// Implements serial bus adapter for Serial Port
  /// </summary>
  public class SerialBusSerialPort : SerialPort, ISerialBusAdapter
    {
    /// <summary>
    /// Mono never raises SerialPort.DataReceived, so there the adapter raises its own event
    /// </summary>
    private static readonly Boolean _IsMono = Type.GetType("Mono.Runtime") != null;
    private SerialDataReceivedEventHandler _BusDataReceived;
    private Thread _BusDataReceivedThread;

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

    /// <summary>
    /// Sets the base port's threshold; Mono's setter throws NotImplementedException, which is
    /// passed over there
    /// </summary>
    public new int ReceivedBytesThreshold
      {
      get { return base.ReceivedBytesThreshold; }
      set
        {
        try
          {
          base.ReceivedBytesThreshold = value;
          }
        catch (NotImplementedException)
          {
          }
        }
      }

    #region ISerialBusAdapter Members

    /// <summary>
    /// Explicit interface members forward to the SerialPort members of the same names. Only
    /// DataReceived differs under Mono: there a background thread raises it, while the port is
    /// open, whenever bytes wait to be read.
    /// </summary>
    event System.IO.Ports.SerialDataReceivedEventHandler ISerialBusAdapter.DataReceived
      {
      add
        {
        if (!_IsMono)
          {
          DataReceived += value;
          return;
          }
        lock (this)
          {
          _BusDataReceived += value;
          if (_BusDataReceivedThread == null || !_BusDataReceivedThread.IsAlive)
            {
            _BusDataReceivedThread = new Thread(_RaiseBusDataReceived) { IsBackground = true };
            _BusDataReceivedThread.Start();
            }
          }
        }
      remove
        {
        if (!_IsMono)
          DataReceived -= value;
        else
          lock (this)
            _BusDataReceived -= value;
        }
      }

    private void _RaiseBusDataReceived ()
      {
      while (IsOpen)
        {
        SerialDataReceivedEventHandler handlers = _BusDataReceived;
        Int32 waiting;
        try
          {
          waiting = BytesToRead;
          }
        catch (InvalidOperationException)
          {
          // closed meanwhile
          return;
          }
        catch (System.IO.IOException)
          {
          // the device is gone
          return;
          }
        if (handlers != null && waiting > 0)
          handlers(this, null);
        Thread.Sleep(5);
        }
      }

    int ISerialBusAdapter.ReadByte()
      {
      // SerialPort.ReadByte blocks until a byte arrives or ReadTimeout passes; a timeout throws,
      // which WaitAnswer treats as failure. Mono returns -1 at once, again and again, once the
      // far end of the port has hung up; that is a failure too.
      int b = ReadByte();
      if (b < 0)
        throw new System.IO.IOException("The device has hung up.");
      return b;
      }

    void ISerialBusAdapter.Write(byte[] buffer, int offset, int count)
      {
      Write(buffer, offset, count);
      }

    void ISerialBusAdapter.DiscardInBuffer()
      {
      DiscardInBuffer();
      }

    #endregion
    }
  }
