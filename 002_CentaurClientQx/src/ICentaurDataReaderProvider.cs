/*
 * Supplies transport readers packet by packet, first then next, with a close notification.
 */
using Zenrilin.Data.Transport;

namespace Centaur.Client.Qx
{
	public interface ICentaurDataReaderProvider
	{
		ITransportReader GetFirstDataPacket();
		void DataReaderClosed();
		bool IsPacketReader { get; }
		ITransportReader GetNextDataPacket();
	}
}
