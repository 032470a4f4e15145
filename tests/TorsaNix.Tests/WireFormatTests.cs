/*
 * Checks that protobuf messages from the generated classes encode and parse back unchanged, and
 * that the generated reflection descriptors are linked to their dependencies. The two request
 * tests wrap one request in a Message inside a Packet and pass it through RoundTrip, then inspect
 * the parsed copy. The descriptor test checks dependency order, shared descriptor instances and
 * the mapping from descriptors to CLR types.
 */
using System.Linq;
using com.zenmerix;
using com.zenmerix.async;
using com.zenmerix.mm;
using Google.Protobuf;
using Xunit;

namespace TorsaNix.Tests
{
    /// <summary>
    /// The packets that ServerConnection frames: a Packet whose Message carries one request.
    /// </summary>
    public class WireFormatTests
    {
        /// <summary>
        /// Encodes the packet, parses the bytes back, and asserts the copy matches by value, hash,
        /// byte-for-byte re-encoding, computed size and the text form of a clone; it returns the
        /// parsed copy so callers can check individual fields.
        /// </summary>
        private static Packet RoundTrip(Packet sent)
        {
            byte[] bytes = sent.ToByteArray();
            Packet received = Packet.Parser.ParseFrom(bytes);

            Assert.Equal(sent, received);
            Assert.Equal(sent.GetHashCode(), received.GetHashCode());
            Assert.Equal(bytes, received.ToByteArray());
            Assert.Equal(bytes.Length, received.CalculateSize());
            Assert.Equal(sent.ToString(), received.Clone().ToString());
            return received;
        }

        [Fact]
        public void CommitActionRequestSurvivesTheWire()
        {
            var request = new CommitActionRequest
            {
                GameId = 1234567890123L,
                PlayerId = 7,
                NextState = ByteString.CopyFrom(1, 2, 3, 250),
                TurnIndex = 12,
                Broadcast = true,
            };
            // Generated repeated fields have no setter, so they are filled after the object
            // initializer.
            request.NextPlayerIds.AddRange(new[] { 3, 9 });
            request.InterruptionPlayer.Add(5);
            // Assigning CommitActionRequest selects that case of the Message request oneof.
            var sent = new Packet { Id = 42, Payload = new Message { RequestNumber = 501, CommitActionRequest = request } };

            Packet received = RoundTrip(sent);

            Assert.Equal(Message.RequestOneofCase.CommitActionRequest, received.Payload.RequestCase);
            Assert.Equal(new[] { 3, 9 }, received.Payload.CommitActionRequest.NextPlayerIds.ToArray());
            // Byte 250 is above 127, so this shows bytes in that range come back unchanged.
            Assert.Equal(250, received.Payload.CommitActionRequest.NextState[3]);
            // Only one oneof case can be set, so the accessor for any other case returns null.
            Assert.Null(received.Payload.AsyncAuthRequest);
        }

        [Fact]
        public void GeneratedRequestSurvivesTheWire()
        {
            var auth = new AsyncAuthRequest
            {
                Name = "alice",
                PartnerToken = new PartnerToken { Token = "secret-token" },
                GameType = "board",
            };
            var sent = new Packet { Id = 1, Payload = new Message { RequestNumber = 400, AsyncAuthRequest = auth } };

            Packet received = RoundTrip(sent);

            Assert.Equal("secret-token", received.Payload.AsyncAuthRequest.PartnerToken.Token);
            Assert.Null(received.Payload.CommitActionRequest);

            // PlayerList is a nested message, reached through Types, and it is round-tripped
            // directly because it is not a Packet.
            var lobby = new LobbyPlayerListRequest.Types.PlayerList();
            lobby.Players.Add(new SmallPlayer { Name = "bob", WWWId = 3 });
            Assert.Equal(lobby, LobbyPlayerListRequest.Types.PlayerList.Parser.ParseFrom(lobby.ToByteArray()));
        }

        [Fact]
        public void DescriptorsLoadWithTheirDependencies()
        {
            var async = AsyncReflection.Descriptor;
            // Dependencies are listed in the order the file imports them, so this assertion also
            // fixes that order.
            Assert.Equal(new[] { "game.proto", "push.proto", "common.proto" }, async.Dependencies.Select(d => d.Name).ToArray());
            // Single also requires exactly one dependency, and Same requires it to be the same
            // instance as AsyncReflection.Descriptor.
            Assert.Same(async, RequestReflection.Descriptor.Dependencies.Single());
            Assert.Equal(typeof(Player), GameReflection.Descriptor.FindTypeByName<Google.Protobuf.Reflection.MessageDescriptor>("Player").ClrType);
            Assert.Equal(typeof(CommitActionRequest), CommitActionRequest.Descriptor.ClrType);
            Assert.Equal("PartnerToken", AsyncAuthRequest.Descriptor.FindFieldByName("partner_token").MessageType.Name);
            Assert.Equal(typeof(Message), Message.Descriptor.ClrType);
        }
    }
}
