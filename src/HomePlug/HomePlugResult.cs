/*
 * Carries the result of one powerline adapter scan as a WCF data contract: the adapter's MAC as
 * text and the list of devices found behind it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.HomePlug
{
    [DataContract]
    public sealed class HomePlugResult
    {
        private string adapterMac;
        private List<HomePlugDevice> deviceList;
        public HomePlugResult()
        {
        }
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public string AdapterMac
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
        /// <summary>
        /// The lowercase property name is also the serialized member name, so renaming it changes
        /// the contract; the list stays null until a caller assigns one.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order = 2)]
        public List<HomePlugDevice> devices
        {
            get
            {
                return this.deviceList;
            }
            set
            {
                this.deviceList = value;
            }
        }
    }
}
