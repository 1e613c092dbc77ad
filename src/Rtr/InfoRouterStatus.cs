/*
 * Data contract with a router's current status, a recurring subset of what InfoRouterDetection
 * reports plus the physical link status. Its member order differs from InfoRouterDetection, so
 * values cannot be matched between the two types by Order number.
 */
using System;
using System.Runtime.Serialization;
using Fendavel.MInfraIS2.Info;

namespace Fendavel.MInfraIS2.Rtr
{
    [DataContract]
    sealed public class InfoRouterStatus
    {
        #region "Data Members"
        [DataMember(Order = 1)]
        public Boolean m_bIsWANConnected;
        [DataMember(Order = 2)]
        public Boolean m_bLastStatusSuccessful;
        [DataMember(Order = 3)]
        public Boolean m_bWanIPDetectable;
        [DataMember(Order = 4)]
        public Int32 m_lDownstreamBitRate;
        [DataMember(Order = 5)]
        public Int32 m_lUpstreamBitRate;
        [DataMember(Order = 6)]
        public String m_strWANIpAddr;
        /// <summary>
        /// This field is Int32, so assigning the Int64 uptime from InfoRouterDetection needs an
        /// explicit cast that can drop high bits.
        /// </summary>
        [DataMember(Order = 7)]
        public Int32 m_UpTime;
        [DataMember(Order = 8)]
        public String m_strLastConnectionError;
        [DataMember(Order = 9)]
        public Int64 m_WANUptime;
        [DataMember(Order = 10)]
        public RTR_CONNECTION_STATUS m_Connection_Status;
        [DataMember(Order = 11)]
        public String m_strLastAthErrorInfo;
        [DataMember(Order = 12)]
        public UInt32 m_uiNewTotalBytesSent;
        [DataMember(Order = 13)]
        public UInt32 m_uiNewTotalBytesReceived;
        /// <summary>
        /// The last two members are auto-properties rather than fields, and the data contract
        /// serializes them in the same way.
        /// </summary>
        [DataMember(Order = 14)]
        public String WANAccessMode
        {
            get;
            set;
        }
        [DataMember(Order = 15)]
        public String PhysicalLinkStatus
        {
            get;
            set;
        }
        #endregion
        public InfoRouterStatus()
        { }
    }
}
