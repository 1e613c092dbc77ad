/*
 * Checks the relays in Proxy, which implement the agents' callback contracts and raise an event
 * for each callback. Each test subscribes to a relay, calls the callback through its interface,
 * and checks that the handler gets the same object passed in and, where a sender is checked, the
 * relay as sender. The base relay and completion tests wait on a semaphore, countdown or reset
 * event, as their handlers may run on another thread; the dial-up, UPnP and system network tests
 * assert right after the call, so their handlers must have run before the call returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Fendavel.MInfraIS2.Info;
using Fendavel.MInfraIS2.Proxy;
using Fendavel.MSystemHlp.SystemNetwork;
using Xunit;

namespace Fendavel.MInfraIS2.Tests
{
    public class RelayTests
    {
        /// <summary>
        /// Longest wait for a handler that runs off the test thread.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        [Fact]
        public void BaseRelayPassesStateOffTheCallersThreadOncePerSubscriber()
        {
            AgentBaseCB2Events relay = new AgentBaseCB2Events();
            SemaphoreSlim raised = new SemaphoreSlim(0);
            List<int> threads = new List<int>();
            StateChange received = null;
            // Records the thread and the argument under a lock, since it runs on a thread other
            // than the test's.
            AgentBaseCB2Events.StateChangedEventHandler handler = (sender, e) =>
            {
                lock (threads) { threads.Add(Thread.CurrentThread.ManagedThreadId); received = e; }
                raised.Release();
            };
            AgentBaseCB2Events.StateChangedEventHandler removed = (sender, e) => raised.Release();
            relay.StateChanged += handler;
            // Added twice on purpose: the test expects only a single call.
            relay.StateChanged += handler;
            // Added and then removed, so any call to it would show up as a second release.
            relay.StateChanged += removed;
            relay.StateChanged -= removed;
            StateChange sent = new StateChange { actState = AgentState.Running, AgentID = "arp-1" };

            ((IAgentBaseCallback)relay).StateChanged(sent);

            // The first wait takes the one expected release; a second release within 500 ms would
            // mean the duplicate or the removed handler ran.
            Assert.True(raised.Wait(Wait));
            Assert.False(raised.Wait(500));
            Assert.Same(sent, received);
            // Assert.Single proves exactly one call was recorded, and its thread must differ from
            // the test thread.
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, Assert.Single(threads));
        }

        [Fact]
        public void BaseRelayPassesPriorityAndLiveness()
        {
            AgentBaseCB2Events relay = new AgentBaseCB2Events();
            // Two signals, one for priority and one for liveness, since either handler may finish
            // first.
            CountdownEvent arrived = new CountdownEvent(2);
            PrioChange received = null;
            object aliveSender = null;
            relay.PrioChangedEvent += (sender, e) => { received = e; arrived.Signal(); };
            // The liveness handler gets only a sender, which must be the relay itself.
            relay.IsAliveEvent += sender => { aliveSender = sender; arrived.Signal(); };
            PrioChange sent = new PrioChange { actPrio = new AgentPrio(3) };

            ((IAgentBaseCallback)relay).PrioChanged(sent);
            ((IAgentBaseCallback)relay).IsAlive();

            Assert.True(arrived.Wait(Wait));
            Assert.Same(sent, received);
            Assert.Same(relay, aliveSender);
        }

        [Fact]
        public void CompletionIsRelayed()
        {
            AgentCompExtendedCB2Events relay = new AgentCompExtendedCB2Events();
            ManualResetEventSlim finished = new ManualResetEventSlim();
            object from = null;
            // FinishedEvent is subscribed through Add rather than with +=.
            relay.FinishedEvent.Add((sender, e) => { from = sender; finished.Set(); });

            ((IAgentCompExtendedCallback)relay).Finished();

            Assert.True(finished.Wait(Wait));
            Assert.Same(relay, from);
        }

        [Fact]
        public void DialUpEntriesAndConnectionStateAreRelayed()
        {
            AgentRasCB2Events relay = new AgentRasCB2Events();
            CMIOB_RASEntry[] entries = { new CMIOB_RASEntry() };
            CMIOB_Connection connection = new CMIOB_Connection();
            CMIOB_RASEntry[] receivedEntries = null;
            CMIOB_Connection receivedConnection = null;
            // The event arguments carry the payload in members named like the callback operation.
            relay.EntryListReceivedEvent.Add((sender, e) => receivedEntries = e.EntryListReceived);
            relay.ConnectionStateReceivedEvent.Add((sender, e) => receivedConnection = e.ConnectionStateReceived);

            ((IAgentRasCallback)relay).EntryListReceived(entries);
            ((IAgentRasCallback)relay).ConnectionStateReceived(connection);

            // Checked straight after the calls with no wait, so these handlers must already have
            // run.
            Assert.Same(entries, receivedEntries);
            Assert.Same(connection, receivedConnection);
        }

        [Fact]
        public void UPnPDeviceListIsRelayed()
        {
            AgentUPnPCB2Events relay = new AgentUPnPCB2Events();
            CMIOB_UPnPDevice[] devices = { new CMIOB_UPnPDevice() };
            CMIOB_UPnPDevice[] received = null;
            relay.DeviceListReceivedEvent.Add((sender, e) => received = e.DeviceListReceived);

            ((IAgentUPnPCallback)relay).DeviceListReceived(devices);

            Assert.Same(devices, received);
        }

        [Fact]
        public void AdapterBatchCountIsReportedAndReset()
        {
            AgentSystemNetworkCB2Events relay = new AgentSystemNetworkCB2Events();
            IAgentSystemNetworkCallback agent = relay;
            List<AdapterInfo> adapters = new List<AdapterInfo>();
            List<int> counts = new List<int>();
            // SyncEventEvent hands over each adapter in order; AllSyncEventsFiredEvent reports how
            // many arrived since the last report.
            relay.SyncEventEvent += (sender, e) => adapters.Add(e.Adaptinfo);
            relay.AllSyncEventsFiredEvent += (sender, e) => counts.Add(e.Count);
            AdapterInfo first = new AdapterInfo();

            agent.SyncEvent(first);
            agent.SyncEvent(new AdapterInfo());
            agent.SyncEvent(new AdapterInfo());
            agent.AllSyncEventsFired();
            agent.AllSyncEventsFired();

            Assert.Equal(3, adapters.Count);
            Assert.Same(first, adapters[0]);
            // Three SyncEvents give 3, and the second AllSyncEventsFired with nothing in between
            // gives 0, so the count resets after each report.
            Assert.Equal(new[] { 3, 0 }, counts);
        }

        [Fact]
        public void AdapterChangeReachesLaterHandlersWhenOneThrows()
        {
            AgentSystemNetworkCB2Events relay = new AgentSystemNetworkCB2Events();
            AgentSystemNetworkCB2Events.ChangeEventEventArgs received = null;
            // The first handler throws; the relay must log the error and still call the second.
            relay.ChangeEventsFiredEvent += (sender, e) => { throw new InvalidOperationException("handler failed"); };
            relay.ChangeEventsFiredEvent += (sender, e) => received = e;
            AdapterInfo last = new AdapterInfo(), act = new AdapterInfo();
            AdapterInfoChanges changes = new AdapterInfoChanges();
            // Console output is captured because the error text goes to the console; the original
            // writer is restored in finally so later output still reaches it even if the call
            // throws.
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                ((IAgentSystemNetworkCallback)relay).ChangeEvent(last, act, changes);
            }
            finally
            {
                Console.SetOut(console);
            }

            // The logged text must include the exception's message.
            Assert.Contains("handler failed", log.ToString());
            Assert.Same(last, received.AdaInfoLast);
            Assert.Same(act, received.AdaInfoAct);
            Assert.Same(changes, received.AdaptInfoChanges);
        }
    }
}
