/*
 * Checks a duplex call over the shared TCP binding end to end. The test hosts a one-way agent
 * service on a free loopback port and calls it through a duplex channel whose callback object
 * raises PrioChanged as an event. It then waits for that callback to arrive.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Fendavel.MInfraIS2.Proxy;
using Xunit;

namespace Fendavel.MInfraIS2.Tests
{
    [ServiceContract(CallbackContract = typeof(IAgentBaseCallback))]
    public interface IPrioAgent
    {
        [OperationContract(IsOneWay = true)]
        void SetPrio(int prio);
    }

    public class PrioAgent : IPrioAgent
    {
        public void SetPrio(int prio)
        {
            // The callback goes to the channel of the calling client; lastPrio is always 1 and
            // actPrio echoes the argument.
            OperationContext.Current.GetCallbackChannel<IAgentBaseCallback>().PrioChanged(
                new PrioChange { lastPrio = new AgentPrio(1), actPrio = new AgentPrio(prio) });
        }
    }

    public class ServiceConstantsTests
    {
        [Fact]
        public void AgentAndClientExchangeADuplexCallOverTcpBinding()
        {
            // Port 0 makes the OS pick a free port, which is read back and then released for the
            // service host.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // The port is stored in the shared static ServiceConstants before the address below is
            // built from it.
            ServiceConstants.TCPPort1 = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Uri address = new UriBuilder(ServiceConstants.TCPBaseAddress) { Port = ServiceConstants.TCPPort1, Path = "PrioAgent" }.Uri;
            ServiceHost host = new ServiceHost(typeof(PrioAgent));
            host.AddServiceEndpoint(typeof(IPrioAgent), ServiceConstants.TcpBinding, address);
            host.Open();
            AgentBaseCB2Events relay = new AgentBaseCB2Events();
            ManualResetEventSlim arrived = new ManualResetEventSlim();
            PrioChange received = null;
            // The handler stores the change before signalling, so the test thread sees it once the
            // wait returns.
            relay.PrioChangedEvent += (sender, e) => { received = e; arrived.Set(); };
            DuplexChannelFactory<IPrioAgent> factory = new DuplexChannelFactory<IPrioAgent>(
                new InstanceContext(relay), ServiceConstants.TcpBinding, new EndpointAddress(address));
            try
            {
                // SetPrio is one-way and returns before the callback, so only the wait below
                // synchronizes.
                factory.CreateChannel().SetPrio(7);
                Assert.True(arrived.Wait(TimeSpan.FromSeconds(30)));
            }
            finally
            {
                // Abort runs even when the assertion fails, so the host and channel are torn down
                // without waiting.
                factory.Abort();
                host.Abort();
            }

            Assert.Equal(7, received.actPrio.Prio);
            Assert.Equal(1, received.lastPrio.Prio);
        }
    }
}
