/*
 * Receives adapter notifications from the service and relays them to subscribers through three
 * hand-built event lists, all guarded by one lock. SyncEvent delivers one adapter at a time and
 * counts each call. AllSyncEventsFired then reports that count and resets it, so the pair marks
 * the end of a batch. ChangeEvent passes the previous and current adapter data together with their
 * differences. Each dispatch calls the handlers one by one under the lock and logs, rather than
 * rethrows, any handler exception, so one failing subscriber does not stop the rest.
 */
using System;
using System.Collections.Generic;
using Fendavel.MSystemHlp.SystemNetwork;
using System.ServiceModel;
using Fendavel.MSystemHlp;

namespace Fendavel.MInfraIS2.Proxy
{
    public sealed class AgentSystemNetworkCB2Events : AgentBaseCB2Events, IAgentBaseCallback, IAgentSystemNetworkCallback
    {
        /// <summary>
        /// _lock is static, so adding, removing and dispatching on any instance of this class wait
        /// on one another; a handler that blocks holds up every instance.
        /// </summary>
        private static object _lock = new object();

        #region SyncEvent
        /// <summary>
        /// Counts SyncEvent calls since the last AllSyncEventsFired; e.g. three adapters reported
        /// give a Count of 3, after which it returns to 0.
        /// </summary>
        int _iFiredSync = 0;

        public sealed class SyncEventEventArgs : EventArgs
        {
            public readonly Fendavel.MSystemHlp.SystemNetwork.AdapterInfo Adaptinfo;
            /// <summary>
            /// Initializes a new instance of the SyncEventEventArgs class initializing the Adaptinfo member.
            /// </summary>
            /// <param name="padaInfo">the adapterinfo</param>
            public SyncEventEventArgs(Fendavel.MSystemHlp.SystemNetwork.AdapterInfo padaInfo)
            {
                Adaptinfo = padaInfo;
            }
        }
        public delegate void SyncEventEventHandler(object sender, SyncEventEventArgs e);

        /// <summary>
        /// Holds subscribers in the order they subscribed; the add accessor skips a delegate
        /// already present, so subscribing the same handler twice still delivers once.
        /// </summary>
        List<SyncEventEventHandler> SyncEventEventList = new List<SyncEventEventHandler>();

        /// <summary>
        /// The count is raised before dispatching, so it includes calls whose handlers threw.
        /// </summary>
        public void SyncEvent(AdapterInfo pAdaInfo)
        {
            _iFiredSync++;
            Real_SyncEventEvent(this, pAdaInfo);
        }

        public event SyncEventEventHandler SyncEventEvent
        {
            add
            {
                lock (_lock)
                {
                    if (!SyncEventEventList.Contains(value))
                    {
                        // Monitor locks are re-entrant, so this inner lock on the same object does
                        // not block the thread that already holds it.
                        lock (_lock)
                        {
                            SyncEventEventList.Add(value);
                        }
                    }
                }
            }
            remove
            {
                // Removing a handler that was never added does nothing.
                if (SyncEventEventList.Contains(value))
                {
                    lock (_lock)
                    {
                        SyncEventEventList.Remove(value);
                    }
                }
            }
        }



