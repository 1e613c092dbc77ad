/*
 * What a powerline device reports of itself: its maker, its hardware and status, and the carriers
 * for its PHY rates and IP/MAC update that HomePlugDevice passes along.
 */
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.Info
{
    [DataContract]
    public sealed class PlcInfo
    {
        [DataMember(Order = 1)]
        public string mfg;
    }

    [DataContract]
    public sealed class PlcVersion
    {
        [DataMember(Order = 1)]
        public string hardware;
        [DataMember(Order = 2)]
        public int status;
    }

    [DataContract]
    public sealed class PlcPhyRateList
    {
    }

    [DataContract]
    public sealed class IPMacUpdateInfo
    {
    }
}
