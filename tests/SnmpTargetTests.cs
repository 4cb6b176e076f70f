/*
 * Sends NLog entries through NLogSnmpTarget to UDP sockets on the loopback address, then parses
 * what arrives with SharpSnmpLib to check traps and informs for each SNMP version. Target builds
 * one target for a receiver list, a version and a notification type, with a fixed community, user
 * and engine id; Use makes the given targets the only rules of the global NLog configuration.
 * Listen opens a socket with a five-second timeout, and Receive decodes one datagram. For informs
 * the test plays the receiver itself, answering through Acknowledge while the log write runs on
 * another thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Logging;
using NLog;
using NLog.Config;
using Xunit;

namespace Tests
{
    public class SnmpTargetTests
    {
        /// <summary>
        /// Root object id given to every target; the tests expect it as the V1 enterprise and as
        /// the prefix of the message variable's id.
        /// </summary>
        const string Root = "1.3.6.1.4.1.39504.1.1";

        static NLogSnmpTarget Target(string receivers, string version, string notification)
        {
            return new NLogSnmpTarget
            {
                Layout = "${message}", SnmpServerList = receivers, SnmpVersion = version, SnmpNotificationType = notification,
                SnmpCommunity = "public", SnmpRootObjectId = Root, SnmpUser = "monitor", SnmpEngineId = "80001F88", SnmpPrivacy = "", SnmpAuth = "",
            };
        }

        static void Use(params NLogSnmpTarget[] targets)
        {
            var config = new LoggingConfiguration();
            foreach (var target in targets)
                config.AddRuleForAllLevels(target);
            LogManager.Configuration = config;
        }

        static SnmpMessage Receive(UdpClient socket, out IPEndPoint from)
        {
            from = new IPEndPoint(IPAddress.Any, 0);
            return SnmpMessage.Parse(socket.Receive(ref from));
        }

        static UdpClient Listen()
        {
            var socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            socket.Client.ReceiveTimeout = 5000;
            return socket;
        }

        [Fact]
        public void TrapsOfEveryVersionCarryEventCodeAndMessage()
        {
            using (var socket = Listen())
            using (var standardPort = new UdpClient(new IPEndPoint(IPAddress.Loopback, 162)))
            {
                // The port the listener got from the system, written as host:port for the receiver
                // list.
                var receiver = "127.0.0.1:" + ((IPEndPoint)socket.Client.LocalEndPoint).Port;
                // Four targets, one per rule: an unparsable entry ahead of the valid receiver must
                // not stop the V1 trap, version and notification names are matched regardless of
                // case, and the fourth target, given no port, is expected to send to 162, where
                // standardPort listens.
                Use(Target("not-an-address:9, " + receiver, "V1", "Trap"), Target(receiver, "v2c", "trap"), Target(receiver, "V3", "Trap"), Target("127.0.0.1", "V2c", "Trap"));

                LogEntry.WriteNLogEntry("logged in", LogLevel.Info, LogEvent.DesktopNotifierLoginResult);

                IPEndPoint from;
                // Three traps reach the test socket, and they are sorted by version because their
                // arrival order is not fixed.
                var messages = Enumerable.Range(0, 3).Select(_ => Receive(socket, out from)).OrderBy(m => m.Version).ToList();
                Assert.Equal(new[] { VersionCode.V1, VersionCode.V2, VersionCode.V3 }, messages.Select(m => m.Version).ToArray());
                var v1 = messages[0].Pdu();
                Assert.Equal(SnmpType.TrapV1Pdu, v1.TypeCode);
                // The V1 PDU carries the root as its enterprise with the enterprise-specific
                // generic code; the V3 message carries the configured user and the engine id
                // parsed from the hex string "80001F88".
                Assert.Equal(Root, v1.Enterprise.ToString());
                Assert.Equal(GenericCode.EnterpriseSpecific, v1.Generic);
                Assert.Equal("public", messages[0].Community.ToString());
                Assert.Equal("monitor", messages[2].UserName.ToString());
                Assert.Equal(new byte[] { 0x80, 0x00, 0x1F, 0x88 }, messages[2].EngineId.GetContent());
                foreach (var message in messages)
                {
                    var variable = message.Pdu().Variables.Last();
                    // In every version the last variable's id is the root followed by .1.117.1 for
                    // this event, and its value is the message.
                    Assert.Equal(Root + ".1.117.1", variable.Id.ToString());
                    Assert.Equal("logged in", variable.Data.ToString());
                }
                // In the V2c trap the second variable holds the root, at the trap-OID position
                // that SNMPv2 trap PDUs use.
                Assert.Equal(Root, messages[1].Pdu().Variables[1].Data.ToString());
                standardPort.Client.ReceiveTimeout = 5000;
                // The timeout is set only now; if the trap to port 162 is missing, Receive throws
                // after five seconds.
                Assert.Equal("logged in", Receive(standardPort, out from).Pdu().Variables.Last().Data.ToString());
            }
        }

        /// <summary>Answers the inform the target sent with a response of the given error status.</summary>
        static void Acknowledge(UdpClient socket, SnmpMessage inform, IPEndPoint from, int errorStatus)
        {
            // The response repeats the inform's version, community, message id, engine id, user
            // name and request id so that it matches what was sent; only the error status is
            // chosen by the caller.
            var response = new SnmpMessage { Version = inform.Version, Community = inform.Community, MessageId = inform.MessageId, EngineId = inform.EngineId, UserName = inform.UserName };
            response.Pdu().TypeCode = SnmpType.ResponsePdu;
            response.Pdu().RequestId = inform.Pdu().RequestId;
            response.Pdu().ErrorStatus = new Integer32(errorStatus);
            socket.Send(response.ToBytes(), response.ToBytes().Length, from);
        }

        [Fact]
        public void InformIsSentAfterDiscoveryOnlyForV3AndItsResponseIsRead()
        {
            // The console is captured because the target's report of an error response is read
            // from it, and the finally block restores it even when an assertion fails.
            var console = new StringWriter();
            var original = Console.Out;
            Console.SetOut(console);
            try
            {
                using (var socket = Listen())
                {
                    var receiver = "127.0.0.1:" + ((IPEndPoint)socket.Client.LocalEndPoint).Port;
                    Use(Target(receiver, "V3", "Inform"));
                    // The write runs on its own thread, which leaves the test thread free to
                    // answer the discovery request and the inform that follows it.
                    var writer = new Thread(() => LogEntry.WriteNLogEntry("needs an ack", LogLevel.Error, LogEvent.DesktopNotifierCheckForNewAlerts));
                    writer.Start();

                    IPEndPoint from;
                    // For V3 the target first sends a discovery GetRequest; the Report sent back
                    // supplies the engine id "engine", which the inform then carries in place of
                    // the configured one.
                    var discovery = Receive(socket, out from);
                    Assert.Equal(SnmpType.GetRequestPdu, discovery.Pdu().TypeCode);
                    var report = new SnmpMessage { Version = VersionCode.V3, MessageId = discovery.MessageId, EngineId = new OctetString("engine") };
                    report.Pdu().TypeCode = SnmpType.ReportPdu;
                    socket.Send(report.ToBytes(), report.ToBytes().Length, from);
                    var v3 = Receive(socket, out from);
                    Assert.Equal(new object[] { SnmpType.InformRequestPdu, "engine", "monitor" }, new object[] { v3.Pdu().TypeCode, v3.EngineId.ToString(), v3.UserName.ToString() });
                    // Error status 0 acknowledges the inform, and only after that is the writer
                    // joined.
                    Acknowledge(socket, v3, from, 0);
                    writer.Join();

                    // A community inform goes out at once, to a receiver that answers no discovery.
                    Use(Target(receiver, "V2c", "Inform"));
                    writer = new Thread(() => LogEntry.WriteNLogEntry("needs an ack", LogLevel.Error, LogEvent.DesktopNotifierCheckForNewAlerts));
                    writer.Start();
                    var inform = Receive(socket, out from);
                    Assert.Equal(SnmpType.InformRequestPdu, inform.Pdu().TypeCode);
                    Assert.Equal("needs an ack", inform.Pdu().Variables.Last().Data.ToString());
                    Assert.Equal(Root + ".1.117.2", inform.Pdu().Variables.Last().Id.ToString());
                    // A nonzero error status is expected to make the target print "Error is
                    // response" with the receiver's address to the console.
                    Acknowledge(socket, inform, from, 5);
                    writer.Join();
                    // Polls the captured console up to 50 times, 100 ms apart, for about five
                    // seconds in all, for that text.
                    for (int i = 0; i < 50 && !console.ToString().Contains("Error is response"); i++)
                        Thread.Sleep(100);
                }
            }
            finally
            {
                Console.SetOut(original);
            }
            Assert.Contains("Error is response: 127.0.0.1", console.ToString());
        }
    }
}
