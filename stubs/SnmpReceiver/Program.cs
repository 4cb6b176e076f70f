// Stand-in for the network management station that NLogSnmpTarget reports to: bound to
// 127.0.0.1 on the port given on the command line (default 16200), it prints every trap or
// inform it gets, answers v3 discovery with a report carrying its engine id, and acknowledges
// each inform with a response.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;

namespace SnmpReceiver
{
    static class Program
    {
        static readonly OctetString EngineId = new OctetString(ByteTool.Convert("80001F8880E9630000D61FF449"));
        static readonly ObjectIdentifier UnknownEngineIds = new ObjectIdentifier("1.3.6.1.6.3.15.1.1.4.0");

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 16200;
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            {
                Console.WriteLine("SNMP receiver listening on 127.0.0.1:{0}", port);
                int reports = 0;
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var bytes = udp.Receive(ref from);
                    SnmpMessage message;
                    try
                    {
                        message = SnmpMessage.Parse(bytes);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("unreadable datagram from {0}: {1}", from, e.Message);
                        continue;
                    }
                    var pdu = message.Pdu();
                    SnmpMessage answer = null;
                    if (pdu.TypeCode == SnmpType.GetRequestPdu)
                    {
                        Console.WriteLine("discovery from {0}: reporting engine id", from);
                        answer = Reply(message, SnmpType.ReportPdu);
                        answer.EngineId = EngineId;
                        answer.Pdu().Variables.Add(new Variable(UnknownEngineIds, new Counter32((uint)++reports)));
                    }
                    else
                    {
                        string who = message.Version == VersionCode.V3 ? "user " + message.UserName : "community " + message.Community;
                        string kind = pdu.TypeCode == SnmpType.InformRequestPdu ? "inform" : "trap";
                        string version = message.Version == VersionCode.V2 ? "v2c" : message.Version.ToString().ToLowerInvariant();
                        string head = pdu.TypeCode == SnmpType.TrapV1Pdu
                            ? string.Format(" enterprise {0} agent {1} generic {2} specific {3}", pdu.Enterprise, pdu.AgentAddress, pdu.Generic, pdu.Specific)
                            : " request " + pdu.RequestId;
                        Console.WriteLine("{0} {1} from {2}, {3}{4}", version, kind, from, who, head);
                        foreach (var variable in pdu.Variables)
                            Console.WriteLine("    {0} = {1}", variable.Id, variable.Data);
                        if (pdu.TypeCode == SnmpType.InformRequestPdu)
                        {
                            answer = Reply(message, SnmpType.ResponsePdu);
                            answer.Pdu().Variables = pdu.Variables.ToList();
                            Console.WriteLine("    acknowledged");
                        }
                    }
                    if (answer != null)
                    {
                        var reply = answer.ToBytes();
                        udp.Send(reply, reply.Length, from);
                    }
                }
            }
        }

        static SnmpMessage Reply(SnmpMessage request, SnmpType type)
        {
            var reply = new SnmpMessage
            {
                Version = request.Version,
                Community = request.Community,
                MessageId = request.MessageId,
                EngineId = request.EngineId,
                UserName = request.UserName,
            };
            reply.Pdu().TypeCode = type;
            reply.Pdu().RequestId = request.Pdu().RequestId;
            return reply;
        }
    }
}
