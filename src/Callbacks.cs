/*
 * The callback contracts an agent calls through its WCF duplex channel; the relays in Proxy turn
 * each operation into an event. None inherits another, so each stands as its own contract.
 */
using System.ServiceModel;
using Fendavel.MInfraIS2.Info;
using Fendavel.MSystemHlp.SystemNetwork;

namespace Fendavel.MInfraIS2
{
    public interface IAgentBaseCallback
    {
        [OperationContract(IsOneWay = true)]
        void StateChanged(StateChange e);
        [OperationContract(IsOneWay = true)]
        void PrioChanged(PrioChange e);
        [OperationContract(IsOneWay = true)]
        void IsAlive();
    }

    public interface IAgentCompExtendedCallback
    {
        [OperationContract(IsOneWay = true)]
        void Finished();
    }

    public interface IAgentRasCallback
    {
        [OperationContract(IsOneWay = true)]
        void EntryListReceived(CMIOB_RASEntry[] e);
        [OperationContract(IsOneWay = true)]
        void ConnectionStateReceived(CMIOB_Connection e);
    }

    public interface IAgentUPnPCallback
    {
        [OperationContract(IsOneWay = true)]
        void DeviceListReceived(CMIOB_UPnPDevice[] e);
    }

    public interface IAgentSystemNetworkCallback
    {
        [OperationContract(IsOneWay = true)]
        void SyncEvent(AdapterInfo pAdaInfo);
        [OperationContract(IsOneWay = true)]
        void AllSyncEventsFired();
        [OperationContract(IsOneWay = true)]
        void ChangeEvent(AdapterInfo pLastAdaInfo, AdapterInfo pActAdaInfo, AdapterInfoChanges pAdapterChanges);
    }
}
