/// <summary>
/// Static pass-throughs that return the PxUtils.Utils IsIP and IsMAC results unchanged.
/// </summary>
internal static class PxUtilsWrapper
{
    internal static bool IsIP(string ip)
    {
        return PxUtils.Utils.IsIP(ip);
    }

    internal static bool IsMAC(string mac)
    {
        return PxUtils.Utils.IsMAC(mac);
    }
}
