/*
 * Routing context parameter kinds: Values, String or Int; Values is zero.
 */
namespace EasyWeb.Client.Forms.EwRouting
{
    public enum EwRoutingContextParamType
    {
        Values,
        String,
        Int,
    }
}
