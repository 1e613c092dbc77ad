/*
 * Checks the data contracts that pass between agent and client: StateChange and PrioChange written
 * to XML and read back through Wire, which StateChange members may be missing, the text of
 * PrioChange and AgentFault, and the round trip and element order of the adapter action parameters
 * and Footprint. Wire.Write gives the XML text that the tests edit by string replacement,
 * Wire.Read parses such text, and Wire.RoundTrip returns a read-back copy.
 */
using System;
using System.Runtime.Serialization;
using Xunit;

namespace Fendavel.MInfraIS2.Tests
{
    public class ParametersTests
    {
        [Fact]
        public void StateChangeCrossesTheWireAndNeedsItsRequiredMembers()
        {
            StateChange change = new StateChange { actState = AgentState.Running, lastState = AgentState.Starting,
                actStateDateTimeOfChange = new DateTime(2026, 12, 1, 8, 0, 5), lastError = 5, agentType = AgentType.Rtr, AgentID = "rtr-1" };
            string xml = Wire.Write(change);

            StateChange back = Wire.Read<StateChange>(xml);

            Assert.Equal(AgentState.Running, back.actState);
            Assert.Equal(AgentState.Starting, back.lastState);
            Assert.Equal(change.actStateDateTimeOfChange, back.actStateDateTimeOfChange);
            Assert.Equal(5, back.lastError);
            Assert.Equal(AgentType.Rtr, back.agentType);
            Assert.Equal("rtr-1", back.AgentID);
            // With the agentType element removed the read still succeeds and gives Arp, the first
            // member of AgentType, so agentType is optional; removing lastError instead must
            // throw, so that member is required.
            Assert.Equal(AgentType.Arp, Wire.Read<StateChange>(xml.Replace("<agentType>Rtr</agentType>", "")).agentType);
            Assert.Throws<SerializationException>(() => Wire.Read<StateChange>(xml.Replace("<lastError>5</lastError>", "")));
        }

        [Fact]
        public void PrioChangeReadsThePeersNamespaceAndShowsLastThenActualPriority()
        {
            DateTime last = new DateTime(2026, 12, 1, 8, 0, 0), act = new DateTime(2026, 12, 1, 9, 0, 0);
            PrioChange change = new PrioChange { lastPrio = new AgentPrio(2), lastPrioDateTimeOfChange = last,
                actPrio = new AgentPrio(3), actPrioDateTimeOfChange = act };

            PrioChange back = Wire.RoundTrip(change);

            // The text puts the last priority and its time before the actual ones, and the times
            // print with DateTime's own ToString.
            Assert.Equal("LastPrio: 2 LastChange: " + last + " ActPrio: 3 actChange: " + act, back.ToString());
            // Hand-written XML in the Fendavel.MInfraIS2 namespace, with members in alphabetical
            // order and each priority as a Prio element, must read to the same text; its times
            // carry no zone offset, like the Unspecified-kind values built above.
            Assert.Equal(change.ToString(), Wire.Read<PrioChange>("<PrioChange xmlns=\"Fendavel.MInfraIS2\"><actPrio><Prio>3</Prio></actPrio>"
                + "<actPrioDateTimeOfChange>2026-12-01T09:00:00</actPrioDateTimeOfChange><lastPrio><Prio>2</Prio></lastPrio>"
                + "<lastPrioDateTimeOfChange>2026-12-01T08:00:00</lastPrioDateTimeOfChange></PrioChange>").ToString());
            // Without a lastPrio the priority prints as empty text, leaving two spaces after the
            // label.
            Assert.Equal("LastPrio:  LastChange: " + last + " ActPrio: 3 actChange: " + act,
                new PrioChange { lastPrioDateTimeOfChange = last, actPrio = new AgentPrio(3), actPrioDateTimeOfChange = act }.ToString());
        }

        [Fact]
        public void AgentFaultNamesSourceAndReason()
        {
            Exception inner = new TimeoutException("late");

            AgentFault withInner = new AgentFault(AgentType.NetBios, "no answer", inner);

            // With no reason given, the message ends right after "Reason is: ".
            Assert.Equal("AGENT ERROR. Source is: Http. Reason is: ", new AgentFault(AgentType.Http).Message);
            Assert.Equal("AGENT ERROR. Source is: UPnP. Reason is: busy", new AgentFault(AgentType.UPnP, "busy").Message);
            Assert.Equal("AGENT ERROR. Source is: NetBios. Reason is: no answer", withInner.Message);
            // The inner exception is kept as the same object.
            Assert.Same(inner, withInner.InnerException);
            Assert.Equal(AgentType.NetBios, withInner.SourceAgent);
        }

        [Fact]
        public void AdapterActionParamsAndFootprintCrossTheWire()
        {
            AdapterActionModeParamsEx pars = new AdapterActionModeParamsEx { pars = new AdapterActionModeParams(),
                IsFromScanManager = true, ForceScanStart = false };
            Footprint footprint = new Footprint(1, 2, 3, 4, 5);

            AdapterActionModeParamsEx parsBack = Wire.RoundTrip(pars);
            string xml = Wire.Write(pars);

            Assert.NotNull(parsBack.pars);
            Assert.True(parsBack.IsFromScanManager);
            Assert.False(parsBack.ForceScanStart);
            // The written XML must put ForceScanStart before IsFromScanManager, whatever order the
            // initializer sets them in.
            Assert.True(xml.IndexOf("ForceScanStart") < xml.IndexOf("IsFromScanManager"));
            // Footprint's five constructor values come back in the same order through Values.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Wire.RoundTrip(footprint).Values);
        }
    }
}
