/*
 * Holds one server lookup result: addresses, UNC path, name, server type and platform, comment,
 * version and query level, stamped with the local creation time. Fields that a lookup may not
 * return are nullable, so an unknown value stays null rather than reading as zero. ToString
 * renders all of them into multi-line, tab-indented text for output.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.NetBios
{
    [DataContract]
    public sealed class NetServerInfoResult
    {

        /// <summary>
        /// Stamps local time at creation. DataContractSerializer skips constructors, so a received
        /// instance keeps the sender's stamp.
        /// </summary>
        public NetServerInfoResult()
        {
            TimeStamp = DateTime.Now;
        }

        IPAddress[] _IPs;
        [DataMember(Order = 1)]
        public IPAddress[] IPs
        {
            get { return _IPs; }
            set { _IPs = value; }
        }


        private string _unc;
        [DataMember(Order = 2)]
        public string UNC
        {
            get { return _unc; }
            set { _unc = value; }
        }


        private string _name;
        [DataMember(Order = 3)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        /// <summary>
        /// Left null when not filled in, which keeps "unknown" apart from every enum value.
        /// </summary>
        private NetServerInfoType? _type;
        [DataMember(Order = 4)]
        public NetServerInfoType? Type
        {
            get { return _type; }
            set { _type = value; }
        }


        private PlatformID? _platform;
        [DataMember(Order = 5)]
        public PlatformID? PlatformID
        {
            get { return _platform; }
            set { _platform = value; }
        }

        string _comment;
        [DataMember(Order = 6)]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }


        /// <summary>
        /// Major and minor versions are separate nullable ints; ToString joins them with a dot, so
        /// two nulls print as just ".".
        /// </summary>
        private int? _majVer;
        [DataMember(Order = 7)]
        public int? MajorVersion
        {
            get { return _majVer; }
            set { _majVer = value; }
        }


        private int? _minVer;
        [DataMember(Order = 8)]
        public int? MinorVersion
        {
            get { return _minVer; }
            set { _minVer = value; }
        }


        /// <summary>
        /// Not nullable, so an unset level reads as the enum's zero value.
        /// </summary>
        private NetServerInfoLevel _level;
        [DataMember(Order = 9)]
        public NetServerInfoLevel Level
        {
            get { return _level; }
            set { _level = value; }
        }


        private DateTime _timestamp;
        [DataMember(Order = 10)]
        public DateTime TimeStamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }


        /// <summary>
        /// A nullable member without a value prints as empty text, because Nullable.ToString
        /// returns an empty string in that case.
        /// </summary>
        public override string ToString()
        {
            StringBuilder szRet = new StringBuilder();
            szRet.Append("IP:");
            // The address list and its trailing newline and tab appear only when IPs is non-null;
            // an empty array still prints "IP:" followed by the line break.
            if (this.IPs != null)
            {
                foreach (IPAddress Single in this.IPs)
                {
                    szRet.Append(Single.ToString());
                    szRet.Append(" ");
                }
                szRet.Append(Environment.NewLine);
                szRet.Append("\t");
            }
            szRet.Append("UNC: ");
            szRet.Append(this.UNC);
            szRet.Append(" Level: ");
            szRet.Append(this.Level.ToString());
            szRet.Append("\t Name: ");
            szRet.Append(this.Name);
            szRet.Append(Environment.NewLine);
            szRet.Append("\t");
            szRet.Append("Type: ");
            szRet.Append(this.Type.ToString());
            szRet.Append(Environment.NewLine);
            szRet.Append("\t");
            szRet.Append("PlatformID: ");
            szRet.Append(this.PlatformID.ToString());
            szRet.Append("\t Comment: ");
            szRet.Append(this.Comment);
            szRet.Append("\t Version: ");
            szRet.Append(this.MajorVersion.ToString());
            szRet.Append(".");
            szRet.Append(this.MinorVersion.ToString());
            szRet.Append("\t TimeStamp: ");
            // Append(DateTime) formats the stamp with the current culture, so the text differs
            // between machines.
            szRet.Append(this.TimeStamp);
            return szRet.ToString();
        }
    
    }
}
