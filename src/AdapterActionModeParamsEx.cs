/*
 * Wraps adapter action parameters with two flags, one saying whether the request came from the
 * scan manager and one forcing a scan start, for transfer to the service.
 */
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2
{
    [DataContract]
    sealed public class AdapterActionModeParamsEx
    {
        #region Public
        public AdapterActionModeParamsEx()
        {}
        AdapterActionModeParams _pars;
        [DataMember(Order = 1)]
        public AdapterActionModeParams pars
        {
            get { return _pars; }
            set { _pars = value; }
        }

        bool _SM;
        [DataMember(Order = 2)]
        public bool IsFromScanManager
        {
            get { return _SM; }
            set { _SM = value; }
        }


        bool _force;
        /// <summary>
        /// This shares Order 2 with IsFromScanManager; DataContractSerializer puts members of equal
        /// order in alphabetical order, so ForceScanStart is written first.
        /// </summary>
        [DataMember(Order = 2)]
        public bool ForceScanStart
        {
            get { return _force; }
            set { _force = value; }
        }

        #endregion
    }
}
