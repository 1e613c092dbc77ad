/*
 * Pairs an IP-to-MAC entry with the device ID of the adapter it was found on.
 */
using System.Runtime.Serialization;



namespace Fendavel.MInfraIS2
{
    [DataContract]
    sealed public class IPMacResult
    {
        
        [DataMember(Order = 1)]
        public Arp.IPMACEntry IPMac;
        [DataMember(Order = 2)]
        public string AdapterDeviceID;


    }
}
