/*
 * Data contracts exchanged with the agent service: agent state changes with their timestamps and
 * last error code, priority changes, the priority value itself, and agent faults. They are plain
 * carriers filled in by the sender. Only AgentFault builds a value of its own, composing its
 * message when it is constructed.
 */
using System;
using System.Runtime.Serialization;


using Fendavel.MSystemHlp;
using Fendavel.MSystemHlp.Container;

namespace Fendavel.MInfraIS2
{
    #region   AgentStateChange 
     

    /// <summary>
    /// Pairs the current agent state with the previous one, each with the time it took effect. The
    /// first five members are required, so a message missing any of them fails to deserialize;
    /// agentType and AgentID may be absent and then keep their default values.
    /// </summary>
    [DataContract(Namespace = "Fendavel.MInfraIS2")]
    sealed public class StateChange
    {

        

        [DataMember(Order = 1, IsRequired = true)]
        public AgentState actState;
        [DataMember(Order = 2, IsRequired = true)]
        public DateTime actStateDateTimeOfChange;
        [DataMember(Order = 3, IsRequired = true)]
        public AgentState lastState;
        [DataMember(Order = 4, IsRequired = true)]
        public DateTime lastStateDateTimeOfChange;
        [DataMember(Order = 5, IsRequired = true)]
        public int lastError;
        [DataMember(Order = 6, IsRequired = false)]
        public AgentType agentType;
        [DataMember(Order = 7, IsRequired = false)]
        public string AgentID;

    }

   #endregion

    #region AgentPrioChange 

    [DataContract(Namespace = "Fendavel.MInfraIS2")]
    sealed public class PrioChange
    {

        [DataMember(Order = 1, IsRequired = true)]
        public AgentPrio actPrio;
        [DataMember(Order = 2, IsRequired = true)]
        public DateTime actPrioDateTimeOfChange;
        [DataMember(Order = 3, IsRequired = true)]
        public AgentPrio lastPrio;
        [DataMember(Order = 4, IsRequired = true)]
        public DateTime lastPrioDateTimeOfChange;

        /// <summary>
        /// Prints the last priority before the current one; each AgentPrio shows as its bare
        /// number, and a null one adds empty text, e.g. "LastPrio: 2 LastChange: ... ActPrio: 3
        /// actChange: ...".
        /// </summary>
        public override string ToString()
        {
            return "LastPrio: " + lastPrio + " LastChange: " + lastPrioDateTimeOfChange + " ActPrio: " + actPrio + " actChange: " + actPrioDateTimeOfChange;
        }

    }
    #endregion

    #region AgentPrio
    [DataContract(Namespace = "Fendavel.MInfraIS2")]
    public sealed class AgentPrio
    {
        /// <summary>
        /// This is the only constructor. DataContractSerializer does not run constructors, so a
        /// received instance gets Prio only from the wire value.
        /// </summary>
        public AgentPrio(int pri)
        {
            Prio = pri;
        }

        private int _prio;
        [DataMember(Order = 1)]
        public int Prio
        {
            get { return _prio; }
            set { _prio = value; }
        }

        public override string ToString()
        {
            return Prio.ToString();
        }

    }
    #endregion

    #region AgentFault 

    [DataContract(Namespace = "Fendavel.MInfraIS2")]
    public sealed class AgentFault
    {

        /// <summary>
        /// With no reason given, the message ends in "Reason is: ".
        /// </summary>
        public AgentFault(AgentType Source)
        {
            _sourceAgent = Source;
            _message = "AGENT ERROR. Source is: " + Source.ToString() + ". Reason is: ";
        }

        public AgentFault(AgentType Source, string message)
        {
            _sourceAgent = Source;
            _message = "AGENT ERROR. Source is: " + Source.ToString() + ". Reason is: " + message;
        }

        /// <summary>
        /// The message embeds only the text passed in, not the inner exception's message; inner is
        /// kept separately as given.
        /// </summary>
        public AgentFault(AgentType Source, string message, Exception inner)
        {
            _sourceAgent = Source;
            _message = "AGENT ERROR. Source is: " + Source.ToString() + ". Reason is: " + message;
            _innerException = inner;
        }

        private string _message;
        /// <summary>
        /// Setting Message replaces the whole composed text, including the "AGENT ERROR. Source
        /// is:" prefix built by the constructors.
        /// </summary>
        [DataMember(Order = 1)]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        private Exception _innerException = null;
        [DataMember(Order = 2)]
        public Exception InnerException
        {
            get { return _innerException; }
            set { _innerException = value; }
        }

        private AgentType _sourceAgent;
        [DataMember(Order = 3)]
        public AgentType SourceAgent
        {
            get { return _sourceAgent; }
            set { _sourceAgent = value; }
        }

       

    }
 

    #endregion
}
