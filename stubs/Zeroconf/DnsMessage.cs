// Stand-in for the Zeroconf package, written for this project: writes DNS questions and reads the
// PTR, SRV, TXT and A records of DNS answers (RFC 1035 wire format, with name compression).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Zeroconf
{
    internal class DnsRecord
    {
        public string Name;
        public ushort Type;
        /// <summary>PTR: the name pointed to; SRV: the host name.</summary>
        public string Target;
        public int Port;
        public IPAddress Address;
        public List<string> Texts;
    }

    internal static class DnsMessage
    {
        public const ushort A = 1, PTR = 12, TXT = 16, SRV = 33;

        /// <summary>
        /// Names end with a dot and compare without regard to case.
        /// </summary>
        public static string Fqdn(string name)
        {
            return name.EndsWith(".") ? name : name + ".";
        }

        public static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static byte[] Query(IList<KeyValuePair<string, ushort>> questions)
        {
            var stream = new MemoryStream();
            // ID 0, flags 0 (standard query), question count, no records.
            Write16(stream, 0);
            Write16(stream, 0);
            Write16(stream, questions.Count);
            Write16(stream, 0);
            Write16(stream, 0);
            Write16(stream, 0);
            foreach (var q in questions)
            {
                WriteName(stream, q.Key);
                Write16(stream, q.Value);
                Write16(stream, 1);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// The records of all sections of a response; null for a query or a malformed message.
        /// </summary>
        public static List<DnsRecord> ParseResponse(byte[] b)
        {
            try
            {
                if (b.Length < 12 || (b[2] & 0x80) == 0)
                    return null;
                int pos = 12;
                for (int i = Read16(b, 4); i > 0; i--)
                {
                    ReadName(b, ref pos);
                    pos += 4;
                }
                var records = new List<DnsRecord>();
                int count = Read16(b, 6) + Read16(b, 8) + Read16(b, 10);
                for (int i = 0; i < count; i++)
                {
                    var r = new DnsRecord { Name = ReadName(b, ref pos), Type = (ushort)Read16(b, pos) };
                    int length = Read16(b, pos + 8);
                    pos += 10;
                    int end = pos + length;
                    if (end > b.Length)
                        return null;
                    switch (r.Type)
                    {
                        case PTR:
                            r.Target = ReadName(b, ref pos);
                            break;
                        case SRV:
                            r.Port = Read16(b, pos + 4);
                            pos += 6;
                            r.Target = ReadName(b, ref pos);
                            break;
                        case TXT:
                            r.Texts = new List<string>();
                            while (pos < end)
                            {
                                int n = b[pos++];
                                r.Texts.Add(Encoding.UTF8.GetString(b, pos, n));
                                pos += n;
                            }
                            break;
                        case A:
                            if (length == 4)
                                r.Address = new IPAddress(new[] { b[pos], b[pos + 1], b[pos + 2], b[pos + 3] });
                            break;
                    }
                    pos = end;
                    if (r.Type == PTR || r.Type == SRV || r.Type == TXT || r.Address != null)
                        records.Add(r);
                }
                return records;
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        internal static string ReadName(byte[] b, ref int pos)
        {
            var name = new StringBuilder();
            int p = pos, jumps = 0;
            while (true)
            {
                int length = b[p];
                if ((length & 0xC0) == 0xC0)
                {
                    if (jumps++ == 0)
                        pos = p + 2;
                    if (jumps > 64)
                        throw new IndexOutOfRangeException();
                    p = ((length & 0x3F) << 8) | b[p + 1];
                    continue;
                }
                p++;
                if (length == 0)
                    break;
                name.Append(Encoding.UTF8.GetString(b, p, length)).Append('.');
                p += length;
            }
            if (jumps == 0)
                pos = p;
            return name.Length == 0 ? "." : name.ToString();
        }

        internal static int Read16(byte[] b, int pos)
        {
            return (b[pos] << 8) | b[pos + 1];
        }

        /// <summary>
        /// Labels split at dots (an instance name keeps its own spaces), without compression.
        /// </summary>
        internal static void WriteName(Stream stream, string name)
        {
            foreach (string label in name.TrimEnd('.').Split('.'))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(label);
                stream.WriteByte((byte)bytes.Length);
                stream.Write(bytes, 0, bytes.Length);
            }
            stream.WriteByte(0);
        }

        internal static void Write16(Stream stream, int value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }
    }
}
