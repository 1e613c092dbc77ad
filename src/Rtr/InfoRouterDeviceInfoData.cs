/*
 * Data contract with a router's identity as reported by the device: manufacturer name and OUI,
 * model, description, serial number, firmware, hardware and spec versions, provisioning code and
 * uptime, plus the time the data was read. The empty constructor leaves every member null or zero,
 * so the setters must fill them afterwards.
 */
using System;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.Rtr
{
    [DataContract]
    sealed public class InfoRouterDeviceInfoData
    {
        [DataMember(Order=1)]
        public String ManufacturerName
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public String ManufacturerOUI
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public String ModelName
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public String Description
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public String SerialNumber
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public String Firmwareversion
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public String HardwareVersion
        {
            get;
            set;
        }

        [DataMember(Order = 8)]
        public String SpecVersion
        {
            get;
            set;
        }

        [DataMember(Order = 9)]
        public String ProvisioningCode
        {
            get;
            set;
        }

        [DataMember(Order = 10)]
        public Int64 UpTime
        {
            get;
            set;
        }

        /// <summary>
        /// This is a public field rather than a property, but it is still serialized at Order 11.
        /// Until it is set, it holds DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 11)]
        public DateTime LastDataRead;
        public InfoRouterDeviceInfoData()
        { }
    }
}
