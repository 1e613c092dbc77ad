/*
 * Receives the UPnP agent's device-list callback and republishes it as an event for client code.
 */
using System;
using Fendavel.MSystemHlp;

namespace Fendavel.MInfraIS2.Proxy
{
    sealed public class AgentUPnPCB2Events : AgentBaseCB2Events, IAgentUPnPCallback
    {
        public GenericEventHandlerList<DeviceListReceivedEventArgs> DeviceListReceivedEvent = new GenericEventHandlerList<DeviceListReceivedEventArgs>();
        #region "IAgentUPnPCallback Members"

        /// <summary>
        /// This is an explicit interface implementation, so it is reached only through
        /// IAgentUPnPCallback. The received array is wrapped unchanged in the event args and raised
        /// to DeviceListReceivedEvent subscribers, with this object as the sender.
        /// </summary>
        void IAgentUPnPCallback.DeviceListReceived(Info.CMIOB_UPnPDevice[] e)
        {
            DeviceListReceivedEvent.SyncRaiseGenericEvent(this, new DeviceListReceivedEventArgs(e));
        }

        #region "Event Arg Classes"
        sealed public class DeviceListReceivedEventArgs : EventArgs
        {
            public readonly Info.CMIOB_UPnPDevice[] DeviceListReceived;

            public DeviceListReceivedEventArgs(Info.CMIOB_UPnPDevice[] DeviceListReceived)
            {
                this.DeviceListReceived = DeviceListReceived;
            }
        }
        #endregion

        #endregion
    }
}
