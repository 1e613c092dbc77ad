/*
 * Receives dial-up callbacks from the service and forwards each one to the subscribers of a
 * matching event list, wrapping the payload in an event-args object. Both callback methods are
 * explicit interface implementations, so they can only be reached through IAgentRasCallback and
 * not through the class itself.
 */
using System;

using Fendavel.MInfraIS2.Info;
using Fendavel.MSystemHlp;


namespace Fendavel.MInfraIS2.Proxy
{
    public sealed class AgentRasCB2Events : AgentBaseCB2Events, IAgentBaseCallback, IAgentRasCallback
    {


        public GenericEventHandlerList<EntryListReceivedEventArgs> EntryListReceivedEvent = new GenericEventHandlerList<EntryListReceivedEventArgs>();
        public sealed class EntryListReceivedEventArgs : EventArgs
        {
            /// <summary>
            /// Holds the array as received, so every subscriber sees the same array reference.
            /// </summary>
            public readonly CMIOB_RASEntry[] EntryListReceived;
            public EntryListReceivedEventArgs(CMIOB_RASEntry[] EntryListReceived)
            {
                this.EntryListReceived = EntryListReceived;
            }
        }

        public GenericEventHandlerList<ConnectionStateReceivedEventArgs> ConnectionStateReceivedEvent = new GenericEventHandlerList<ConnectionStateReceivedEventArgs>();
        public sealed class ConnectionStateReceivedEventArgs : EventArgs
        {
            public readonly CMIOB_Connection ConnectionStateReceived;
            public ConnectionStateReceivedEventArgs(CMIOB_Connection ConnectionStateReceived)
            {
                this.ConnectionStateReceived = ConnectionStateReceived;
            }
        }

        #region IAgentRasCallback Members

        void IAgentRasCallback.EntryListReceived(CMIOB_RASEntry[] e)
        {
            // Passes this object as sender and creates one new args object per callback.
            EntryListReceivedEvent.SyncRaiseGenericEvent(this, new EntryListReceivedEventArgs(e));
        }

        void IAgentRasCallback.ConnectionStateReceived(CMIOB_Connection e)
        {
            ConnectionStateReceivedEvent.SyncRaiseGenericEvent(this, new ConnectionStateReceivedEventArgs(e));
        }

        #endregion
    }
}
