/*
 * Data contract with the full result of detecting a router: TR-064 support, WAN link state, bit
 * rates, firmware, WAN address, uptimes, connection status, error text, byte counters and access
 * mode. The public fields are serialized in the listed Order. New members therefore belong at the
 * end with the next number, so the element sequence stays the same for both ends.
 */
using System;
using System.Runtime.Serialization;
using Fendavel.MInfraIS2.Info;

namespace Fendavel.MInfraIS2.Rtr
{
    [DataContract]
    sealed public class InfoRouterDetection
    {
        [DataMember(Order = 1)]
        public Boolean m_bIsTR064;
        [DataMember(Order = 2)]
        public Boolean m_bIsWANConnected;
        [DataMember(Order = 3)]
        public Boolean m_bLastDetectSuccessful;
        [DataMember(Order = 4)]
        public Boolean m_bWanIPDetectable;
        [DataMember(Order = 5)]
        public InfoRouterType m_eRouterType;
        [DataMember(Order = 6)]
        public Int32 m_lDownstreamBitRate;
        [DataMember(Order = 7)]
        public Int32 m_lUpstreamBitRate;
        [DataMember(Order = 8)]
        public String m_strFirmware;
        [DataMember(Order = 9)]
        public String m_strWANIpAddr;
        /// <summary>
        /// Uptime is Int64 here, while InfoRouterStatus stores m_UpTime as Int32.
        /// </summary>
        [DataMember(Order = 10)]
        public Int64 m_UpTime;
        [DataMember(Order = 11)]
        public String m_strLastConnectionError;
        [DataMember(Order = 12)]
        public Int64 m_WANUpTime;
        [DataMember(Order = 13)]
        public RTR_CONNECTION_STATUS m_Connection_Status;
        [DataMember(Order = 14)]
        public String m_strLastAthErrorInfo;
        [DataMember(Order = 15)]
        public UInt32 m_uiNewTotalBytesSent;
        [DataMember(Order = 16)]
        public UInt32 m_uiNewTotalBytesReceived;
        [DataMember(Order = 17)]
        public String m_strWANAccessMode;
        public InfoRouterDetection()
        { }
    }
}
