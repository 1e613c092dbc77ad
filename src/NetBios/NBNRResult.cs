/*
 * Holds the name-table reply from one address: the name pairs, the target IP, a MAC address used
 * as the unit ID, and the local creation time. ToString numbers each pair from 1 on its own line,
 * or prints a no-response marker when there are none.
 */
using System;
using System.Net;
using System.Text;
using System.Runtime.Serialization;
using Fendavel.MSystemHlp.Container;

namespace Fendavel.MInfraIS2.NetBios
{
    [DataContract]
    public sealed class NBNRResult
    {

        /// <summary>
        /// Stores the references as given and stamps local time; received copies keep the sender's
        /// stamp because the serializer skips constructors.
        /// </summary>
        public NBNRResult(NBNRPair[] infos, IPAddress Target, MACAddress MACAddressNBUnitID)
        {
            this.Pairs = infos;
            IP = Target;
            TimeStamp = DateTime.Now;
            this.MACAddressNBUnitID = MACAddressNBUnitID;
        }


        private NBNRPair[] _pairs;
        [DataMember(Order = 1)]
        public NBNRPair[] Pairs
        {
            get { return _pairs; }
            set { _pairs = value; }
        }


        private IPAddress _IP;
        [DataMember(Order = 2)]
        public IPAddress IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        private DateTime _timeStamp;
        [DataMember(Order = 3)]
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }


        private MACAddress _macnbunitid;
        [DataMember(Order = 4)]
        public MACAddress MACAddressNBUnitID
        {
            get { return _macnbunitid; }
            set { _macnbunitid = value; }
        }


        public override string ToString()
        {
            StringBuilder szRet = new StringBuilder();
            szRet.Append("IP: ");
            szRet.Append(this.IP);
            // A null or an empty Pairs array both count as no response; e.g. an empty reply prints
            // "IP: x", then "ERR=No Response" joined directly to the "TimeStampp:" text.
            if (this.Pairs != null && Pairs.Length > 0)
            {
                // The counter starts at 0 and is incremented before printing, so the first pair
                // shows as "Count: 1".
                int i = 0;
                foreach (NBNRPair Single in this.Pairs)
                {
                    i++;

                    szRet.Append(Environment.NewLine);
                    szRet.Append(String.Format("Count: {0} \t", i.ToString()));
                    szRet.Append(Single.ToString());
                }
                szRet.Append(Environment.NewLine);
                szRet.Append("\t");
            }
            else
            {
                szRet.Append("ERR=No Response");
            }
            szRet.Append("TimeStampp: ");
            szRet.Append(this.TimeStamp);
            return szRet.ToString();
        }
    }
}
