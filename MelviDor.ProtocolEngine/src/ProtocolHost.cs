using System;

namespace MelviDor.ProtocolEngine
  {
  /// <summary>
  /// Frames payloads for one bus address and finds them again in a byte stream. A frame is 0xA5,
  /// the address, the payload length N (1..255), the N payload bytes and a checksum: the low byte
  /// of the sum of address, N and the payload bytes
  /// </summary>
  public class ProtocolHost
    {
    private const Byte FrameStart = 0xA5;

    private enum ReceiveStates
      {
      WaitStart,
      Address,
      Length,
      Payload,
      Checksum
      }

    private Byte _Address;

    private Byte[] _SendFrame = new Byte[0];
    private Int32 _SendPosition;

    private ReceiveStates _ReceiveState;
    private Byte _ReceiveAddress;
    private Byte[] _ReceivePayload;
    private Int32 _ReceivePosition;
    private Byte _ReceiveSum;

    public ProtocolHost (Byte address)
      {
      _Address = address;
      }

    /// <summary>
    /// Frames the payload; SendData then hands it out byte by byte
    /// </summary>
    public void InitSendData (Byte[] data, Byte len)
      {
      _SendFrame = new Byte[len + 4];
      _SendFrame[0] = FrameStart;
      _SendFrame[1] = _Address;
      _SendFrame[2] = len;
      Byte sum = (Byte)(_Address + len);
      for (Int32 i = 0; i < len; i++)
        {
        _SendFrame[3 + i] = data[i];
        sum += data[i];
        }
      _SendFrame[len + 3] = sum;
      _SendPosition = 0;
      }

    /// <summary>
    /// Gives the next byte of the frame; false once the whole frame has been handed out
    /// </summary>
    public Boolean SendData (out Byte b)
      {
      if (_SendPosition >= _SendFrame.Length)
        {
        b = 0;
        return false;
        }
      b = _SendFrame[_SendPosition++];
      return true;
      }

    /// <summary>
    /// Takes one received byte; returns the payload once a whole valid frame for this address has
    /// arrived, and null before that
    /// </summary>
    public Byte[] ReceiveData (Byte b, ref Byte length)
      {
      switch (_ReceiveState)
        {
        case ReceiveStates.WaitStart:
        if (b == FrameStart)
          _ReceiveState = ReceiveStates.Address;
        break;

        case ReceiveStates.Address:
        _ReceiveAddress = b;
        _ReceiveSum = b;
        _ReceiveState = ReceiveStates.Length;
        break;

        case ReceiveStates.Length:
        if (b == 0)
          {
          _ReceiveState = ReceiveStates.WaitStart;
          break;
          }
        _ReceivePayload = new Byte[b];
        _ReceivePosition = 0;
        _ReceiveSum += b;
        _ReceiveState = ReceiveStates.Payload;
        break;

        case ReceiveStates.Payload:
        _ReceivePayload[_ReceivePosition++] = b;
        _ReceiveSum += b;
        if (_ReceivePosition == _ReceivePayload.Length)
          _ReceiveState = ReceiveStates.Checksum;
        break;

        case ReceiveStates.Checksum:
        _ReceiveState = ReceiveStates.WaitStart;
        if (b == _ReceiveSum && _ReceiveAddress == _Address)
          {
          length = (Byte)_ReceivePayload.Length;
          return _ReceivePayload;
          }
        break;
        }
      return null;
      }
    }
  }
