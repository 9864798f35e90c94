/*
 * Parses a payload laid out as metod number, argument count, then for each argument a MetodTypes
 * code byte followed by its little-endian value, the layout SendMetodHost writes. InitNewMetod
 * walks the payload once and records each argument's type and value offset. The getters then read
 * by index and succeed only when the requested type matches the recorded one and the value lies
 * wholly inside the payload. Call InitNewMetod before any getter; it keeps the caller's array
 * itself, not a copy.
 */
using System;

namespace MelviDor.ProtocolEngine
  {
  /// <summary>
  /// Reads the metod number and the typed arguments out of a received payload
  /// </summary>
  public class ReceiveMetodHost
    {
    private Byte[] _Data;
    private Byte _ArgCount;
    private MetodTypes[] _Types;
    /// <summary>
    /// Offset of each argument's value in _Data; -1 where the payload ends before it
    /// </summary>
    private Int32[] _Offsets;

    public Byte MetodNumber { get; private set; }

    /// <summary>
    /// Takes a payload and locates its arguments
    /// </summary>
    public void InitNewMetod (Byte[] data, Byte len)
      {
      _Data = data;
      // A payload of length 0 or 1 gives metod 0 and no arguments, so the arrays below are empty.
      MetodNumber = len > 0 ? data[0] : (Byte)0;
      _ArgCount = len > 1 ? data[1] : (Byte)0;
      _Types = new MetodTypes[_ArgCount];
      _Offsets = new Int32[_ArgCount];

      Int32 pos = 2;
      for (Int32 i = 0; i < _ArgCount; i++)
        {
        _Offsets[i] = -1;
        if (pos >= len)
          continue;
        _Types[i] = (MetodTypes)data[pos];
        Int32 size = SizeOf(_Types[i]);
        // An unknown type code or a value running past len ends parsing, because the next type
        // code can no longer be found. pos jumps to len, so every later argument keeps offset -1.
        // Example: len 5 with an Int type at pos 2 needs 2+1+4 = 7 > 5. Its type is still
        // recorded, so GetArgType reports it even though its value cannot be read.
        if (size == 0 || pos + 1 + size > len)
          {
          pos = len;
          continue;
          }
        _Offsets[i] = pos + 1;
        pos += 1 + size;
        }
      }

    public Byte GetArgCount ()
      {
      return _ArgCount;
      }

    public MetodTypes GetArgType (Byte i)
      {
      // A slot whose type byte lay beyond len keeps the array default, MetodTypes value 0.
      return i < _ArgCount ? _Types[i] : MetodTypes.Undefined;
      }

    public Boolean GetArgumentBool (Byte i, ref Boolean value)
      {
      UInt32 raw;
      if (!_TryRead(i, MetodTypes.Bool, out raw))
        return false;
      value = raw != 0;
      return true;
      }

    public Boolean GetArgumentByte (Byte i, ref Byte value)
      {
      UInt32 raw;
      if (!_TryRead(i, MetodTypes.Byte, out raw))
        return false;
      value = (Byte)raw;
      return true;
      }

    public Boolean GetArgumentShort (Byte i, ref Int16 value)
      {
      UInt32 raw;
      if (!_TryRead(i, MetodTypes.Short, out raw))
        return false;
      // Reinterprets the 16 bits as signed, so raw 0xFFFE gives -2.
      value = (Int16)raw;
      return true;
      }

    public Boolean GetArgumentUshort (Byte i, ref UInt16 value)
      {
      UInt32 raw;
      if (!_TryRead(i, MetodTypes.Ushort, out raw))
        return false;
      value = (UInt16)raw;
      return true;
      }

    public Boolean GetArgumentInt (Byte i, ref Int32 value)
      {
      UInt32 raw;
      if (!_TryRead(i, MetodTypes.Int, out raw))
        return false;
      value = (Int32)raw;
      return true;
      }

    public Boolean GetArgumentUint (Byte i, ref UInt32 value)
      {
      UInt32 raw;
      if (!_TryRead(i, MetodTypes.Uint, out raw))
        return false;
      value = raw;
      return true;
      }

    /// <summary>
    /// Size in bytes of a value of the given type on the wire; 0 for an unknown type
    /// </summary>
    internal static Int32 SizeOf (MetodTypes type)
      {
      switch (type)
        {
        case MetodTypes.Bool:
        case MetodTypes.Byte:
        return 1;
        case MetodTypes.Short:
        case MetodTypes.Ushort:
        return 2;
        case MetodTypes.Int:
        case MetodTypes.Uint:
        return 4;
        default:
        return 0;
        }
      }

    private Boolean _TryRead (Byte i, MetodTypes type, out UInt32 raw)
      {
      raw = 0;
      if (i >= _ArgCount || _Types[i] != type || _Offsets[i] < 0)
        return false;
      // Works from the highest byte down, shifting left each step, so bytes 0x34 0x12 of a Short
      // give 0x1234.
      for (Int32 b = SizeOf(type) - 1; b >= 0; b--)
        raw = (raw << 8) | _Data[_Offsets[i] + b];
      return true;
      }
    }
  }
