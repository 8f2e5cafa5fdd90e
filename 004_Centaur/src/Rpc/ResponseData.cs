using JetBrains.Annotations;
using Zenrilin.Data.Transport;

namespace Centaur.Rpc {
	/// <summary>
	/// Represents return values from server.
	/// </summary>
	public class ResponseData : ITransportSerializable {
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public ResponseData() {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="retCode">Return code</param>
		/// <param name="message">Response message</param>
		public ResponseData(int retCode, string message) {
			// With this constructor, Data stays null and Compressed stays false; the nullable
			// writer carries the null.
			RetCode = retCode;
			Message = message;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="retCode">Return code</param>
		/// <param name="message">Response message</param>
		/// <param name="data">Data</param>
		/// <param name="compressed">Indicates whether data are compressed</param>
		public ResponseData(int retCode, string message, byte[] data, bool compressed) : this(retCode, message) {
			// The array is stored by reference, so later changes to the caller's buffer show up
			// here.
			Data = data;
			Compressed = compressed;
		}

		/// <summary>
		/// Return code.
		/// </summary>
		public int RetCode { get; private set; }

		/// <summary>
		/// Response message.
		/// </summary>
		public string Message { get; private set; }

		/// <summary>
		/// Data.
		/// </summary>
		[CanBeNull]
		public byte[] Data { get; private set; }

		/// <summary>
		/// Indicates whether data are compressed.
		/// </summary>
		public bool Compressed { get; private set; }

		/// <inheritdoc />
		public void Deserialize(ITransportReader reader) {
			// Must match Serialize field by field: code, nullable message, nullable data, then the
			// flag. Reordering only one side misreads every later field.
			RetCode = reader.ReadInt32();
			Message = reader.ReadStringNullable();
			Data = reader.ReadByteArrayNullable();
			Compressed = reader.ReadBoolean();
		}

		/// <inheritdoc />
		public void Serialize(ITransportWriter writer) {
			writer.WriteInt32(RetCode);
			writer.WriteStringNullable(Message);
			writer.WriteByteArrayNullable(Data);
			writer.WriteBoolean(Compressed);
		}
	}
}
