using System;
using System.IO;
using System.Linq;
using System.Text;

namespace RemoteManagementMessage
{
    /// <summary>
    /// One content of a message: a line "id;secure mode;length", then length bytes of payload.
    /// The payload is the UTF-8 text, or, made secure, the Base64 text of its AES cipher.
    /// </summary>
    public class Content
    {
        private const char Separator = ';';

        public HeaderContentIDs ID { get; private set; }
        internal ContentSecureModes SecureMode { get; private set; }
        public byte[] Bytes { get; private set; }

        public string ContentString
        {
            get { return (Encoding.UTF8.GetString(Bytes, 0, Bytes.Length)); }
        }

        public Content(HeaderContentIDs id, string content)
            : this(id, ContentSecureModes.Unsecured, Encoding.UTF8.GetBytes(content ?? string.Empty))
        {
        }

        private Content(HeaderContentIDs id, ContentSecureModes secureMode, byte[] bytes)
        {
            ID = id;
            SecureMode = secureMode;
            Bytes = bytes;
        }

        private string HeaderLine()
        {
            return (ID.ToString() + Separator + SecureMode.ToString() + Separator + Bytes.Length.ToString() + MessageHeader.LineEnd);
        }

        public byte[] ToBytes()
        {
            return (Encoding.UTF8.GetBytes(HeaderLine()).Concat(Bytes).ToArray());
        }

        public override string ToString()
        {
            return (HeaderLine() + ContentString);
        }

        /// <summary>
        /// Reads a content at the stream's position.
        /// </summary>
        /// <returns>The content, or null when the stream holds no whole content there.</returns>
        public static Content TryParse(Stream stream)
        {
            string line = MessageHeader.ReadLine(stream);
            if (line == null)
            {
                return (null);
            }

            string[] fields = line.Split(Separator);
            HeaderContentIDs id;
            ContentSecureModes secureMode;
            int length;
            if ((fields.Length != 3)
                || !Enum.TryParse(fields[0], out id) || !Enum.IsDefined(typeof(HeaderContentIDs), id)
                || !Enum.TryParse(fields[1], out secureMode) || !Enum.IsDefined(typeof(ContentSecureModes), secureMode)
                || !int.TryParse(fields[2], out length) || (length < 0) || (length > stream.Length - stream.Position))
            {
                return (null);
            }

            byte[] bytes = new byte[length];
            stream.Read(bytes, 0, length);

            return (new Content(id, secureMode, bytes));
        }

        public void MakeSecure(byte[] key)
        {
            if (SecureMode == ContentSecureModes.Secured)
            {
                return;
            }

            Bytes = Encoding.ASCII.GetBytes(Convert.ToBase64String(Security.Encrypt(key, ContentString)));
            SecureMode = ContentSecureModes.Secured;
        }

        public void MakeUnsecure(byte[] key)
        {
            if (SecureMode == ContentSecureModes.Unsecured)
            {
                return;
            }

            Bytes = Encoding.UTF8.GetBytes(Security.Decrypt(key, Convert.FromBase64String(ContentString)));
            SecureMode = ContentSecureModes.Unsecured;
        }
    }
}
