/*
 * Receives WCF duplex callbacks from an agent and relays them as .NET events: the explicit
 * IAgentBaseCallback methods forward state changes, priority changes and liveness pings to
 * per-event handler lists, and the extended subclass adds a completion notification. Adding the
 * same delegate twice has no effect. Raising an event walks its list under a lock and starts each
 * handler with BeginInvoke, so handlers run on thread-pool threads and the callback returns
 * without waiting for them.
 */
using System;      
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Fendavel.MSystemHlp;

namespace Fendavel.MInfraIS2.Proxy
{
    public class AgentBaseCB2Events : IAgentBaseCallback
    {
        /// <summary>
        /// syncRoot is static, so every instance of this class and its subclass shares one lock;
        /// adding and raising on any instance serialize with all the others.
        /// </summary>
        private static object syncRoot = new object();
        private List<StateChangedEventHandler> stateChangedHandlers = new List<StateChangedEventHandler>();
        private List<PrioChangedEventHandler> prioChangedHandlers = new List<PrioChangedEventHandler>();
        private List<IsAliveEventHandler> isAliveHandlers = new List<IsAliveEventHandler>();

        public AgentBaseCB2Events()
        {
        }

        void IAgentBaseCallback.StateChanged(StateChange e)
        {
            this.OnStateChanged(this, e);
        }

        void IAgentBaseCallback.PrioChanged(PrioChange e)
        {
            this.OnPrioChanged(this, e);
        }

        void IAgentBaseCallback.IsAlive()
        {
            this.OnIsAlive(this);
        }

        public event StateChangedEventHandler StateChanged
        {
            add
            {
                lock (syncRoot)
                {
                    // List.Contains compares delegates by target and method, so subscribing the
                    // same method on the same object twice keeps one entry, and that handler is
                    // raised once.
                    if (!this.stateChangedHandlers.Contains(value))
                    {
                        this.stateChangedHandlers.Add(value);
                    }
                }
            }
            remove
            {
                // Removing a delegate that was never added does nothing; Remove deletes only the
                // first matching entry.
                if (this.stateChangedHandlers.Contains(value))
                {
                    lock (syncRoot)
                    {
                        this.stateChangedHandlers.Remove(value);
                    }
                }
            }
        }

        private void OnStateChanged(object sender, StateChange args)
        {
            try
            {
                lock (syncRoot)
                {
                    if (this.stateChangedHandlers.Count > 0)
                    {
                        foreach (StateChangedEventHandler handler in this.stateChangedHandlers)
                        {
                            try
                            {
                                // BeginInvoke queues the handler and returns at once, so
                                // exceptions thrown inside the handler never reach this catch. A
                                // multicast delegate subscribed as a single value makes
                                // BeginInvoke throw, which lands here and is logged while the loop
                                // moves on to the next handler.
                                handler.BeginInvoke(this, args, null, null);
                            }
                            catch (Exception ex)
                            {
                                this.WriteError("" + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch logs anything that escapes the loop, so errors while raising are
                // not passed back to the caller of the callback method.
                this.WriteError("" + ex.ToString());
            }
        }

        public event PrioChangedEventHandler PrioChangedEvent
        {
            add
            {
                lock (syncRoot)
                {
                    if (!this.prioChangedHandlers.Contains(value))
                    {
                        this.prioChangedHandlers.Add(value);
                    }
                }
            }
            remove
            {
                if (this.prioChangedHandlers.Contains(value))
                {
                    lock (syncRoot)
                    {
                        this.prioChangedHandlers.Remove(value);
                    }
                }
            }
        }

        private void OnPrioChanged(object sender, PrioChange args)
        {
            try
            {
                lock (syncRoot)
                {
                    if (this.prioChangedHandlers.Count > 0)
                    {
                        foreach (PrioChangedEventHandler handler in this.prioChangedHandlers)
                        {
                            try
                            {
                                // Unlike the state path, a failure to queue a priority handler is
                                // dropped without logging.
                                handler.BeginInvoke(this, args, null, null);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.WriteError("" + ex.ToString());
            }
        }

        public event IsAliveEventHandler IsAliveEvent
        {
            add
            {
                lock (syncRoot)
                {
                    if (!this.isAliveHandlers.Contains(value))
                    {
                        this.isAliveHandlers.Add(value);
                    }
                }
            }
            remove
            {
                if (this.isAliveHandlers.Contains(value))
                {
                    lock (syncRoot)
                    {
                        this.isAliveHandlers.Remove(value);
                    }
                }
            }
        }

        private void OnIsAlive(object sender)
        {
            try
            {
                lock (syncRoot)
                {
                    if (this.isAliveHandlers.Count > 0)
                    {
                        foreach (IsAliveEventHandler handler in this.isAliveHandlers)
                        {
                            try
                            {
                                // Liveness handlers receive only the sender, and the same
                                // queue-and-return rule applies.
                                handler.BeginInvoke(this, null, null);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.WriteError("" + ex.ToString());
            }
        }

        private void WriteError(string message)
        {
            OutputHelper.WriteLine("" + message);
        }

        public delegate void IsAliveEventHandler(object sender);
        public delegate void PrioChangedEventHandler(object sender, PrioChange args);
        public delegate void StateChangedEventHandler(object sender, StateChange args);
    }

    public sealed class AgentCompExtendedCB2Events : AgentBaseCB2Events, IAgentBaseCallback, IAgentCompExtendedCallback
    {
        /// <summary>
        /// FinishedEvent is a public field of the helper list type, not a C# event, so outside code
        /// can reach the list itself; it does not use syncRoot.
        /// </summary>
        public GenericEventHandlerList<FinishedEventArgs> FinishedEvent = new GenericEventHandlerList<FinishedEventArgs>();

        public AgentCompExtendedCB2Events()
        {
        }

        void IAgentCompExtendedCallback.Finished()
        {
            // Each completion creates a fresh FinishedEventArgs carrying no data, and the sender
            // is this relay object, as with the other events.
            this.FinishedEvent.RaiseGenericEvent(this, new FinishedEventArgs());
        }

        public sealed class FinishedEventArgs : EventArgs
        {
            public FinishedEventArgs()
            {
            }
        }
    }
}
