// Small replacement for the SNMP library that NLogSnmpTarget was written against, which no
// registry serves here: only the members the target calls, plus what its receiver stand-in needs
// to read a message back. Values are BER-encoded as SNMP (RFC 3416) lays them out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    public enum VersionCode { V1 = 0, V2 = 1, V3 = 3 }

    public enum GenericCode { ColdStart, WarmStart, LinkDown, LinkUp, AuthenticationFailure, EgpNeighborLoss, EnterpriseSpecific }

    public enum SnmpType
    {
        Integer32 = 0x02, OctetString = 0x04, Null = 0x05, ObjectIdentifier = 0x06, Sequence = 0x30,
        IPAddress = 0x40, Counter32 = 0x41, TimeTicks = 0x43,
        GetRequestPdu = 0xA0, ResponsePdu = 0xA2, TrapV1Pdu = 0xA4, InformRequestPdu = 0xA6, TrapV2Pdu = 0xA7, ReportPdu = 0xA8
    }

    public interface ISnmpData
    {
        SnmpType TypeCode { get; }
        byte[] GetContent();
    }

    public sealed class OctetString : ISnmpData
    {
        readonly byte[] _raw;
        public OctetString(string text) : this(Encoding.UTF8.GetBytes(text ?? string.Empty)) { }
        public OctetString(byte[] raw) { _raw = raw; }
        public SnmpType TypeCode { get { return SnmpType.OctetString; } }
        public byte[] GetContent() { return _raw; }
        public override string ToString() { return Encoding.UTF8.GetString(_raw); }
        public static readonly OctetString Empty = new OctetString(new byte[0]);
    }

    public sealed class ObjectIdentifier : ISnmpData
    {
        readonly uint[] _arcs;
        public ObjectIdentifier(string dotted) { _arcs = dotted.Split('.').Select(uint.Parse).ToArray(); }
        public ObjectIdentifier(uint[] arcs) { _arcs = arcs; }
        public SnmpType TypeCode { get { return SnmpType.ObjectIdentifier; } }
        public override string ToString() { return string.Join(".", _arcs); }

        public byte[] GetContent()
        {
            var result = new List<byte> { (byte)(_arcs[0] * 40 + (_arcs.Length > 1 ? _arcs[1] : 0)) };
            foreach (var arc in _arcs.Skip(2))
            {
                var chunk = new List<byte> { (byte)(arc & 0x7F) };
                for (var rest = arc >> 7; rest > 0; rest >>= 7)
                    chunk.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                result.AddRange(chunk);
            }
            return result.ToArray();
        }

        internal static ObjectIdentifier Decode(byte[] content)
        {
            var arcs = new List<uint> { (uint)content[0] / 40, (uint)content[0] % 40 };
            uint arc = 0;
            foreach (var b in content.Skip(1))
            {
                arc = (arc << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) == 0) { arcs.Add(arc); arc = 0; }
            }
            return new ObjectIdentifier(arcs.ToArray());
        }
    }

    /// <summary>A signed whole number; also the base of the unsigned SNMP counters below.</summary>
    public class Integer32 : ISnmpData
    {
        readonly long _value;
        public Integer32(long value) { _value = value; }
        public virtual SnmpType TypeCode { get { return SnmpType.Integer32; } }
        public int ToInt32() { return (int)_value; }
        public override string ToString() { return _value.ToString(CultureInfo.InvariantCulture); }

        public byte[] GetContent()
        {
            var bytes = new List<byte>();
            var v = _value;
            do { bytes.Insert(0, (byte)(v & 0xFF)); v >>= 8; } while (v != 0 && v != -1);
            bool unsigned = TypeCode != SnmpType.Integer32;
            if ((_value >= 0 || unsigned) && (bytes[0] & 0x80) != 0) bytes.Insert(0, 0);
            if (_value < 0 && !unsigned && (bytes[0] & 0x80) == 0) bytes.Insert(0, 0xFF);
            return bytes.ToArray();
        }
    }

    /// <summary>
    /// Here TimeTicks and Counter32 derive from Integer32, so a cast to Integer32 works on them, as
    /// SnmpMessage.Parse does for the v1 time stamp. In SharpSnmpLib they are separate types, and
    /// such a cast fails.
    /// </summary>
    public sealed class TimeTicks : Integer32
    {
        public TimeTicks(uint value) : base(value) { }
        public override SnmpType TypeCode { get { return SnmpType.TimeTicks; } }
    }

    public sealed class Counter32 : Integer32
    {
        public Counter32(uint value) : base(value) { }
        public override SnmpType TypeCode { get { return SnmpType.Counter32; } }
    }

    public sealed class IP : ISnmpData
    {
        readonly byte[] _address;
        public IP(byte[] address) { _address = address; }
        public SnmpType TypeCode { get { return SnmpType.IPAddress; } }
        public byte[] GetContent() { return _address; }
        public override string ToString() { return new System.Net.IPAddress(_address).ToString(); }
    }

    public sealed class Null : ISnmpData
    {
        public SnmpType TypeCode { get { return SnmpType.Null; } }
        public byte[] GetContent() { return new byte[0]; }
        public override string ToString() { return "Null"; }
    }

    /// <summary>A constructed value (SEQUENCE or a PDU): its items are encoded one after another.</summary>
    public sealed class Sequence : ISnmpData
    {
        /// <summary>
        /// This stub also builds PDUs with Sequence by taking the tag as an argument. SharpSnmpLib
        /// has its own class for each PDU type, and its Sequence is always tagged SEQUENCE.
        /// </summary>
        public Sequence(SnmpType type, IEnumerable<ISnmpData> items) { TypeCode = type; Items = items.ToList(); }
        public SnmpType TypeCode { get; private set; }
        public List<ISnmpData> Items { get; private set; }
        public byte[] GetContent() { return Items.SelectMany(Ber.Encode).ToArray(); }
    }

    public sealed class Variable
    {
        public Variable(ObjectIdentifier id, ISnmpData data) { Id = id; Data = data; }
        public ObjectIdentifier Id { get; private set; }
        public ISnmpData Data { get; private set; }
        public override string ToString() { return Id + " = " + Data; }
    }

    public static class ByteTool
    {
        /// <summary>Hex text such as "80001F88" (spaces allowed) to its bytes.</summary>
        public static byte[] Convert(string description)
        {
            var hex = new string((description ?? string.Empty).Where(c => !char.IsWhiteSpace(c)).ToArray());
            if (hex.Length % 2 != 0) throw new ArgumentException("hex text needs an even number of digits", "description");
            return Enumerable.Range(0, hex.Length / 2).Select(i => System.Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }
    }

    /// <summary>Basic Encoding Rules: tag, length (short or long form), content.</summary>
    public static class Ber
    {
        public static byte[] Encode(ISnmpData data)
        {
            var content = data.GetContent();
            var stream = new MemoryStream();
            stream.WriteByte((byte)data.TypeCode);
            if (content.Length < 0x80)
            {
                stream.WriteByte((byte)content.Length);
            }
            else
            {
                var length = new List<byte>();
                for (var n = content.Length; n > 0; n >>= 8) length.Insert(0, (byte)(n & 0xFF));
                stream.WriteByte((byte)(0x80 | length.Count));
                stream.Write(length.ToArray(), 0, length.Count);
            }
            stream.Write(content, 0, content.Length);
            return stream.ToArray();
        }

        public static ISnmpData Decode(byte[] buffer)
        {
            int offset = 0;
            return Decode(buffer, ref offset);
        }

        static ISnmpData Decode(byte[] buffer, ref int offset)
        {
            var tag = buffer[offset++];
            int length = buffer[offset++];
            if ((length & 0x80) != 0)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++) length = (length << 8) | buffer[offset++];
            }
            if (offset + length > buffer.Length) throw new InvalidDataException("truncated SNMP value");
            var content = new byte[length];
            Array.Copy(buffer, offset, content, 0, length);
            offset += length;

            if ((tag & 0x20) != 0)
            {
                var items = new List<ISnmpData>();
                for (int inner = 0; inner < content.Length;) items.Add(Decode(content, ref inner));
                return new Sequence((SnmpType)tag, items);
            }
            // Only the tags listed here are read back, and any other one, such as Counter64,
            // Gauge32 or Opaque, throws InvalidDataException. SharpSnmpLib decodes the full set of
            // SNMP data types.
            switch ((SnmpType)tag)
            {
                case SnmpType.OctetString: return new OctetString(content);
                case SnmpType.ObjectIdentifier: return ObjectIdentifier.Decode(content);
                case SnmpType.Null: return new Null();
                case SnmpType.IPAddress: return new IP(content);
                case SnmpType.Integer32:
                    long signed = (content.Length > 0 && (content[0] & 0x80) != 0) ? -1 : 0;
                    foreach (var b in content) signed = (signed << 8) | b;
                    return new Integer32(signed);
                case SnmpType.TimeTicks:
                case SnmpType.Counter32:
                    uint value = 0;
                    foreach (var b in content) value = (value << 8) | b;
                    return (SnmpType)tag == SnmpType.TimeTicks ? (ISnmpData)new TimeTicks(value) : new Counter32(value);
                default:
                    throw new InvalidDataException("unsupported SNMP type 0x" + tag.ToString("X2"));
            }
        }
    }
}
