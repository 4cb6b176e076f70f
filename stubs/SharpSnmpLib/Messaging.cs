// SNMP messages for the replacement library (see Data.cs): v1 Trap-PDU, v2c/v3 SNMPv2-Trap and
// InformRequest, the v3 discovery exchange, sent and received over UDP. v3 messages carry the
// user and engine id in the USM header but are always sent noAuthNoPriv (see Security.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Lextm.SharpSnmpLib.Security;

namespace Lextm.SharpSnmpLib.Messaging
{
    public interface ISnmpMessage
    {
        VersionCode Version { get; }
        SnmpPdu Pdu();
        byte[] ToBytes();
        void Send(IPEndPoint receiver);
    }

    public sealed class SnmpPdu
    {
        public SnmpType TypeCode { get; set; }
        public int RequestId { get; set; }
        public Integer32 ErrorStatus { get; set; } = new Integer32(0);
        public int ErrorIndex { get; set; }
        public List<Variable> Variables { get; set; } = new List<Variable>();
        // Trap-PDU (v1) fields
        public ObjectIdentifier Enterprise { get; set; }
        public IPAddress AgentAddress { get; set; }
        public GenericCode Generic { get; set; }
        public int Specific { get; set; }
        public uint TimeStamp { get; set; }
    }

    public class SnmpMessage : ISnmpMessage
    {
        static readonly ObjectIdentifier SysUpTime = new ObjectIdentifier("1.3.6.1.2.1.1.3.0");
        static readonly ObjectIdentifier SnmpTrapOid = new ObjectIdentifier("1.3.6.1.6.3.1.1.4.1.0");

        public VersionCode Version { get; set; }
        public OctetString Community { get; set; } = OctetString.Empty;
        public int MessageId { get; set; }
        public int MaxMessageSize { get; set; } = Messenger.MaxMessageSize;
        public OctetString EngineId { get; set; } = OctetString.Empty;
        public int EngineBoots { get; set; }
        public int EngineTime { get; set; }
        public OctetString UserName { get; set; } = OctetString.Empty;
        public SnmpPdu Body { get; set; } = new SnmpPdu();

        public SnmpPdu Pdu() { return Body; }

        /// <summary>Fills a v2-style PDU: sysUpTime.0 and snmpTrapOID.0 come before the given variables.</summary>
        protected void SetNotification(SnmpType type, int requestId, ObjectIdentifier enterprise, uint time, IList<Variable> variables)
        {
            Body.TypeCode = type;
            Body.RequestId = requestId;
            Body.Variables = new List<Variable> { new Variable(SysUpTime, new TimeTicks(time)), new Variable(SnmpTrapOid, enterprise) };
            Body.Variables.AddRange(variables);
        }

        /// <summary>The v3 header and USM fields.</summary>
        protected void SetSecurity(VersionCode version, int messageId, OctetString userName, int maxMessageSize, OctetString engineId, int engineBoots, int engineTime)
        {
            Version = version;
            MessageId = messageId;
            UserName = userName;
            MaxMessageSize = maxMessageSize;
            EngineId = engineId;
            EngineBoots = engineBoots;
            EngineTime = engineTime;
        }

        public byte[] ToBytes()
        {
            var varbinds = new Sequence(SnmpType.Sequence, Body.Variables.Select(v => (ISnmpData)new Sequence(SnmpType.Sequence, new ISnmpData[] { v.Id, v.Data })));
            ISnmpData pdu = Body.TypeCode == SnmpType.TrapV1Pdu
                ? new Sequence(Body.TypeCode, new ISnmpData[] { Body.Enterprise, new IP(Body.AgentAddress.GetAddressBytes()), new Integer32((int)Body.Generic), new Integer32(Body.Specific), new TimeTicks(Body.TimeStamp), varbinds })
                : new Sequence(Body.TypeCode, new ISnmpData[] { new Integer32(Body.RequestId), Body.ErrorStatus, new Integer32(Body.ErrorIndex), varbinds });
            if (Version != VersionCode.V3)
                return Ber.Encode(new Sequence(SnmpType.Sequence, new ISnmpData[] { new Integer32((int)Version), Community, pdu }));

            bool reportable = Body.TypeCode == SnmpType.GetRequestPdu || Body.TypeCode == SnmpType.InformRequestPdu;
            var header = new Sequence(SnmpType.Sequence, new ISnmpData[] { new Integer32(MessageId), new Integer32(MaxMessageSize), new OctetString(new[] { (byte)(reportable ? 0x04 : 0x00) }), new Integer32(3) });
            var usm = new Sequence(SnmpType.Sequence, new ISnmpData[] { EngineId, new Integer32(EngineBoots), new Integer32(EngineTime), UserName, OctetString.Empty, OctetString.Empty });
            var scoped = new Sequence(SnmpType.Sequence, new ISnmpData[] { EngineId, OctetString.Empty, pdu });
            return Ber.Encode(new Sequence(SnmpType.Sequence, new ISnmpData[] { new Integer32(3), header, new OctetString(Ber.Encode(usm)), scoped }));
        }

