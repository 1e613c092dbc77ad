/*
 * Carries the shares found on one target, identified by IP and UNC, together with the enumeration
 * level and a local creation timestamp. ToString lists one share per tab-indented line.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.NetBios
{
    [DataContract]
    public sealed class NetShareEnumResult
    {


        /// <summary>
        /// infos is stored as passed, not copied, so later changes to that array show up in this
        /// result.
        /// </summary>
        public NetShareEnumResult(ShareInfo[] infos, IPAddress Target, string TargetUnc, NetShareEnumLevel level)
        {
            this.shareInfos = infos;
            IP = Target;
            UNC = TargetUnc;
            TimeStamp = DateTime.Now;
            Level = level;
         }

        
          [DataMember(Order = 1)]
        public ShareInfo[] shareInfos;

        [DataMember(Order = 2)]
        public IPAddress IP;

        private string _unc;
        [DataMember(Order = 3)]
        public string UNC
        {
            get { return _unc; }
            set { _unc = value; }
        }

        private DateTime _timeStamp;
        [DataMember(Order = 4)]
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        [DataMember(Order = 5)]
        public NetShareEnumLevel Level;

        /// <summary>
        /// With no shares the output is "IP: x UNC: y" directly followed by "TimeStamp:"; with
        /// shares, each entry goes on its own line and a final newline precedes the stamp.
        /// </summary>
        public override string ToString()
        {
            StringBuilder szRet = new StringBuilder();
            szRet.Append("IP: ");
            szRet.Append(IP);
            szRet.Append(" UNC: ");
            szRet.Append(UNC);
            if (shareInfos != null)
            {
                foreach (ShareInfo Single in shareInfos)
                {
                    szRet.Append(Environment.NewLine);
                    szRet.Append("\t");
                    szRet.Append(Single.ToString());
                }
                szRet.Append(Environment.NewLine);

            }
            szRet.Append("TimeStamp: ");
            szRet.Append(this.TimeStamp);
            return szRet.ToString();
        }
       
    }
}
