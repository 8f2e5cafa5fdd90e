using JetBrains.Annotations;
using Zenrilin.Data.Transport;

namespace Centaur.Rpc {
	/// <summary>
	/// Response data from GetServerInfo method of server interface.
	/// </summary>
	public class ResponseServerInfo : ITransportSerializable {
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public ResponseServerInfo() {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">Server name</param>
		/// <param name="company">Client company</param>
		/// <param name="version">Server version</param>
		/// <param name="params">Additional information (key/value pairs) from server</param>
		public ResponseServerInfo(string name, string company, string version, InfoParam[] @params = null) {
			// Params defaults to null, which the nullable array writer handles. Name, Company and
			// Version go through the non-nullable WriteString.
			Name = name;
			Company = company;
			Version = version;
			Params = @params;
		}

		/// <summary>
		/// Server name.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Client company.
		/// </summary>
		public string Company { get; private set; }

		/// <summary>
		/// Server version.
		/// </summary>
		public string Version { get; private set; }

		/// <summary>
		/// Additional information (key/value pairs) from server.
		/// </summary>
		public InfoParam[] Params { get; private set; }

		/// <inheritdoc />
		public void Deserialize(ITransportReader reader) {
			// Order must mirror Serialize: three plain strings, then the nullable InfoParam array.
			Name = reader.ReadString();
			Company = reader.ReadString();
			Version = reader.ReadString();
			Params = reader.ReadSerializableArrayNullable<InfoParam>();
		}

		/// <inheritdoc />
		public void Serialize(ITransportWriter writer) {
			writer.WriteString(Name);
			writer.WriteString(Company);
			writer.WriteString(Version);
			writer.WriteSerializableArrayNullable(Params);
		}
	}
}
