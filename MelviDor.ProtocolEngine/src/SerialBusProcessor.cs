using System;
using System.Linq;
using System.IO.Ports;
using System.Diagnostics;

namespace MelviDor.ProtocolEngine
  {
  /// <summary>
  /// Bus data processing class, is realized protocol of communication among bus devices
  /// </summary>
  public class SerialBusProcessor
    {
    //instance object data
    private Byte _Address;

    /// <summary>
    /// Set only while InvokeAndWaitAnswer runs, so unsolicited data does not raise
    /// ReceivedDataFromDevice while a reply is being read by WaitAnswer.
    /// </summary>
    private Boolean _WaitAnswer;
    private ISerialBusAdapter _Bus;
    private SendMetodHost _SendMetodHost;
    private ReceiveMetodHost _ReceiveMetodHost;
    /// <summary>
    /// Separate protocol hosts for sending and receiving, so encoding a request does not disturb
    /// the state of a reply still being assembled.
    /// </summary>
    private ProtocolHost _SendProtocolHost;
    private ProtocolHost _ReceiveProtocolHost;

    /// <summary>
    /// Generic event handler that is initiated when data obtained from device
    /// </summary>
    public delegate void ReceivedDataFromDeviceEventHandler();

    /// <summary>
    /// Event, that happend when data obtained from device
    /// </summary>
    public event ReceivedDataFromDeviceEventHandler ReceivedDataFromDevice;

    /// <summary>
    /// Конструктор класса
    /// </summary>
    /// <param name="bus">Serial bus adapter that will be used in this connection</param>
    /// <param name="address">Device address</param>
    public SerialBusProcessor (ISerialBusAdapter bus, Byte address)
      {
      _Bus = bus;
      _Address = address;
      _SendMetodHost = new SendMetodHost();
      _ReceiveMetodHost = new ReceiveMetodHost();
      _SendProtocolHost = new ProtocolHost(_Address);
      _ReceiveProtocolHost = new ProtocolHost(_Address);

      // Subscribed for the lifetime of the processor; there is no unsubscribe, so the adapter
      // keeps this instance reachable.
      _Bus.DataReceived += _Bus_DataReceived;
      }

    /// <summary>
    /// Serial Port data recive event handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event data</param>
    private void _Bus_DataReceived (Object sender, SerialDataReceivedEventArgs e)
      {
      //if we waiting answer, then return without processing
      //processing will occur by another method 
      if (_WaitAnswer)
        return;

      // Raised on the serial port's event thread, not the caller's thread; handlers must marshal
      // to UI threads themselves.
      if (ReceivedDataFromDevice != null)
        ReceivedDataFromDevice();
      }

    /// <summary>
    /// Invoke remote procedure and wait answer about this
    /// </summary>
    /// <param name="metodNum">Procedure/metod number</param>
    /// <param name="args">Procedure parameters</param>
    /// <returns>Answer data that have been received</returns>
    public Object[] InvokeAndWaitAnswer (Byte metodNum, params Object[] args)
      {
      // Copies the method number into a local so the ref overload can overwrite it with the
      // replying method number without reaching the caller.
      return InvokeAndWaitAnswer(ref metodNum, args);
      }

    /// <summary>
    /// Invoke remote procedure and wait answer about this
    /// </summary>
    /// <param name="metodNum">Procedure/metod number</param>
    /// <param name="args">Procedure parameters</param>
    /// <returns>Answer data that have been received</returns>
    public Object[] InvokeAndWaitAnswer (ref Byte metodNum, params Object[] args)
      {
      // The flag is cleared even when Invoke or WaitAnswer throws, for example on an unknown
      // argument type, so later unsolicited data is still reported.
      _WaitAnswer = true;
      try
        {
        //send invoke
        Invoke(metodNum, args);
        //get data
        return WaitAnswer(out metodNum);
        }
      finally
        {
        _WaitAnswer = false;
        }
      }

    /// <summary>
    /// Call device remote procedure/metod number
    /// </summary>
    /// <param name="metodNum">Procedure/metod number</param>
    /// <param name="args">Values of procedure arguments</param>
    public void Invoke (Byte metodNum, params Object[] args)
      {
      Trace.WriteLine("Starting metod " + metodNum);

      // Stale bytes are dropped before sending, so the following reply is not mixed with older
      // unsolicited data.
      _Bus.DiscardInBuffer();
      _SendMetodHost.InitNewMetod(metodNum);

      foreach (Object obj in args)
        {
        // Only these six types are encoded; an argument of any other type, or null, throws
        // rather than reaching the device as a frame with fewer arguments.
        if (obj is Byte)
          _SendMetodHost.AddArgumentByte((Byte)obj);
        else if (obj is Int16)
          _SendMetodHost.AddArgumentShort((Int16)obj);
        else if (obj is UInt16)
          _SendMetodHost.AddArgumentUshort((UInt16)obj);
        else if (obj is Int32)
          _SendMetodHost.AddArgumentInt((Int32)obj);
        else if (obj is UInt32)
          _SendMetodHost.AddArgumentUint((UInt32)obj);
        else if (obj is Boolean)
          _SendMetodHost.AddArgumentBool((Boolean)obj);
        else
          throw new ArgumentException("Argument type is not supported by the protocol", "args");
        }

      Byte[] commandData = null;
      Byte len = 0;

      _SendMetodHost.GetBufferForTransfer(ref commandData, ref len);
      _SendProtocolHost.InitSendData(commandData, len);

      // The protocol host yields one byte per SendData call, and each byte is written as a
      // one-byte buffer until it returns false.
      Byte[] oneByteBuffer = new Byte[1];
      while (_SendProtocolHost.SendData(out oneByteBuffer[0]))
        _Bus.Write(oneByteBuffer, 0, 1);

      Trace.WriteLine("Ending metod " + metodNum);
      }

    /// <summary>
    /// Wait response from remote device
    /// </summary>
    /// <returns>Values of protocol parameters, received as response</returns>
    public Object[] WaitAnswer ()
      {
      Byte metodNumber;
      return WaitAnswer(out metodNumber);
      }

    /// <summary>
    /// Wait response from remote device
    /// </summary>
    /// <param name="metodNumber">Invoked metod number</param>
    /// <returns>Values of protocol parameters, received as response</returns>
    public Object[] WaitAnswer (out Byte metodNumber)
      {
      Byte length = 0;
      Byte[] bufferBytes = null;
      Trace.WriteLine("Getting bytes");

      // Reads until the protocol host reports a complete frame by returning a non-null buffer;
      // length is filled in by the same call.
      do
        {
        Byte b;

        try
          {
          b = (Byte)_Bus.ReadByte();
          Trace.Write(b);
          Trace.Write('.');
          bufferBytes = _ReceiveProtocolHost.ReceiveData(b, ref length);
          }
        catch
          {
          // Any read error, including a port timeout, ends the wait with a null result and method
          // number 0 rather than an exception.
          metodNumber = 0;

          return null;
          }
        }
      while (bufferBytes == null);

      Trace.WriteLine("\nGetting bytes end");
      _ReceiveMetodHost.InitNewMetod(bufferBytes, length);

      //getting argument count
      Byte argCount = _ReceiveMetodHost.GetArgCount();
      metodNumber = _ReceiveMetodHost.MetodNumber;

      Object[] argValues = new Object[argCount];
      // A Byte counter is enough because argCount is itself a Byte, so it cannot overflow before
      // the loop ends.
      for (Byte i = 0; i < argCount; i++)
        {
        MetodTypes type = _ReceiveMetodHost.GetArgType(i);

        switch (type)
          {
          case MetodTypes.Bool:
          bool boolVal = false;
          // If decoding fails the slot stays null, so callers must expect null entries in the
          // result.
          if (_ReceiveMetodHost.GetArgumentBool(i, ref boolVal))
            argValues[i] = boolVal;
          break;

          case MetodTypes.Byte:
          byte byteVal = 0;
          if (_ReceiveMetodHost.GetArgumentByte(i, ref byteVal))
            argValues[i] = byteVal;
          break;

          case MetodTypes.Short:
          short shortVal = 0;
          if (_ReceiveMetodHost.GetArgumentShort(i, ref shortVal))
            argValues[i] = shortVal;
          break;

          case MetodTypes.Ushort:
          ushort ushortVal = 0;
          if (_ReceiveMetodHost.GetArgumentUshort(i, ref ushortVal))
            argValues[i] = ushortVal;
          break;

          case MetodTypes.Int:
          int intVal = 0;
          if (_ReceiveMetodHost.GetArgumentInt(i, ref intVal))
            argValues[i] = intVal;
          break;

          case MetodTypes.Uint:
          uint uintVal = 0;
          if (_ReceiveMetodHost.GetArgumentUint(i, ref uintVal))
            argValues[i] = uintVal;
          break;

          // Undefined or unknown types throw, leaving the remaining arguments of this frame
          // unread.
          default:
          throw new NotImplementedException();
          }
        }
      return argValues;
      }
    }
  }
