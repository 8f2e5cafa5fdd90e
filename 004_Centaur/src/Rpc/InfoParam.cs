using JetBrains.Annotations;
using Zenrilin.Data.Transport;

namespace Centaur.Rpc {
	/// <summary>
	/// Represents additional information returned from server (skin name, session id ect.).
	/// To set variables on client use SetParam method.
	/// </summary>
	public class InfoParam : ITransportSerializable {
		/// <summary>
		/// Constructor
		/// </summary>
		[UsedImplicitly]
		public InfoParam() {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">Parameter name</param>
		/// <param name="value">Parameter value</param>
		public InfoParam([NotNull] string name, [CanBeNull] string value) {
			// Name is written with the non-nullable WriteString, while Value uses the nullable
			// writer.
			Name = name;
			Value = value;
		}

		/// <summary>
		/// Parameter name.
		/// </summary>
		[NotNull]
		public string Name { get; private set; }

		/// <summary>
		/// Parameter value.
		/// </summary>
		[CanBeNull]
		public string Value { get; private set; }

		/// <inheritdoc />
		public void Deserialize(ITransportReader reader) {
			// Read order and nullability must mirror Serialize: name first, then the nullable
			// value. Changing only one side breaks the wire format.
			Name = reader.ReadString();
			Value = reader.ReadStringNullable();
		}

		/// <inheritdoc />
		public void Serialize(ITransportWriter writer) {
			writer.WriteString(Name);
			writer.WriteStringNullable(Value);
		}
	}
}
