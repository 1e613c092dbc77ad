/*
 * The dial-up entries, dial-up connection state and UPnP devices that the RAS and UPnP agents send
 * through their callbacks.
 */
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.Info
{
    [DataContract]
    public sealed class CMIOB_RASEntry
    {
    }

    [DataContract]
    public sealed class CMIOB_Connection
    {
    }

    [DataContract]
    public sealed class CMIOB_UPnPDevice
    {
    }
}
