/*
 * The kind of router found, and the TR-064 states of its WAN connection.
 */
namespace Fendavel.MInfraIS2.Info
{
    public enum InfoRouterType
    {
        Unknown,
        TR064,
        UPnP
    }

    public enum RTR_CONNECTION_STATUS
    {
        Unconfigured,
        Connecting,
        Authenticating,
        Connected,
        PendingDisconnect,
        Disconnecting,
        Disconnected
    }
}
