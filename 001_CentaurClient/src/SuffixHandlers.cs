using JetBrains.Annotations;
using Zenrilin.Data.Transport;

namespace Centaur.Client
{
    /// <summary>
    /// Handler for method OnSerializeSuffix... implementing suffix for serialization.
    /// </summary>
    /// <param name="writer">Packet writer.</param>
    public delegate void OnSerializeSuffixHandler([NotNull] ITransportWriter writer);

    /// <summary>
    /// Handler for method OnDeserializeSuffix... implementing suffix for deserialization.
    /// </summary>
    /// <param name="reader">Naačítač dat.</param>
    public delegate void OnDeserializeSuffixHandler([NotNull] ITransportReader reader);
}
