/*
 * Hosts a stand-in agent on ServiceConstants.TcpBinding and connects to it as the client does,
 * with an AgentBaseCB2Events as the callback object. The agent answers with a state change, a
 * priority change and a liveness ping for the agent ID and priority given on the command line.
 * Usage: AgentDemo.exe <agentID> <priority>
 */
using System;
using System.ServiceModel;
using System.Threading;
using Fendavel.MInfraIS2.Proxy;

namespace Fendavel.MInfraIS2.AgentDemo
{
    /// <summary>
    /// The callback contract means every client of this service must supply an IAgentBaseCallback
    /// object, which Main does by wrapping the relay in an InstanceContext when it builds the
    /// duplex factory.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IAgentBaseCallback))]
    public interface IDemoAgent
    {
        /// <summary>
        /// One-way, so the client's call returns without a reply; the three callbacks reach the
        /// client afterwards, which is why Main waits on a countdown and not on this call.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Start(string agentID, int prio);
    }

    public class DemoAgent : IDemoAgent
    {
        public void Start(string agentID, int prio)
        {
            // The callback channel comes from the current operation context, so it can only be
            // taken while a call from a duplex client is being served.
            IAgentBaseCallback callback = OperationContext.Current.GetCallbackChannel<IAgentBaseCallback>();
            // One timestamp is shared, so the last and actual state and the last and actual
            // priority all show the same time of change.
            DateTime now = DateTime.Now;
            callback.StateChanged(new StateChange
            {
                lastState = AgentState.Starting, lastStateDateTimeOfChange = now,
                actState = AgentState.Running, actStateDateTimeOfChange = now,
                agentType = AgentType.Arp, AgentID = agentID
            });
            // The last priority is always reported as 0; only the actual priority comes from the
            // caller.
            callback.PrioChanged(new PrioChange
            {
                lastPrio = new AgentPrio(0), lastPrioDateTimeOfChange = now,
                actPrio = new AgentPrio(prio), actPrioDateTimeOfChange = now
            });
            callback.IsAlive();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exit code 1 means wrong usage, 2 means not all callbacks arrived in time, and 0
            // means all three did.
            if (args.Length != 2)
            {
                Console.WriteLine("Usage: AgentDemo.exe <agentID> <priority>");
                return 1;
            }
            // Host and scheme come from ServiceConstants.BaseAddress with the port replaced by
            // TCPPort1; the host and the client both use this address.
            Uri address = new UriBuilder(ServiceConstants.BaseAddress) { Port = ServiceConstants.TCPPort1 }.Uri;
            ServiceHost host = new ServiceHost(typeof(DemoAgent));
            host.AddServiceEndpoint(typeof(IDemoAgent), ServiceConstants.TcpBinding, address);
            host.Open();

            // Counts down once per callback: state, priority and liveness.
            CountdownEvent arrived = new CountdownEvent(3);
            AgentBaseCB2Events relay = new AgentBaseCB2Events();
            relay.StateChanged += (sender, e) =>
            {
                Console.WriteLine("StateChanged: {0} -> {1}, type {2}, agent {3}", e.lastState, e.actState, e.agentType, e.AgentID);
                arrived.Signal();
            };
            relay.PrioChangedEvent += (sender, e) =>
            {
                Console.WriteLine("PrioChanged: " + e);
                arrived.Signal();
            };
            relay.IsAliveEvent += sender =>
            {
                Console.WriteLine("alive");
                arrived.Signal();
            };

            // The relay is the callback object, so the agent's calls on its callback channel turn
            // into the relay events handled above.
            DuplexChannelFactory<IDemoAgent> factory = new DuplexChannelFactory<IDemoAgent>(new InstanceContext(relay), ServiceConstants.TcpBinding, new EndpointAddress(address));
            // int.Parse throws FormatException if the priority argument is not a number.
            factory.CreateChannel().Start(args[0], int.Parse(args[1]));
            // Waits at most 30 seconds; false here leads to exit code 2.
            bool all = arrived.Wait(TimeSpan.FromSeconds(30));
            factory.Close();
            host.Close();
            return all ? 0 : 2;
        }
    }
}