        public static SnmpMessage Parse(byte[] buffer)
        {
            var items = ((Sequence)Ber.Decode(buffer)).Items;
            var version = (VersionCode)((Integer32)items[0]).ToInt32();
            Sequence pdu;
            SnmpMessage message;
            if (version == VersionCode.V3)
            {
                var header = ((Sequence)items[1]).Items;
                var usm = ((Sequence)Ber.Decode(((OctetString)items[2]).GetContent())).Items;
                pdu = (Sequence)((Sequence)items[3]).Items[2];
                message = pdu.TypeCode == SnmpType.ReportPdu ? new ReportMessage() : new SnmpMessage();
                message.MessageId = ((Integer32)header[0]).ToInt32();
                message.MaxMessageSize = ((Integer32)header[1]).ToInt32();
                message.EngineId = (OctetString)usm[0];
                message.EngineBoots = ((Integer32)usm[1]).ToInt32();
                message.EngineTime = ((Integer32)usm[2]).ToInt32();
                message.UserName = (OctetString)usm[3];
            }
            else
            {
                pdu = (Sequence)items[2];
                message = pdu.TypeCode == SnmpType.ReportPdu ? new ReportMessage() : new SnmpMessage();
                message.Community = (OctetString)items[1];
            }
            message.Version = version;
            var body = message.Body;
            body.TypeCode = pdu.TypeCode;
            var fields = pdu.Items;
            if (pdu.TypeCode == SnmpType.TrapV1Pdu)
            {
                body.Enterprise = (ObjectIdentifier)fields[0];
                body.AgentAddress = new IPAddress(fields[1].GetContent());
                body.Generic = (GenericCode)((Integer32)fields[2]).ToInt32();
                body.Specific = ((Integer32)fields[3]).ToInt32();
                body.TimeStamp = (uint)((Integer32)fields[4]).ToInt32();
            }
            else
            {
                body.RequestId = ((Integer32)fields[0]).ToInt32();
                body.ErrorStatus = (Integer32)fields[1];
                body.ErrorIndex = ((Integer32)fields[2]).ToInt32();
            }
            body.Variables = ((Sequence)fields[fields.Count - 1]).Items
                .Select(v => new Variable((ObjectIdentifier)((Sequence)v).Items[0], ((Sequence)v).Items[1])).ToList();
            return message;
        }

        public void Send(IPEndPoint receiver)
        {
            using (var udp = new UdpClient(receiver.AddressFamily))
            {
                var bytes = ToBytes();
                udp.Send(bytes, bytes.Length, receiver);
            }
        }
    }

    public sealed class TrapV1Message : SnmpMessage
    {
        public TrapV1Message(VersionCode version, IPAddress agent, OctetString community, ObjectIdentifier enterprise,
            GenericCode generic, int specific, uint time, IList<Variable> variables)
        {
            // The version is stored as given, so a version other than V1 frames a Trap-PDU under
            // that version. SharpSnmpLib rejects any version but V1 in this constructor with an
            // ArgumentException.
            Version = version;
            Community = community;
            Body.TypeCode = SnmpType.TrapV1Pdu;
            Body.Enterprise = enterprise;
            Body.AgentAddress = agent;
            Body.Generic = generic;
            Body.Specific = specific;
            Body.TimeStamp = time;
            Body.Variables = new List<Variable>(variables);
        }
    }

    public sealed class TrapV2Message : SnmpMessage
    {
        public TrapV2Message(int requestId, VersionCode version, OctetString community, ObjectIdentifier enterprise, uint time, IList<Variable> variables)
        {
            Version = version;
            Community = community;
            SetNotification(SnmpType.TrapV2Pdu, requestId, enterprise, time, variables);
        }

        public TrapV2Message(VersionCode version, int messageId, int requestId, OctetString userName, ObjectIdentifier enterprise, uint time,
            IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, OctetString engineId, int engineBoots, int engineTime)
        {
            SetSecurity(version, messageId, userName, maxMessageSize, engineId, engineBoots, engineTime);
            SetNotification(SnmpType.TrapV2Pdu, requestId, enterprise, time, variables);
        }
    }

