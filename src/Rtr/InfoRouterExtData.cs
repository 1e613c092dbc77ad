/*
 * Data contract with extra router data: wireless beacon, BSSID, SSID and on/off state, VoIP and
 * non-VoIP entry lists, and the time the data was read. It also carries flags telling whether the
 * wireless query and the number query succeeded.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;

namespace Fendavel.MInfraIS2.Rtr
{
    [DataContract]
    sealed public class InfoRouterExtData
    {
        [DataMember(Order = 1)]
        public String WLANBeacon;
        [DataMember(Order = 2)]
        public String WLANBSSID;
        [DataMember(Order = 3)]
        public String WLANSSID;
        [DataMember(Order = 4)]
        public Boolean WLANEnabled;
        /// <summary>
        /// ArrayList elements are typed as object, so each one must be a type the contract
        /// serializer can handle for the message to go through.
        /// </summary>
        [DataMember(Order = 5)]
        public ArrayList NotVoIPEntries;
        [DataMember(Order = 6)]
        public ArrayList VoIPEntries;
        [DataMember(Order = 7)]
        public DateTime LastDataRead;
        [DataMember(Order = 8)]
        public Boolean validWLANGetInfo;
        [DataMember(Order = 9)]
        public Boolean validGetExistingNumbers;

        public InfoRouterExtData()
        { }
    }
}
