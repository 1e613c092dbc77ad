/*
 * Describes which addresses an ARP scan should cover on one network adapter, and holds one row
 * read from the system ARP table. The abstract base keeps the adapter address, the subnet mask and
 * the blocked addresses, and the range subclass adds a lowest and a highest address. ArpTableRow
 * turns raw table values (index, MAC bytes, 32-bit address, entry type and address length) into
 * typed data for the client.
 */
using System;
using System.Runtime.Serialization;
using System.Net;

namespace Fendavel.MInfraIS2.Arp
{
    [DataContract]
    public abstract class SingleAdapterIPOptions
    {
        [DataMember(Order = 1)]
        public IPAddress AdapterIp
        {
            get;
            set;
        }
        [DataMember(Order = 2)]
        public IPAddress Subnetmask
        {
            get;
            set;
        }
        [DataMember(Order = 3)]
        public IPAddress[] BlockedIPs
        {
            get;
            set;
        }

        public override string ToString()
        {
            return "'" + AdapterIp + "' subnetmask='" + Subnetmask + "'";
        }
    }

    [DataContract]
    sealed public class SingleAdapterIPOptionsRange : SingleAdapterIPOptions
    {
        /// <summary>
        /// Order restarts at 1 here because the data contract serializer writes the base-class
        /// members first and then these.
        /// </summary>
        [DataMember(Order=1)]
        public IPAddress MaxIp
        {
            get;
            set;
        }
        [DataMember(Order=2)]
        public IPAddress MinIp
        {
            get;
            set;
        }

        public SingleAdapterIPOptionsRange(IPAddress adpIp, IPAddress subMask, IPAddress rangeMin, IPAddress rangeMax)
        {
            MaxIp = rangeMax;
            MinIp = rangeMin;
            AdapterIp = adpIp;
            Subnetmask = subMask;
        }

        public override string ToString()
        {
            return base.ToString() + " min='" + MinIp + "' max='" + MaxIp + "'";
        }
    }

    [DataContract]
    sealed public class ArpTableRow
    {
        [DataMember(Order = 1)]
        public MSystemHlp.Container.MACAddress physicalAddress
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public IPAddress ipAddress
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public ArpEntryType arpEntryType
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public int physicalAddressLength
        {
            get;
            set;
        }

        /// <summary>
        /// This index carries no DataMember, so it is kept only in the local object and never sent
        /// across the channel.
        /// </summary>
        public int dwIndexArpTable;
        public ArpTableRow(int dwIndex, byte[] mac, int ip, int type, int physAddrLen)
        {
            dwIndexArpTable = dwIndex;

            // A 6-byte hardware address delivered in an 8-byte buffer is cut to its first six
            // bytes. Any other combination passes the buffer through unchanged.
            if (physAddrLen == 6 && mac.Length == 8)
            {
                byte[] newMac = new byte[physAddrLen];
                for (int y = 0; y < physAddrLen; y++)
                {
                    newMac[y] = mac[y];
                }
                physicalAddress = new MSystemHlp.Container.MACAddress(newMac);
            }
            else
            {
                physicalAddress = new MSystemHlp.Container.MACAddress(mac);
            }
            
            
            ipAddress = new IPAddress(Convert.ToInt64((uint)ip));
            arpEntryType = (ArpEntryType)type;
            physicalAddressLength = physAddrLen;
        }

        public override string ToString()
        {
            return "IPAddress='" + ipAddress.ToString() +
                   "' | MAC='" + physicalAddress.ToString() +
                   "' | TYPE='" + arpEntryType.ToString() +
                   "' | PAL='" + physicalAddressLength.ToString() + "'";
        }
    }
}
