/*
 * Returns the entries an ARP scan found, plus a flag that tells a complete scan from a partial
 * one. The constructor keeps the caller's array rather than a copy.
 */
using System;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.Arp
{
    [DataContract]
    public sealed class ArpScanResult
    {
        [DataMember(Order = 1)]
        public IPMACEntry[] Result
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public Boolean IsResultComplete
        {
            get;
            set;
        }

        public ArpScanResult(IPMACEntry[] res, Boolean complete)
        {
            Result = res;
            IsResultComplete = complete;
        }
    }
}
