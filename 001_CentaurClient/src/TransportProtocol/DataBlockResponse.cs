/*
 * Holds a received data block in memory. Assigning Data loads the bytes and rewinds, so Reader
 * then parses from the beginning.
 */
namespace Centaur.Client.TransportProtocol
{
 using System.IO;
 using JetBrains.Annotations;
 using Zenrilin.Data.Transport;

 public class DataBlockResponse
 {
  [NotNull]
  private readonly MemoryStream _MemoryStream;

  public DataBlockResponse()
  {
   _MemoryStream = new MemoryStream();
   Reader = new TransportReader(_MemoryStream);
  }

  [NotNull]
  public byte[] Data
  {
   get
   {
    // The getter returns a copy of the full buffer and restores the read position, so inspecting
    // Data in the middle of parsing does not move Reader.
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
  public ITransportReader Reader { get; }

  public void Clear()
  {
   _MemoryStream.SetLength(0);
  }
 }
}