    public sealed class ReportMessage : SnmpMessage
    {
    }

    public sealed class InformRequestMessage : SnmpMessage
    {
        public InformRequestMessage(int requestId, VersionCode version, OctetString community, ObjectIdentifier enterprise, uint time, IList<Variable> variables)
        {
            Version = version;
            Community = community;
            SetNotification(SnmpType.InformRequestPdu, requestId, enterprise, time, variables);
        }

        /// <summary>v3: the engine id, boots and time are the ones the receiver reported at discovery.</summary>
        public InformRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName, ObjectIdentifier enterprise, uint time,
            IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, ISnmpMessage report)
        {
            var discovered = (SnmpMessage)report;
            SetSecurity(version, messageId, userName, maxMessageSize, discovered.EngineId, discovered.EngineBoots, discovered.EngineTime);
            SetNotification(SnmpType.InformRequestPdu, requestId, enterprise, time, variables);
        }

        /// <summary>Sends on the given socket and reads the response there, within the socket's ReceiveTimeout.</summary>
        public IAsyncResult BeginGetResponse(IPEndPoint receiver, UserRegistry registry, Socket socket, AsyncCallback callback, object state)
        {
            var bytes = ToBytes();
            socket.SendTo(bytes, receiver);
            var task = Task.Factory.StartNew(_ =>
            {
                var buffer = new byte[MaxMessageSize];
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int length = socket.ReceiveFrom(buffer, ref from);
                var response = Parse(buffer.Take(length).ToArray());
                if (response.Body.TypeCode != SnmpType.ResponsePdu || response.Body.RequestId != Body.RequestId)
                    throw new InvalidOperationException("unexpected answer to inform " + Body.RequestId);
                return (ISnmpMessage)response;
            }, state);
            if (callback != null)
                task.ContinueWith(t => callback(t));
            return task;
        }

        public ISnmpMessage EndGetResponse(IAsyncResult result)
        {
            try
            {
                return ((Task<ISnmpMessage>)result).Result;
            }
            catch (AggregateException e)
            {
                throw e.InnerException;
            }
        }
    }

    public sealed class Discovery
    {
        readonly SnmpMessage _request;

        public Discovery(int messageId, int requestId, int maxMessageSize)
        {
            _request = new SnmpMessage { Version = VersionCode.V3, MessageId = messageId, MaxMessageSize = maxMessageSize };
            _request.Body.TypeCode = SnmpType.GetRequestPdu;
            _request.Body.RequestId = requestId;
        }

        /// <summary>Sends the discovery request and waits up to timeout ms for the receiver's report.</summary>
        public ReportMessage GetResponse(int timeout, IPEndPoint receiver)
        {
            using (var udp = new UdpClient(receiver.AddressFamily))
            {
                udp.Client.ReceiveTimeout = timeout;
                var bytes = _request.ToBytes();
                udp.Send(bytes, bytes.Length, receiver);
                var from = new IPEndPoint(IPAddress.Any, 0);
                // When no datagram arrives within timeout, UdpClient.Receive throws a
                // SocketException here. SharpSnmpLib reports a discovery that goes unanswered with
                // its own Messaging.TimeoutException.
                var report = SnmpMessage.Parse(udp.Receive(ref from)) as ReportMessage;
                if (report == null)
                    throw new InvalidOperationException("discovery was not answered with a report");
                return report;
            }
        }
    }

    public static class Messenger
    {
        static readonly NumberGenerator MessageIds = new NumberGenerator(1, int.MaxValue);
        static readonly NumberGenerator RequestIds = new NumberGenerator(1, int.MaxValue);

        /// <summary>The largest UDP payload over IPv4.</summary>
        public const int MaxMessageSize = 65507;

        public static int NextMessageId { get { return MessageIds.NextId; } }

        public static Discovery GetNextDiscovery(SnmpType type)
        {
            // The type argument is ignored, and every discovery sent is a GetRequest. SharpSnmpLib
            // passes the type on to the Discovery it builds.
            return new Discovery(NextMessageId, RequestIds.NextId, MaxMessageSize);
        }
    }

    /// <summary>Hands out ids from min to max, then starts again at min.</summary>
    public sealed class NumberGenerator
    {
        readonly int _min;
        readonly int _max;
        int _next;

        public NumberGenerator(int min, int max)
        {
            _min = min;
            _max = max;
            _next = min;
        }

        public int NextId
        {
            get
            {
                lock (this)
                {
                    int id = _next;
                    _next = id >= _max ? _min : id + 1;
                    return id;
                }
            }
        }
    }
}
