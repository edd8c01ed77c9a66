using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace RemoteManagementMessage
{
    /// <summary>
    /// The text header of a message: one line "NACC;type;session id;id;length", where length
    /// counts the bytes of the contents that follow.
    /// </summary>
    public class MessageHeader
    {
        private const string Prefix = "NACC";
        private const char Separator = ';';
        internal const string LineEnd = "\r\n";

        private static int lastID;

        public NaccTypes Type { get; set; }
        public string SessionID { get; set; }
        public int ID { get; set; }
        public int Length { get; set; }

        public MessageHeader(NaccTypes type)
            : this(type, Interlocked.Increment(ref lastID))
        {
        }

        public MessageHeader(NaccTypes type, int id)
        {
            Type = type;
            ID = id;
            SessionID = string.Empty;
        }

        public override string ToString()
        {
            return (string.Join(Separator.ToString(), new string[] { Prefix, Type.ToString(), SessionID ?? string.Empty, ID.ToString(), Length.ToString() }) + LineEnd);
        }

        /// <summary>
        /// Reads a header at the stream's position.
        /// </summary>
        /// <returns>The header, or null when the stream holds no whole header there.</returns>
        public static MessageHeader TryParse(Stream stream)
        {
            string line = ReadLine(stream);
            if (line == null)
            {
                return (null);
            }

            // The session id may hold the separator: the fields round it are taken from both ends.
            string[] fields = line.Split(Separator);
            NaccTypes type;
            int id, length;
            if ((fields.Length < 5) || (fields[0] != Prefix)
                || !Enum.TryParse(fields[1], out type) || !Enum.IsDefined(typeof(NaccTypes), type)
                || !int.TryParse(fields[fields.Length - 2], out id)
                || !int.TryParse(fields[fields.Length - 1], out length) || (length < 0))
            {
                return (null);
            }

            return (new MessageHeader(type, id)
            {
                SessionID = string.Join(Separator.ToString(), fields, 2, fields.Length - 4),
                Length = length
            });
        }

        /// <summary>
        /// Reads UTF-8 text up to the next line end and moves past it.
        /// </summary>
        /// <returns>The line without its end, or null when no line end follows.</returns>
        internal static string ReadLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if ((b == '\n') && (line.Count > 0) && (line[line.Count - 1] == '\r'))
                {
                    line.RemoveAt(line.Count - 1);
                    return (Encoding.UTF8.GetString(line.ToArray(), 0, line.Count));
                }

                line.Add((byte)b);
            }

            return (null);
        }
    }
}
