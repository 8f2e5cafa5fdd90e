/*
 * Mirrors the service contract's four operations without WCF attributes and adds nullability
 * annotations: only the params array may be null, and its items may not.
 */
using JetBrains.Annotations;

namespace Centaur.Rpc
{
    public interface ICentaurApplicationInterface
    {
        [NotNull]
        ResponseLogin CentaurLogin([NotNull] string userName, [NotNull] string password, [CanBeNull, ItemNotNull] InfoParam[] @params);
        void CentaurLogout([NotNull] string sessionId);
        [NotNull]
        ResponseData CentaurRequest([NotNull] string sessionId, [NotNull] string action, [NotNull] byte[] data, bool compressed);
        [NotNull]
        ResponseServerInfo GetServerInfo();
    }
}
