using System;

namespace MelviDor.ProtocolEngine
  {
  /// <summary>
  /// Builds the payload of one metod call: metod number, argument count, then for each argument
  /// its MetodTypes code followed by its value, little-endian
  /// </summary>
  public class SendMetodHost
    {
    private Byte[] _Buffer = new Byte[255];
    private Byte _Length;

    /// <summary>
    /// Starts a new payload for the given metod with no arguments
    /// </summary>
    public void InitNewMetod (Byte metod)
      {
      _Buffer[0] = metod;
      _Buffer[1] = 0;
      _Length = 2;
      }

    public void AddArgumentBool (Boolean value)
      {
      _AddArgument(MetodTypes.Bool, value ? 1u : 0u);
      }

    public void AddArgumentByte (Byte value)
      {
      _AddArgument(MetodTypes.Byte, value);
      }

    public void AddArgumentShort (Int16 value)
      {
      _AddArgument(MetodTypes.Short, (UInt16)value);
      }

    public void AddArgumentUshort (UInt16 value)
      {
      _AddArgument(MetodTypes.Ushort, value);
      }

    public void AddArgumentInt (Int32 value)
      {
      _AddArgument(MetodTypes.Int, (UInt32)value);
      }

    public void AddArgumentUint (UInt32 value)
      {
      _AddArgument(MetodTypes.Uint, value);
      }

    /// <summary>
    /// Hands out a copy of the payload built so far
    /// </summary>
    public void GetBufferForTransfer (ref Byte[] data, ref Byte len)
      {
      data = new Byte[_Length];
      Array.Copy(_Buffer, data, _Length);
      len = _Length;
      }

    private void _AddArgument (MetodTypes type, UInt32 value)
      {
      _Buffer[_Length++] = (Byte)type;
      for (Int32 i = 0; i < ReceiveMetodHost.SizeOf(type); i++)
        _Buffer[_Length++] = (Byte)(value >> (8 * i));
      _Buffer[1]++;
      }
    }
  }
