/*
 * Holds the outcome of one NetBIOS name request as a WCF data contract: a host name, its workgroup
 * or domain, a computer type and a MAC address, serialized in the fixed order 1 to 4. The
 * constructor routes every argument through the public setters, so anything later added to a
 * setter also runs at construction. ToString joins the four values into one display line.
 */
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Fendavel.MSystemHlp.Container;

namespace Fendavel.MInfraIS2.NetBios
{
    [DataContract]
    public sealed class NameRequestResult
    {
        private string name;
        private string workGroupOrDomainName;
        private ComputerType compType;
        private MACAddress macAddressNBUnitID;
        /// <summary>
        /// The domainName argument fills WorkGroupOrDomainName; nothing is checked, so null name,
        /// domain or MAC values are stored as given.
        /// </summary>
        public NameRequestResult(string name, string domainName, ComputerType compType, MACAddress MACAddressNBUnitID)
        {
            this.Name = name;
            this.WorkGroupOrDomainName = domainName;
            this.CompType = compType;
            this.MACAddressNBUnitID = MACAddressNBUnitID;
        }
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 2)]
        public string WorkGroupOrDomainName
        {
            get
            {
                return this.workGroupOrDomainName;
            }
            set
            {
                this.workGroupOrDomainName = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 3)]
        public ComputerType CompType
        {
            get
            {
                return this.compType;
            }
            set
            {
                this.compType = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 4)]
        public MACAddress MACAddressNBUnitID
        {
            get
            {
                return this.macAddressNBUnitID;
            }
            set
            {
                this.macAddressNBUnitID = value;
            }
        }
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("");
            stringBuilder.Append(this.Name);
            stringBuilder.Append("");
            stringBuilder.Append(this.WorkGroupOrDomainName);
            stringBuilder.Append("");
            // CompType goes through the object overload of Append, which writes the enum member
            // name, or its number if the value has no name.
            stringBuilder.Append(this.CompType);
            stringBuilder.Append("");
            // The MAC is converted with an explicit ToString call, so a null MACAddressNBUnitID
            // throws NullReferenceException here, while a null Name or WorkGroupOrDomainName just
            // appends nothing.
            stringBuilder.Append(this.MACAddressNBUnitID.ToString());
            stringBuilder.Append("");
            return stringBuilder.ToString();
        }
    }
}
