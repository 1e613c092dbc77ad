/*
 * Replaces the helper assembly Fendavel.MSystemHlp (stubs/): the adapter data and adapter changes
 * that the system network agent sends and the relay hands on unread.
 */
using System.Runtime.Serialization;

namespace Fendavel.MSystemHlp.SystemNetwork
{
    [DataContract]
    public sealed class AdapterInfo
    {
    }

    [DataContract]
    public sealed class AdapterInfoChanges
    {
    }
}
