/*
 * Checks the result and option types the agents send: that ARP, NetBIOS, HomePlug and router
 * results survive a Wire round trip, and that the ToString texts of the HomePlug, HTTP and NetBIOS
 * types follow fixed formats. A read-back object is a new instance, so round trips are checked by
 * comparing ToString text, single members, or the XML written before and after. The ARP row test
 * traces how a raw buffer and an int address become a MAC and an IPAddress. The text tests walk
 * each branch of the HomePlug label, the HTTP page and special device text, the NetBIOS name
 * table, the server info and the share format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using Fendavel.MInfraIS2.Arp;
using Fendavel.MInfraIS2.HomePlug;
using Fendavel.MInfraIS2.Http;
using Fendavel.MInfraIS2.Info;
using Fendavel.MInfraIS2.NetBios;
using Fendavel.MInfraIS2.Rtr;
using Fendavel.MSystemHlp.Container;
using Xunit;

namespace Fendavel.MInfraIS2.Tests
{
    public class ResultTests
    {
        /// <summary>
        /// Shared six-byte MAC, whose text is its bytes as hex pairs joined by '-'.
        /// </summary>
        static readonly MACAddress Mac = new MACAddress(new byte[] { 0, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E });

        [Fact]
        public void ArpTableRowCutsAnEightByteBufferAndReadsAddressAndType()
        {
            // Eight bytes, of which the row keeps as many as its last argument says.
            byte[] buffer = { 0, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E, 0xFF, 0xFF };

            // Length 6 drops the two trailing 0xFF bytes; the expected address lists the int's
            // bytes from lowest to highest, so 0A, 01, A8, C0 in that order, and type 3 maps to
            // Dynamic.
            ArpTableRow cut = new ArpTableRow(1, buffer, unchecked((int)0xC0A8010A), 3, 6);
            // Length 8 keeps all eight bytes; 0x0100007F read lowest byte first gives 7F, 00, 00,
            // 01, the loopback address, and type 4 maps to Static.
            ArpTableRow kept = new ArpTableRow(2, buffer, 0x0100007F, 4, 8);

            Assert.Equal("00-1A-2B-3C-4D-5E", cut.physicalAddress.ToString());
            Assert.Equal(IPAddress.Parse("10.1.168.192"), cut.ipAddress);
            Assert.Equal(ArpEntryType.Dynamic, cut.arpEntryType);
            Assert.Equal(buffer, kept.physicalAddress.Address);
            Assert.Equal(IPAddress.Loopback, kept.ipAddress);
            Assert.Equal(ArpEntryType.Static, kept.arpEntryType);
        }

        [Fact]
        public void ArpResultsAndScanOptionsCrossTheWire()
        {
            ArpScanResult scan = new ArpScanResult(new[] { new IPMACEntry(IPAddress.Parse("192.0.2.7"), Mac, true, 12) }, true);
            IPMacResult found = new IPMacResult { IPMac = scan.Result[0], AdapterDeviceID = "eth0" };
            ArpTableRow row = new ArpTableRow(1, Mac.Address, 0x0100007F, 3, 6);
            // A range with one blocked address inside it; both the text and the blocked list must
            // survive the round trip.
            SingleAdapterIPOptionsRange range = new SingleAdapterIPOptionsRange(IPAddress.Parse("192.0.2.1"),
                IPAddress.Parse("255.255.255.0"), IPAddress.Parse("192.0.2.10"), IPAddress.Parse("192.0.2.20"));
            range.BlockedIPs = new[] { IPAddress.Parse("192.0.2.15") };
            SingleAdapterIPOptionsIPList list = new SingleAdapterIPOptionsIPList(IPAddress.Parse("192.0.2.1"),
                IPAddress.Parse("255.255.255.0"), new List<IPAddress> { IPAddress.Parse("192.0.2.9") });

            ArpScanResult scanBack = Wire.RoundTrip(scan);
            IPMacResult foundBack = Wire.RoundTrip(found);
            SingleAdapterIPOptionsRange rangeBack = Wire.RoundTrip(range);

            Assert.True(scanBack.IsResultComplete);
            // Entries are compared by text and by TimeStamp, so the time stamp must survive the
            // round trip as well.
            Assert.Equal(scan.Result[0].ToString(), scanBack.Result[0].ToString());
            Assert.Equal(scan.Result[0].TimeStamp, scanBack.Result[0].TimeStamp);
            Assert.Equal("eth0", foundBack.AdapterDeviceID);
            Assert.Equal(found.IPMac.ToString(), foundBack.IPMac.ToString());
            Assert.Equal(row.ToString(), Wire.RoundTrip(row).ToString());
            Assert.Equal(range.ToString(), rangeBack.ToString());
            Assert.Equal(range.BlockedIPs, rangeBack.BlockedIPs);
            Assert.Equal(list.AlgoInfoListIps, Wire.RoundTrip(list).AlgoInfoListIps);
        }

        [Fact]
        public void HomePlugResultCrossesTheWire()
        {
            HomePlugDevice device = new HomePlugDevice { AdapterMac = Mac, AdapterID = "eth1", PlcMac = Mac,
                PlcInfo = new PlcInfo { mfg = "Maker" }, PlcVersion = new PlcVersion { hardware = "HW2", status = 5 },
                PlcPhyRates = new PlcPhyRateList(), UpdateInfo = new IPMacUpdateInfo() };
            // The result holds the adapter MAC as its text, not as a MACAddress.
            HomePlugResult result = new HomePlugResult { AdapterMac = Mac.ToString(), devices = new List<HomePlugDevice> { device } };

            HomePlugResult back = Wire.RoundTrip(result);

            Assert.Equal(result.AdapterMac, back.AdapterMac);
            // Writing the read-back result must give the same XML, so no member of the nested
            // device is lost.
            Assert.Equal(Wire.Write(result), Wire.Write(back));
            Assert.Equal(device.ToString(), back.devices[0].ToString());
        }

        [Fact]
        public void HomePlugLabelPrefersMakerThenHardwareAndShowsStatusOnlyWithAVersion()
        {
            PlcInfo info = new PlcInfo { mfg = "Maker" };
            PlcVersion version = new PlcVersion { hardware = "HW2", status = 5 };

            // The maker name wins over the hardware name, and the status 5 is appended only when a
            // version is present: MAC, Maker, 5.
            Assert.Equal(Mac + "Maker5", new HomePlugDevice { PlcMac = Mac, PlcInfo = info, PlcVersion = version }.ToString());
            // Without PlcInfo the hardware name takes its place: MAC, HW2, 5.
            Assert.Equal(Mac + "HW25", new HomePlugDevice { PlcMac = Mac, PlcVersion = version }.ToString());
            // Without a version neither the hardware name nor the status appears.
            Assert.Equal(Mac + "Maker", new HomePlugDevice { PlcMac = Mac, PlcInfo = info }.ToString());
            // With neither, only the MAC text remains.
            Assert.Equal(Mac.ToString(), new HomePlugDevice { PlcMac = Mac }.ToString());
        }

        [Fact]
        public void MainPageTextDependsOnOutcomeAndDetectKind()
        {
            MainPageResult page = new MainPageResult { HttpReqResult = HttpReqResult.Ok, HTTPType = HTTPDeviceType.Router,
                SpecialType = HTTPSpecialDetectType.Camera };

            // Without special detection, HTTPType names the device, followed by " - " and the
            // outcome.
            Assert.Equal("Router - Ok", page.ToString());
            page.IsSpecialDetect = true;
            // Special detection switches the name to SpecialType.
            Assert.Equal("Camera - Ok", page.ToString());
            page.HttpReqResult = HttpReqResult.TimeOut;
            Assert.Equal("Camera - TimeOut", page.ToString());
            page.IsSpecialDetect = false;
            Assert.Equal("Router - TimeOut", page.ToString());
            page.HttpReqResult = HttpReqResult.NotChecked;
            // NotChecked drops the device name and prints only the outcome.
            Assert.Equal("NotChecked", page.ToString());
        }

        [Fact]
        public void SpecialDeviceTextDependsOnOutcomeAndFillsInfoSpecial()
        {
            HTTPSpecialDevice device = new HTTPSpecialDevice { HttpReqResult = HttpReqResult.Success,
                SpecialType = HTTPSpecialDetectType.Printer, Content = "Front page", SerialNumber = "SN1",
                FirmwareVersion = "1.2", ModelName = "P100" };
            HttpInfoSpecial special = new HttpInfoSpecial { Title = "old" };

            // WriteContent2 overwrites every member of the target, replacing the earlier title
            // with Content.
            device.WriteContent2(special);

            // Success appends the outcome to the special type with no separator.
            Assert.Equal("PrinterSuccess", device.ToString());
            Assert.Equal(HTTPSpecialDetectType.Printer, special.SpecialType);
            Assert.Equal(HttpReqResult.Success, special.ReqResult);
            Assert.Equal("Front page", special.Title);
            Assert.Equal("SN1", special.SerialNumber);
            Assert.Equal("1.2", special.FirmwareVersion);
            Assert.Equal("P100", special.ModelName);
            device.HttpReqResult = HttpReqResult.NotChecked;
            // NotChecked leaves only the type, and TimeOut leaves only the outcome.
            Assert.Equal("Printer", device.ToString());
            device.HttpReqResult = HttpReqResult.TimeOut;
            Assert.Equal("TimeOut", device.ToString());
        }

        [Fact]
        public void NetBiosResultsCrossTheWire()
        {
            // Suffix 0x20 prints as "<20>" through NBNRPair's two-digit hex format.
            NBNRResult names = new NBNRResult(new[] { new NBNRPair { Name = "HOST", Suffix = 0x20 } }, IPAddress.Parse("192.0.2.5"), Mac);
            NameRequestResult name = new NameRequestResult("HOST", "WORKGROUP", ComputerType.Server, Mac);
            NetServerInfoResult server = new NetServerInfoResult { IPs = new[] { IPAddress.Parse("192.0.2.5") }, UNC = @"\\HOST",
                Name = "HOST", Type = NetServerInfoType.Workstation | NetServerInfoType.Server, PlatformID = PlatformID.Win32NT,
                Comment = "c", MajorVersion = 10, MinorVersion = 0, Level = NetServerInfoLevel.Level101 };
            NetShareEnumResult shares = new NetShareEnumResult(new[] { new ShareInfo(NetShareEnumShareType.DiskTree,
                "data", @"C:\data", "r", 1, 10, null, 0) }, IPAddress.Parse("192.0.2.5"), @"\\HOST", NetShareEnumLevel.Level502);

            // Each NetBIOS result is compared by its text before and after the round trip.
            Assert.Equal(names.ToString(), Wire.RoundTrip(names).ToString());
            Assert.Equal(name.ToString(), Wire.RoundTrip(name).ToString());
            Assert.Equal(server.ToString(), Wire.RoundTrip(server).ToString());
            NetShareEnumResult sharesBack = Wire.RoundTrip(shares);
            Assert.Equal(shares.ToString(), sharesBack.ToString());
            // The share level is checked on its own as well as through the text.
            Assert.Equal(NetShareEnumLevel.Level502, sharesBack.Level);
        }

        [Fact]
        public void NameTableTextNumbersPairsOrReportsNoResponse()
        {
            NBNRPair[] pairs = { new NBNRPair { Name = "HOST", Suffix = 0x00 }, new NBNRPair { Name = "GROUP", Suffix = 0x1C } };
            NBNRResult answered = new NBNRResult(pairs, IPAddress.Parse("192.0.2.5"), Mac);
            NBNRResult silent = new NBNRResult(new NBNRPair[0], IPAddress.Parse("192.0.2.6"), Mac);

            string nl = Environment.NewLine;
            // Each pair gets a line numbered from 1, followed by a tab-led time stamp line whose
            // label reads TimeStampp.
            Assert.Equal("IP: 192.0.2.5" + nl + "Count: 1 \t" + pairs[0] + nl + "Count: 2 \t" + pairs[1] + nl + "\tTimeStampp: " + answered.TimeStamp,
                answered.ToString());
            // An empty pair list gives "ERR=No Response" and no line breaks at all.
            Assert.Equal("IP: 192.0.2.6ERR=No ResponseTimeStampp: " + silent.TimeStamp, silent.ToString());
        }

        [Fact]
        public void ServerInfoTextLeavesUnknownMembersEmpty()
        {
            NetServerInfoResult server = new NetServerInfoResult { UNC = @"\\HOST", Name = "HOST" };

            string text = server.ToString();

            string nl = Environment.NewLine;
            // Unset members print as nothing: no IP, an empty type, platform and comment, a lone
            // dot for the version, and Level as 0, a value with no named member; only the start is
            // checked because the time stamp varies.
            Assert.StartsWith("IP:UNC: \\\\HOST Level: 0\t Name: HOST" + nl + "\tType: " + nl + "\tPlatformID: \t Comment: \t Version: .\t TimeStamp: ", text);
        }

        [Fact]
        public void ShortShareInfoLeavesPathEmptyAndCountersZero()
        {
            ShareInfo share = new ShareInfo(NetShareEnumShareType.IPC, "data", "x");

            // The three-argument constructor takes type, name and remark; the local path prints
            // empty and both use counters print 0.
            Assert.Equal("Type=IPC Name=data LocalPath= Remark=x CurrentUses=0 MaxUses=0", share.ToString());
        }

        [Fact]
        public void RouterDataCrossesTheWire()
        {
            // The up time 5000000000 needs more than 32 signed bits and the byte count 4000000000
            // more than 31, so these check that wide values survive.
            InfoRouterDetection detection = new InfoRouterDetection { m_bIsTR064 = true, m_eRouterType = InfoRouterType.TR064,
                m_strWANIpAddr = "198.51.100.1", m_UpTime = 5000000000L, m_Connection_Status = RTR_CONNECTION_STATUS.Connected,
                m_uiNewTotalBytesSent = 4000000000u, m_strWANAccessMode = "DSL" };
            InfoRouterDeviceInfoData device = new InfoRouterDeviceInfoData { ManufacturerName = "Maker", ModelName = "R1",
                UpTime = 42, LastDataRead = new DateTime(2026, 12, 1, 8, 0, 0) };
            InfoRouterExtData ext = new InfoRouterExtData { WLANSSID = "lab", WLANEnabled = true,
                VoIPEntries = new ArrayList { "101", "102" }, validWLANGetInfo = true };
            InfoRouterStatus status = new InfoRouterStatus { m_bIsWANConnected = true, m_UpTime = 77,
                m_Connection_Status = RTR_CONNECTION_STATUS.PendingDisconnect, WANAccessMode = "Cable", PhysicalLinkStatus = "Up" };

            // Comparing the XML written before and after a round trip checks every member at once.
            Assert.Equal(Wire.Write(detection), Wire.Write(Wire.RoundTrip(detection)));
            Assert.Equal(Wire.Write(device), Wire.Write(Wire.RoundTrip(device)));
            Assert.Equal(Wire.Write(ext), Wire.Write(Wire.RoundTrip(ext)));
            Assert.Equal(Wire.Write(status), Wire.Write(Wire.RoundTrip(status)));
            Assert.Equal(RTR_CONNECTION_STATUS.Connected, Wire.RoundTrip(detection).m_Connection_Status);
            // VoIPEntries is an untyped ArrayList, and its second string must come back at index
            // 1.
            Assert.Equal("102", Wire.RoundTrip(ext).VoIPEntries[1]);
            Assert.Equal("Up", Wire.RoundTrip(status).PhysicalLinkStatus);
        }
    }
}
