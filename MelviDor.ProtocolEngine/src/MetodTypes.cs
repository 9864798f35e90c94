using System;

namespace MelviDor.ProtocolEngine
  {
  /// <summary>
  /// Types of metods
  /// </summary>
  public enum MetodTypes
    {
    /// <summary>
    /// These values identify argument types in received frames; changing them breaks decoding of
    /// existing device replies.
    /// </summary>
    Undefined = 0,
    Bool = 1,
    Byte = 2,
    Short = 3,
    Ushort = 4,
    Int = 5,
    Uint = 6,
    }
  }
