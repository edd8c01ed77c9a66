using System;
using System.Collections.Generic;
using System.Linq;
using RemoteManagementMessage;
using Xunit;

namespace Braneza.Tests
{
    public class RemoteManagementMessageTests
    {
        static readonly byte[] Key = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();

        public static IEnumerable<object[]> Messages()
        {
            Message ui = Message.CreateUIMessage("Click", "ButtonOk", "<args/>");
            yield return new object[] { ui };
            yield return new object[] { Message.CreateControlMessage("RawData", "<RawDataView>Ä</RawDataView>") };
            yield return new object[] { Message.CreateControlMessage("Register", new[] { "MachineID", "42", "Version", "1.0" }) };
            yield return new object[] { Message.CreateFluidicsMessage("ZZZ", "<UIData/>") };
            yield return new object[] { ui.CreateAckMessage() };
            yield return new object[] { ui.CreateNakMessage() };
        }

        static Message RoundTrip(Message message)
        {
            Message parsed;
            Assert.True(Message.TryParse(message.GetBytes().ToList(), out parsed));
            Assert.Equal(message.GetBytes(), parsed.GetBytes());
            Assert.Equal(message.Header.Type, parsed.Header.Type);
            Assert.Equal(message.Header.ID, parsed.Header.ID);
            return parsed;
        }

        [Theory]
        [MemberData(nameof(Messages))]
        public void MessageSurvivesGetBytesAndTryParse(Message message)
        {
            Message parsed = RoundTrip(message);
            Assert.Equal(message.ToString(), parsed.ToString());
        }

        [Theory]
        [MemberData(nameof(Messages))]
        public void SecureMessageSurvivesAndDecrypts(Message message)
        {
            string plain = message.ToString();
            message.MakeSecure(Key);
            Message parsed = RoundTrip(message);
            parsed.MakeUnsecure(Key);
            Assert.Equal(plain, parsed.ToString());
        }

        [Fact]
        public void ControlMessageCarriesItsArguments()
        {
            Message parsed = RoundTrip(Message.CreateControlMessage("Register", new[] { "MachineID", "42" }));
            string id, arg;
            Assert.True(parsed.GetAsControlMessage(out id, out arg));
            Assert.Equal("Register", id);
            Assert.Equal("MachineID:42", arg);
        }

        [Fact]
        public void PartialBufferDoesNotParse()
        {
            byte[] bytes = Message.CreateUIMessage("Click", "ButtonOk", "<args/>").GetBytes();
            for (int length = 0; length < bytes.Length; length++)
            {
                Message parsed;
                Assert.False(Message.TryParse(bytes.Take(length).ToList(), out parsed), "prefix of " + length);
            }
        }

        [Fact]
        public void ReaderTakesMessagesOneAfterAnother()
        {
            // As the socket readers do: parse, drop GetBytes().Length bytes, parse again.
            Message first = Message.CreateControlMessage("A", "1");
            Message second = Message.CreateFluidicsMessage("B", "2");
            second.Header.Type = NaccTypes.Data;
            second.Header.SessionID = "session;with;separators";
            List<byte> buffer = first.GetBytes().Concat(second.GetBytes()).Concat(new byte[] { 78, 65 }).ToList();

            Message parsed;
            Assert.True(Message.TryParse(buffer, out parsed));
            buffer.RemoveRange(0, parsed.GetBytes().Length);
            Assert.True(Message.TryParse(buffer, out parsed));
            Assert.Equal(NaccTypes.Data, parsed.Header.Type);
            Assert.Equal("session;with;separators", parsed.Header.SessionID);
            buffer.RemoveRange(0, parsed.GetBytes().Length);
            Assert.False(Message.TryParse(buffer, out parsed));
        }
    }
}
