/*
 * Implements IBlockFilter with SharpZipLib deflate streams. BlockEncode compresses a whole byte
 * array in memory, and BlockDecode inflates it back. Each returns a new array.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace Centaur.BlockFilters
{
    public class BlockFilterZip : IBlockFilter
    {
        public byte[] BlockEncode(byte[] aData)
        {
            using (var ms = new MemoryStream())
            {
                var dos = new DeflaterOutputStream(ms);
                dos.Write(aData, 0, aData.Length);
                // Finish writes the remaining compressed data and the stream trailer; without it
                // the buffer would hold an incomplete stream.
                dos.Finish();
                dos.Flush();
                // Rewinds so the whole compressed output can be copied into an array sized from
                // the stream length.
                ms.Seek(0, SeekOrigin.Begin);
                var destBytes = new byte[ms.Length];
                ms.Read(destBytes, 0, (int)ms.Length);

                return destBytes;
            }
        }

        public byte[] BlockDecode(byte[] aData)
        {
            using (var ms = new MemoryStream())
            {
                using (var msOut = new MemoryStream())
                {
                    ms.Write(aData, 0, aData.Length);
                    // The input is copied into a stream and rewound so the inflater reads it from
                    // the start.
                    ms.Seek(0, SeekOrigin.Begin);

                    var ios = new InflaterInputStream(ms);
                    const int bufSize = 4096;
                    var buf = new byte[bufSize];
                    int sz;
                    // Reads 4096-byte chunks until Read returns 0; the final zero-length write
                    // adds nothing.
                    do
                    {
                        sz = ios.Read(buf, 0, bufSize);
                        msOut.Write(buf, 0, sz);
                    } while (sz > 0);

                    var destBytes = new byte[msOut.Length];
                    msOut.Seek(0, SeekOrigin.Begin);
                    msOut.Read(destBytes, 0, (int)msOut.Length);

                    return destBytes;
                }

            }
        }
    }
}
