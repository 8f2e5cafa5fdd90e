/*
 * Pairs a Strings list of lines with a Params collection and reads, writes or clears both
 * together.
 */
using System.Diagnostics.CodeAnalysis;
using Centaur.Data;
using Zenrilin.Data.Transport;

namespace Centaur.TransportProtocol {
	[SuppressMessage("ReSharper", "RedundantNameQualifier")]
	public class BlockParamsObjects {
		[JetBrains.Annotations.NotNull]
		private readonly Strings _Lines;
		[JetBrains.Annotations.NotNull]
		private readonly Params _Params;

		public BlockParamsObjects() {
			_Lines = new Strings();
			_Params = new Params();
		}

		[JetBrains.Annotations.NotNull]
		public Strings Lines {
			get => _Lines;
		}

		[JetBrains.Annotations.NotNull]
		public Params Params {
			get => _Params;

		}

		/// <summary>
		/// Lines are written before Params, and Deserialize reads them back in the same order;
		/// changing one order without the other breaks the stream.
		/// </summary>
		public void Serialize([JetBrains.Annotations.NotNull] ITransportWriter aWriter) {
			_Lines.Serialize(aWriter);
			_Params.Serialize(aWriter);
		}

		public void Deserialize([JetBrains.Annotations.NotNull] ITransportReader aReader) {
			_Lines.Deserialize(aReader);
			_Params.Deserialize(aReader);
		}

		public void Clear() {
			_Lines.Clear();
			_Params.Clear();
		}
	}
}
