/*
 * Scan options for one adapter, given as an explicit list of addresses instead of a range. The
 * list reference is stored exactly as passed.
 */
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
namespace Fendavel.MInfraIS2.Arp
{
    [DataContract]
    sealed public class SingleAdapterIPOptionsIPList : SingleAdapterIPOptions
    {
        [DataMember(Order = 1)]
        public List<IPAddress> AlgoInfoListIps
        {
            get;
            set;
        }

        public SingleAdapterIPOptionsIPList(IPAddress adpIp, IPAddress subMask, List<IPAddress> ips)
        {
            AdapterIp = adpIp;
            Subnetmask = subMask;
            AlgoInfoListIps = ips;
        }

        public override string ToString()
        {
            string tmp = base.ToString();
            // A null list omits the count, so the output is just the base adapter and mask text. A
            // list of three adds " IP-List Count='3'".
            if (AlgoInfoListIps != null)
            {
                tmp += " IP-List Count='" + AlgoInfoListIps.Count + "'";
            }
            return tmp;
        }
    }
}
