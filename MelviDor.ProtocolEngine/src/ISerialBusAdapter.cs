/*
 * Abstracts the byte-level serial bus that SerialBusProcessor writes frames to, reads answers from
 * and listens on.
 */
using System.IO.Ports;

namespace MelviDor.ProtocolEngine
  {
  /// <summary>
  /// Bus interface adapter
  /// </summary>
  public interface ISerialBusAdapter
    {
    event SerialDataReceivedEventHandler DataReceived;
    /// <summary>
    /// WaitAnswer treats any exception thrown here as a failed answer and returns null.
    /// </summary>
    int ReadByte ();
    void Write (byte[] buffer, int offset, int count);
    void DiscardInBuffer();
    }
  }
