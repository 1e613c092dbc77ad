/*
 * Represents one ARP result: an IP address paired with a MAC address, whether the host answered, a
 * round-trip time and the local time the entry was created. It is a WCF data contract whose
 * members serialize in a fixed order, and ToString renders one line with IP, MAC, RTT and the time
 * of day.
 */
using System;      
using System.Linq;
using System.Runtime.Serialization;
using System.Net;
using Fendavel.MSystemHlp.Container;

namespace Fendavel.MInfraIS2.Arp
{
    [DataContract]
    public sealed class IPMACEntry
    {
        private IPAddress ip;
        private MACAddress mac;
        private bool isActive;
        private DateTime timeStamp;
        private long rtt;
        public IPMACEntry(IPAddress ipAdr, MACAddress macAdr, bool isActive, long rtt)
        {
            this.Ip = ipAdr;
            this.Mac = macAdr;
            this.IsActive = isActive;
            // RTT is stored exactly as passed, with no unit conversion or range check.
            this.RTT = rtt;
            // TimeStamp comes from DateTime.Now, in local time rather than UTC, so it marks when
            // this object was built; callers can still overwrite it through the setter.
            this.TimeStamp = DateTime.Now;
        }
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public IPAddress Ip
        {
            get
            {
                return this.ip;
            }
            set
            {
                this.ip = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 2)]
        public MACAddress Mac
        {
            get
            {
                return this.mac;
            }
            set
            {
                this.mac = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 3)]
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 4)]
        public DateTime TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 5)]
        public long RTT
        {
            get
            {
                return this.rtt;
            }
            set
            {
                this.rtt = value;
            }
        }
        public override string ToString()
        {
            // The object overload of string.Concat turns a null Ip or Mac into nothing instead of
            // throwing, and ToLongTimeString formats the time with the current culture.
            return string.Concat(new object[]
            {
                "",
                this.Ip,
                "",
                this.Mac,
                "",
                this.RTT,
                "",
                this.TimeStamp.ToLongTimeString()
            });
        }
    }
}