        /// <summary>
        /// Runs every subscribed handler while holding _lock, so subscriptions from other threads
        /// wait until the dispatch ends.
        /// </summary>
        void Real_SyncEventEvent(object sender, AdapterInfo pAdaInfo)
        {
            try
            {
                lock (_lock)
                {
                    if (SyncEventEventList.Count > 0)
                    {

                        foreach (SyncEventEventHandler Single in SyncEventEventList.ToArray())
                        {
                            try
                            {
                                // Each handler gets its own args object, but all of them share the
                                // same AdapterInfo reference.
                                Single(this, new SyncEventEventArgs(pAdaInfo));
                            }
                            catch (Exception ex)
                            {
                                // A handler's exception is logged and the loop moves on to the
                                // next handler.
                                OutputHelper.WriteLine("Error Firering Event- Message: " + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the handler calls themselves and logs them, so dispatch
                // errors are not returned to the service.
                OutputHelper.WriteLine("Error raising SyncEvent- Surrounding- Message: " + ex.ToString());
            }
        }
        #endregion

        #region AllSyncEventsFired
        public sealed class AllSyncEventsFiredEventArgs : EventArgs
        {
            public readonly int Count;
            /// <summary>
            /// Initializes a new enumerated instance of the AllSyncEventsFiredEventArgs class
            /// </summary>
            /// <param name="Count">the number of events fired</param>
            public AllSyncEventsFiredEventArgs(int Count)
            {
                this.Count = Count;

            }
        }
        public delegate void AllSyncEventsFiredEventHandler(object sender, AllSyncEventsFiredEventArgs e);

        List<AllSyncEventsFiredEventHandler> AllSyncEventsFiredEventList = new List<AllSyncEventsFiredEventHandler>();


       

        /// <summary>
        /// Reports the batch count and then clears it; e.g. after three SyncEvent calls handlers
        /// see Count 3, and a second call with no SyncEvent in between reports 0.
        /// </summary>
        public void AllSyncEventsFired()
        {
            Real_AllSyncEventsFiredEvent(this, _iFiredSync);
            // The reset comes after dispatch so that handlers see this batch's count, and the next
            // batch starts from zero.
            _iFiredSync = 0;
        }

        public event AllSyncEventsFiredEventHandler AllSyncEventsFiredEvent
        {
            add
            {
                lock (_lock)
                {
                    if (!AllSyncEventsFiredEventList.Contains(value))
                    {
                        lock (_lock)
                        {
                            AllSyncEventsFiredEventList.Add(value);
                        }
                    }
                }
            }
            remove
            {
                if (AllSyncEventsFiredEventList.Contains(value))
                {
                    lock (_lock)
                    {
                        AllSyncEventsFiredEventList.Remove(value);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the SyncEvent dispatch: handlers run in order under _lock, and each
        /// one's exception is logged without stopping the others.
        /// </summary>
        void Real_AllSyncEventsFiredEvent(object sender, int Count)
        {
            try
            {
                lock (_lock)
                {
                    if (AllSyncEventsFiredEventList.Count > 0)
                    {
                        foreach (AllSyncEventsFiredEventHandler Single in AllSyncEventsFiredEventList.ToArray())
                        {
                            try
                            {
                                Single(this, new AllSyncEventsFiredEventArgs(Count));
                            }
                            catch (Exception ex)
                            {
                                OutputHelper.WriteLine("Error Firering AllSyncEventsFiredEvent- Message: " + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputHelper.WriteLine("Error raising AllSyncEventsFiredEvent- Surrounding- Message: " + ex.ToString());
            }
        }
        #endregion

        #region ChangeEvent

        /// <summary>
        /// Bundles the adapter as it was, the adapter as it is now and the differences between
        /// them, exactly as passed to ChangeEvent.
        /// </summary>
        public sealed class ChangeEventEventArgs : EventArgs
        {
            public readonly AdapterInfo AdaInfoLast;

            public readonly AdapterInfo AdaInfoAct;

            public readonly AdapterInfoChanges AdaptInfoChanges;

            /// <summary>
            /// Initializes a new instance of the ChangeEventEventArgs class initializing all public items
            /// </summary>
            /// <param name="AdapterLast">the last AdapterInfo</param>
            /// <param name="AdapterAct">the new AdapterInfo</param>
            /// <param name="AdaptChange">the Changes as class</param>
            public ChangeEventEventArgs(AdapterInfo AdapterLast, AdapterInfo AdapterAct, AdapterInfoChanges AdaptChange)
            {
                AdaInfoLast = AdapterLast;
                AdaInfoAct = AdapterAct;
                AdaptInfoChanges = AdaptChange;

            }
        }

        public delegate void ChangeEventEventHandler(object sender, ChangeEventEventArgs e);

        List<ChangeEventEventHandler> ChangeEventEventList = new List<ChangeEventEventHandler>();

       

        /// <summary>
        /// Subscribers to ChangeEvent register through this event; as with the other events, a
        /// duplicate delegate is ignored.
        /// </summary>
        public event ChangeEventEventHandler ChangeEventsFiredEvent
        {
            add
            {
                lock (_lock)
                {
                    if (!ChangeEventEventList.Contains(value))
                    {
                        lock (_lock)
                        {
                            ChangeEventEventList.Add(value);
                        }
                    }
                }
            }
            remove
            {
                if (ChangeEventEventList.Contains(value))
                {
                    lock (_lock)
                    {
                        ChangeEventEventList.Remove(value);
                    }
                }
            }
        }

        void Real_ChangeEvent(object sender, AdapterInfo pLastAdaInfo, AdapterInfo pActAdaInfo, AdapterInfoChanges pAdapterChanges)
        {
            try
            {
                lock (_lock)
                {
                    if (ChangeEventEventList.Count > 0)
                    {
                        foreach (ChangeEventEventHandler Single in ChangeEventEventList.ToArray())
                        {
                            try
                            {
                                // Every handler gets a fresh args object built from the same three
                                // references.
                                Single(this, new ChangeEventEventArgs(pLastAdaInfo, pActAdaInfo, pAdapterChanges));
                            }
                            catch (Exception ex)
                            {
                                OutputHelper.WriteLine("Error Firering Event- Message: " + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputHelper.WriteLine("Error raising ChangeEvent- Surrounding- Message: " + ex.ToString());
            }
        }
        #endregion

        #region  IAgentSystemNetworkCallback  Members

        /// <summary>
        /// This is the service's entry point for adapter changes. It dispatches immediately and
        /// does not touch the SyncEvent count.
        /// </summary>
        public void ChangeEvent(AdapterInfo pLastAdaInfo, AdapterInfo pActAdaInfo, AdapterInfoChanges pAdapterChanges)
        {
            Real_ChangeEvent(this, pLastAdaInfo, pActAdaInfo, pAdapterChanges);
        }

        #endregion
    }
}
