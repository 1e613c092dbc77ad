/*
 * Describes one powerline device reached through a local adapter: the adapter's MAC and
 * identifier, the device's own MAC, and optional info, version, PHY rate and IP/MAC update
 * records, carried as a WCF data contract in a fixed member order. Every property is a plain
 * pass-through with no validation, so any of them may be null after default construction or
 * deserialization. ToString builds a short status line from the device MAC, a vendor or hardware
 * label and the version status.
 */
using System.Linq;
using System.Runtime.Serialization;
using Fendavel.MSystemHlp.Container;
using Fendavel.MInfraIS2.Info;

namespace Fendavel.MInfraIS2.HomePlug
{
    [DataContract]
    public sealed class HomePlugDevice
    {
        private MACAddress adapterMac;
        private string adapterID;
        private MACAddress plcMac;
        private PlcInfo plcInfo;
        private PlcVersion plcVersion;
        private PlcPhyRateList plcPhyRates;
        private IPMacUpdateInfo updateInfo;
        public HomePlugDevice()
        {
        }
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public MACAddress AdapterMac
        {
            get
            {
                return this.adapterMac;
            }
            set
            {
                this.adapterMac = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 2)]
        public string AdapterID
        {
            get
            {
                return this.adapterID;
            }
            set
            {
                this.adapterID = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 3)]
        public MACAddress PlcMac
        {
            get
            {
                return this.plcMac;
            }
            set
            {
                this.plcMac = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 4)]
        public PlcInfo PlcInfo
        {
            get
            {
                return this.plcInfo;
            }
            set
            {
                this.plcInfo = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 5)]
        public PlcVersion PlcVersion
        {
            get
            {
                return this.plcVersion;
            }
            set
            {
                this.plcVersion = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 6)]
        public PlcPhyRateList PlcPhyRates
        {
            get
            {
                return this.plcPhyRates;
            }
            set
            {
                this.plcPhyRates = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 7)]
        public IPMacUpdateInfo UpdateInfo
        {
            get
            {
                return this.updateInfo;
            }
            set
            {
                this.updateInfo = value;
            }
        }
        public override string ToString()
        {
            string[] array = new string[5];
            // PlcMac is the only value read without a null check, so a device whose PlcMac was
            // never set makes ToString throw NullReferenceException.
            array[0] = this.PlcMac.ToString();
            array[1] = "";
            string text;
            // Label choice: PlcInfo.mfg wins whenever PlcInfo exists; otherwise
            // PlcVersion.hardware is used; with both null no label text is added. For example,
            // PlcInfo null and PlcVersion present yields the hardware text.
            if (this.PlcInfo != null)
            {
                text = this.PlcInfo.mfg;
            }
            else if (this.PlcVersion != null)
            {
                text = this.PlcVersion.hardware;
            }
            else
            {
                text = "";
            }
            array[2] = text;
            array[3] = this.PlcVersion != null ? "" : "";
            // Status is read only when PlcVersion exists, so a device known only through PlcInfo
            // shows its manufacturer but no status part.
            array[4] = this.PlcVersion != null ? this.PlcVersion.status.ToString() : "";
            return string.Concat(array);
        }
    }
}
