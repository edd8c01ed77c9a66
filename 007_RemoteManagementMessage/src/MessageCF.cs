/*
 * Builds, serializes, parses and inspects framed messages made of a text header followed by a list
 * of contents, each tagged with an ID. The factory methods create a V10 header and add contents,
 * adding each content's serialized byte count to Header.Length. TryParse later uses that length to
 * know where the message ends. It reads the header from a stream, then reads contents one by one
 * until that span is used up. The GetAs methods look up contents by ID to read back what the
 * matching Create method wrote, and MakeSecure and MakeUnsecure transform every content with a key
 * and recompute the length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace RemoteManagementMessage
{
    /// <summary>
    /// Message kinds carried in the header; the factory methods here create only V10, V10ACK and
    /// V10NAK.
    /// </summary>
    public enum NaccTypes
    {
        V10,
        V10ACK,
        V10NAK,
        Data,
        Reset,
        Close,
        UploadNameplate,
        Heartbeat,
        EstablishMessage
    };

    /// <summary>
    /// Content tags, used in groups: Sender, Message and EventArgs for user interface messages,
    /// Control and ControlData for control messages, and XmlPath and XmlData for fluidics messages.
    /// </summary>
    public enum HeaderContentIDs
    {
        Sender,
        Message,
        EventArgs,
        XmlPath,
        XmlData,
        Control,
        ControlData
    }

    internal enum ContentSecureModes
    {
        Unsecured,
        Secured
    }

    public class Message
    {
        public MessageHeader Header { get; set; }
        public List<Content> Contents { get; set; }

        /// <summary>
        /// Used only by the factory methods, which then grow Header.Length by each added content's
        /// byte count.
        /// </summary>
        private Message(NaccTypes type)
        {
            Header = new MessageHeader(type);
            Contents = new List<Content>();
        }

        protected Message(MessageHeader header, List<Content> contents)
        {
            Header = header;
            // A null list becomes empty, so GetBytes, ToString and the GetAs lookups can enumerate
            // Contents without a null check; the ack and nak factories pass null and rely on this.
            Contents = contents ?? new List<Content>();
        }

        private void CalculateLength()
        {
            // Counts the header as string characters plus the serialized bytes of every content.
            // The Count check is needed because Aggregate without a seed throws on an empty
            // sequence.
            Header.Length = Header.ToString().Length
                + (Contents.Count > 0
                    ? Contents.Select(c => c.Bytes.Length).Aggregate((a, b) => a + b)
                    : 0
                  );
        }

        /// <summary>
        /// Returns false and leaves msg null when the header cannot be read, when the buffer is
        /// shorter than the header bytes plus Header.Length, when a content fails to parse, or when
        /// the contents overrun that end. Example: a 20-byte header with Length 30 needs at least
        /// 50 bytes, and contents of 12 and 18 bytes end exactly at 50; any bytes past 50 are
        /// ignored.
        /// </summary>
        public static bool TryParse(List<byte> data, out Message msg)
        {
            msg = null;

            int index = 0;
            List<Content> nContents = new List<Content>();
            MemoryStream dataStream = new MemoryStream(data.ToArray());
            dataStream.Position = index;

            MessageHeader nHeader = MessageHeader.TryParse(dataStream);
            if (nHeader == null)
            {
                return (false); // return false because TryParse is failed.
            }

            if (data.Count < (nHeader.Length + Encoding.UTF8.GetByteCount(nHeader.ToString())))
            {
                return (false);
            }

            // Skips the header by the UTF-8 size of its re-serialized text, so the stream points
            // at the first content.
            index += Encoding.UTF8.GetByteCount(nHeader.ToString());
            dataStream.Position = index;

            while (index < (nHeader.Length + Encoding.UTF8.GetByteCount(nHeader.ToString())))
            {
                Content nContent = Content.TryParse(dataStream);
                if (nContent == null)
                {
                    return (false);
                }

                nContents.Add(nContent);

                // Advances by the content's re-serialized size and resets the stream there, so
                // each pass starts at the next content.
                index += nContent.ToBytes().Length;
                dataStream.Position = index;
            }

            // A last content that runs past the declared end leaves index greater than that end,
            // and the message is rejected here.
            if (index != (nHeader.Length + Encoding.UTF8.GetByteCount(nHeader.ToString())))
            {
                return (false);
            }

            // Create message.
            msg = new Message(nHeader, nContents);

            return (true);
        }

        /// <summary>
        /// Method to convert the message to bytes.
        /// </summary>
        /// <returns>The header and contents as a byte array.</returns>
        public byte[] GetBytes()
        {
            // The header text comes first, then the contents in list order, which is the layout
            // TryParse reads.
            List<byte> bytes = new List<byte>();
            bytes.AddRange(Encoding.UTF8.GetBytes(Header.ToString()));            
            Contents.ForEach(c => bytes.AddRange(c.ToBytes()));           

            return (bytes.ToArray());
        }

        /// <summary>
        /// Converts the message to bytes with the given session ID.
        /// </summary>
        /// <returns>The message as byte array.</returns>
        public byte[] ToBytes(string sessionID)
        {
            // The session ID stays set on this header after the call.
            Header.SessionID = sessionID;
            return (GetBytes());
        }

        /// <summary>
        /// Converts the message as string.
        /// </summary>
        /// <returns>A string value that contains the header and the contents.</returns>
        public override string ToString()
        {
            return (
                Header.ToString() +
                (
                    (Contents.Count > 0)
                    ? Contents.Select(c => c.ToString()).Aggregate((a, b) => a + b)
                    : string.Empty
                )
            );
        }

        /// <summary>
        /// Returns the new content's serialized size so callers can add it to Header.Length; adding
        /// a content does not update the length by itself.
        /// </summary>
        public int AddContent(HeaderContentIDs id, string content)
        {
            Content c = new Content(id, content);
            Contents.Add(c);

            return (c.ToBytes().Length);
        }

        public static Message CreateUIMessage(string msg, string sender, string eventArgs)
        {
            Message returnValue = new Message(NaccTypes.V10);

            // Each returned size adds to Header.Length, so the length ends up covering exactly
            // these three contents, the span TryParse reads after the header.
            returnValue.Header.Length += returnValue.AddContent(HeaderContentIDs.Message, msg);
            returnValue.Header.Length += returnValue.AddContent(HeaderContentIDs.Sender, sender);
            returnValue.Header.Length += returnValue.AddContent(HeaderContentIDs.EventArgs, eventArgs);

            return (returnValue);
        }

        /// <summary>
        /// Creates an ack message.
        /// </summary>
        /// <returns>Returns an ack Message object.</returns>
        public Message CreateAckMessage()
        {
            // The ack reuses the original header ID and session ID and carries no contents.
            return (new Message(new MessageHeader(NaccTypes.V10ACK, Header.ID) { SessionID = Header.SessionID }, null));
        }

        /// <summary>
        /// Creates a Nak Message.
        /// </summary>
        /// <returns>Returns a Nak Message object.</returns>
        public Message CreateNakMessage()
        {
            // Carries the original header ID only, with no contents.
            return (new Message(new MessageHeader(NaccTypes.V10NAK, Header.ID), null));
        }

        public bool GetAsUserInterfaceMessage(out string message, out string sender, out string eventargs)
        {
            Content contentMsg, contentSender, contentArgs;

            eventargs = sender = message = string.Empty;

            // SingleOrDefault yields null when an ID is absent and throws
            // InvalidOperationException when the ID occurs more than once.
            contentMsg = Contents.SingleOrDefault(c => c.ID == HeaderContentIDs.Message);
            contentSender = Contents.SingleOrDefault(c => c.ID == HeaderContentIDs.Sender);
            contentArgs = Contents.SingleOrDefault(c => c.ID == HeaderContentIDs.EventArgs);

            // All three contents are required; on false the outputs stay empty strings.
            if ((contentMsg == null) || (contentSender == null) || (contentArgs == null))
            {
                return (false);
            }

            message = contentMsg.ContentString;
            sender = contentSender.ContentString;
            eventargs = contentArgs.ContentString;

            return (true);
        }

        /// <summary>
        /// Encryption changes each content's size, so Header.Length is rebuilt from the transformed
        /// contents. Like the factories, it counts content bytes only.
        /// </summary>
        public void MakeSecure(byte[] key)
        {
            int length = 0;
            Contents.ForEach(c =>
            {
                c.MakeSecure(key);
                length += c.ToBytes().Length;
            });
            Header.Length = length;
        }

        /// <summary>
        /// Reverses MakeSecure with the same key and rebuilds Header.Length the same way.
        /// </summary>
        public void MakeUnsecure(byte[] key)
        {
            int length = 0;
            Contents.ForEach(c =>
            {
                c.MakeUnsecure(key);
                length += c.ToBytes().Length;
            });
            Header.Length = length;
        }

        public bool GetAsControlMessage(out string controlID, out string controlArg)
        {
            controlID = controlArg = string.Empty;

            Content contentCtrlId, contentArgs;
            contentCtrlId = Contents.SingleOrDefault(c => c.ID == HeaderContentIDs.Control);
            contentArgs = Contents.SingleOrDefault(c => c.ID == HeaderContentIDs.ControlData);

            // Both contents are required, and a duplicated ID throws, as in
            // GetAsUserInterfaceMessage.
            if ((contentCtrlId == null) || (contentArgs == null))
            {
                return (false);
            }

            controlID = contentCtrlId.ContentString;
            controlArg = contentArgs.ContentString;

            return (true);
        }

        public static Message CreateControlMessage(string id, string arg)
        {
            Message returnValue = new Message(NaccTypes.V10);

            // GetAsControlMessage finds these contents by ID, so reading does not depend on their
            // order.
            returnValue.Header.Length += returnValue.AddContent(HeaderContentIDs.Control, id);
            returnValue.Header.Length += returnValue.AddContent(HeaderContentIDs.ControlData, arg);

            return (returnValue);
        }

        /// <summary>
        /// A control message whose arguments travel as one ControlData content, joined by ':'.
        /// </summary>
        public static Message CreateControlMessage(string id, string[] args)
        {
            // Example: args {"a", "b"} send ControlData "a:b", and an empty array sends an empty
            // string.
            return (CreateControlMessage(id, string.Join(":", args)));
        }

        public bool GetAsFluidicsMessage(out string xmlPath, out string xmlData)
        {
            xmlPath = xmlData = string.Empty;

            Content contentCtrlId, contentArgs;
            contentCtrlId = Contents.SingleOrDefault(c => c.ID == HeaderContentIDs.XmlPath);
            contentArgs = Contents.SingleOrDefault(c => c.ID == HeaderContentIDs.XmlData);

            // Both XmlPath and XmlData must be present; otherwise the outputs stay empty.
            if ((contentCtrlId == null) || (contentArgs == null))
            {
                return (false);
            }

            xmlPath = contentCtrlId.ContentString;
            xmlData = contentArgs.ContentString;

            return (true);
        }

        public static Message CreateFluidicsMessage(string xmlPath, string xmlData)
        {
            Message returnValue = new Message(NaccTypes.V10);

            // Written in the pair that GetAsFluidicsMessage reads back.
            returnValue.Header.Length += returnValue.AddContent(HeaderContentIDs.XmlPath, xmlPath);
            returnValue.Header.Length += returnValue.AddContent(HeaderContentIDs.XmlData, xmlData);

            return (returnValue);
        }
    }
}
