/*
 * Buffers an outgoing data block in memory. Callers write through Writer and take the bytes
 * through Data.
 */
namespace Centaur.Client.TransportProtocol
{
 using System.IO;
 using JetBrains.Annotations;
 using Zenrilin.Data.Transport;

 public class DataBlockRequest
 {
  [NotNull]
  private readonly MemoryStream _MemoryStream;

  public DataBlockRequest()
  {
   _MemoryStream = new MemoryStream();
   Writer = new TransportWriter(_MemoryStream);
  }

  [NotNull]
  public byte[] Data
  {
   get
   {
    // The getter copies the whole buffer and then restores the position, so reading Data between
    // writes does not disturb the writer. The setter replaces the content and rewinds to the
    // start.
    var pos = (int) _MemoryStream.Position;
    var bytes = new byte[_MemoryStream.Length];
    _MemoryStream.Position = 0;
    _MemoryStream.Read(bytes, 0, (int) _MemoryStream.Length);
    _MemoryStream.Position = pos;
    return bytes;
   }
   set
   {
    _MemoryStream.SetLength(0);
    _MemoryStream.Write(value, 0, value.Length);
    _MemoryStream.Position = 0;
   }
  }

  [NotNull]
  public ITransportWriter Writer { get; }

  public void Clear()
  {
   _MemoryStream.SetLength(0);
  }
 }
}
