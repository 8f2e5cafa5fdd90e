// Stand-in for the Centaur application server: one CentaurRequest as a handler sees it.
using System.IO;
using System.Text;
using Centaur.TransportProtocol;
using Zenrilin.Data.Transport;

namespace CentaurServer
{
    /// <summary>
    /// The request payload (already inflated) behind Reader, the reply built through Writer, both
    /// in the project's Transport format.
    /// </summary>
    public class RequestContext
    {
        private readonly MemoryStream _Output = new MemoryStream();

        public RequestContext(SessionInfo session, DataStore store, byte[] data)
        {
            Session = session;
            Store = store;
            Reader = new TransportReader(new MemoryStream(data), Encoding.UTF8);
            Writer = new TransportWriter(_Output, Encoding.UTF8);
        }

        public SessionInfo Session { get; private set; }

        public DataStore Store { get; private set; }

        public TransportReader Reader { get; private set; }

        public TransportWriter Writer { get; private set; }

        /// <summary>Reads the Lines + Params block that CentaurParamsService sends.</summary>
        public BlockParamsObjects ReadBlock()
        {
            var block = new BlockParamsObjects();
            block.Deserialize(Reader);
            return block;
        }

        public void WriteBlock(BlockParamsObjects block)
        {
            block.Serialize(Writer);
        }

        public PermsChecker Perms
        {
            get { return new PermsChecker(Store, Session.Uid); }
        }

        public byte[] GetOutput()
        {
            Writer.Flush();
            return _Output.ToArray();
        }
    }
}
