/*
 * Holds the fixed local endpoint settings shared by agents and client: a TCP base address, three
 * port numbers, a service base URI and two WCF bindings. Each binding is built on the first read
 * of its property and cached in a static field. As a result, every caller gets the same instance,
 * and any later change to it reaches all users. Both bindings flow transactions and use the same
 * timeouts and size limits. They differ only in transport and in the Windows transport security
 * set explicitly on TCP.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Diagnostics;

namespace Fendavel.MInfraIS2
{
    public static class ServiceConstants
    {
        public static readonly String TCPBaseAddress = "net.tcp://localhost/";
        /// <summary>
        /// The port fields are not readonly, so code can change them at run time before endpoints
        /// are built.
        /// </summary>
        public static Int32 TCPPort1 = 49526;
        public static Int32 TCPPort2 = 53217;
        public static Int32 TCPPort3 = 61747;
        public static readonly Uri BaseAddress =
                                    new Uri("net.tcp://localhost/Fendavel/MInfraIS2/AgentBaseInterface");

        //Default Bindings
        static private Binding _TcpBinding = null;
        public static Binding TcpBinding
        {
            get
            {
                if (_TcpBinding == null)
                {
                    NetTcpBinding tmp = new NetTcpBinding();
                    tmp.TransactionFlow = true;

                    if (Debugger.IsAttached)
                        tmp.SendTimeout = TimeSpan.FromMinutes(5);
                    else
                        tmp.SendTimeout = TimeSpan.FromMinutes(5);
                    tmp.ReceiveTimeout = TimeSpan.FromMinutes(2);
                    tmp.MaxConnections = 140;
                    // The buffer and message limits are both 1 MiB (1048576 bytes). In buffered
                    // transfer these two must match, and larger messages are rejected. The buffer
                    // pool allows 8 MiB.
                    tmp.MaxBufferSize = 1024 * 1024;
                    tmp.MaxBufferPoolSize = 1024 * 1024 * 8;
                    tmp.MaxReceivedMessageSize = 1024 * 1024;
                    tmp.Security.Mode = SecurityMode.Transport;
                    tmp.Security.Transport.ClientCredentialType = TcpClientCredentialType.Windows;
                    _TcpBinding = tmp;
                }
                return _TcpBinding;
            }
        }

        static private Binding _NamedPipeBinding = null;
        public static Binding NamedPipeBinding
        {
            get
            {
                if (_NamedPipeBinding == null)
                {
                    NetNamedPipeBinding tmp = new NetNamedPipeBinding();
                    tmp.TransactionFlow = true;

                    if (Debugger.IsAttached)
                        tmp.SendTimeout = TimeSpan.FromMinutes(5);
                    else
                        tmp.SendTimeout = TimeSpan.FromMinutes(5);
                    tmp.ReceiveTimeout = TimeSpan.FromMinutes(2);
                    tmp.MaxConnections = 140;
                    tmp.MaxBufferSize = 1024 * 1024;
                    tmp.MaxBufferPoolSize = 1024 * 1024 * 8;
                    tmp.MaxReceivedMessageSize = 1024 * 1024;
                    _NamedPipeBinding = tmp;
                }
                return _NamedPipeBinding;
            }
        }
    }
}
