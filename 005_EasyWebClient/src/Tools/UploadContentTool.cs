using System.IO;
using Centaur.Client;
using Centaur.Data;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Tools
{
    /// <summary>
    /// Sends the content of a large data file to the server ahead of the upload of an EasyWeb object,
    /// in fragments, so that no single request carries the whole file. The server keeps the fragments
    /// of the object ("ew_objects:preupload_fragment") until the following "ew_objects:upload" takes
    /// them for the data file of the same name that comes without data; "ew_objects:preupload_fragment_clear"
    /// drops them.
    /// </summary>
    public static class UploadContentTool
    {
        /// <summary>
        /// Size of one fragment.
        /// </summary>
        private const int cFragmentSize = 1024 * 1024;

        /// <summary>
        /// Sends the data file's content (its bytes, or the file it points to) in fragments, in order.
        /// </summary>
        public static void PreuploadEwObjectData(string aEwObjectIdentifier, NamedDataFile aDataFile)
        {
            using (Stream stream = aDataFile.CreateDataStream())
            {
                var buffer = new byte[cFragmentSize];
                long offset = 0;
                int fragmentIndex = 0;
                do
                {
                    int read = ReadFragment(stream, buffer);
                    var fragment = new byte[read];
                    System.Array.Copy(buffer, fragment, read);

                    var req = new Params();
                    req["ObjectIdentifier"] = aEwObjectIdentifier;
                    req["DataName"] = aDataFile.DataName;
                    req["FragmentIndex"] = fragmentIndex;
                    req["FragmentOffset"] = offset;
                    req["FragmentData"] = fragment;
                    req["IsLast"] = read < cFragmentSize || stream.Position >= stream.Length;
                    ModuleIndex.GetModuleEasyWeb().ExecuteParams("ew_objects:preupload_fragment", req);

                    offset += read;
                    fragmentIndex++;
                } while (stream.Position < stream.Length);
            }
        }

        /// <summary>
        /// Fills the buffer as far as the stream allows; returns the bytes read.
        /// </summary>
        private static int ReadFragment(Stream aStream, byte[] aBuffer)
        {
            int total = 0;
            int read;
            while (total < aBuffer.Length && (read = aStream.Read(aBuffer, total, aBuffer.Length - total)) > 0)
                total += read;
            return total;
        }
    }
}
