/*
 * The agent's run states, the kinds of agent, and the adapter action parameters that
 * AdapterActionModeParamsEx wraps.
 */
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2
{
    public enum AgentState
    {
        Stopped,
        Starting,
        Running,
        Stopping
    }

    public enum AgentType
    {
        Arp,
        HomePlug,
        Http,
        NetBios,
        Rtr,
        Ras,
        UPnP,
        SystemNetwork
    }

    [DataContract]
    sealed public class AdapterActionModeParams
    {
    }
}
