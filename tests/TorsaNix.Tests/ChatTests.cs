/*
 * Drives chat between this client, online as Alice, and peers such as Bob and Carol that an Online
 * harness adds, then polls with RunUntil until the Chat objects on each side hold the expected
 * entries. This client's chats are built directly on its ChatWorkflow, while a peer's chat is
 * reached as a dynamic object built by type name. Interpreters come from one helper that fills
 * their serialized data before they activate and, given a chat, registers them for all three
 * stages. InterpreterRules runs without Online and calls interpreters directly on hand-made
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNix.Network.ScalableServer;
using TorsaNix.Network.ScalableServer.Chat;
using UnityEngine;
using Xunit;

namespace TorsaNix.Tests
{
    /// <summary>
    /// Chat between this client and other players' clients, on the chat workflow that
    /// ScalableServerManager joins, as ChatContent creates it.
    /// </summary>
    public class ChatTests
    {
        /// <summary>
        /// Returns dynamic because peer.Create builds the chat from a type name, so its members
        /// bind at run time; a null gameId gives the lobby chat, and a game's id that game's chat.
        /// </summary>
        internal static dynamic ChatOf(Peer peer, long? gameId = null)
        {
            return peer.Create("TorsaNix.Network.ScalableServer.Chat.Chat", (object)peer.Core.ScalableServerManager.ChatWorkflow, gameId);
        }

        /// <summary>
        /// Returns a list that the callback fills with each notification posted under identifier
        /// for this chat, so a test can wait on its Count.
        /// </summary>
        private static List<T> Posted<T>(Online online, string identifier, Chat chat)
        {
            var posted = new List<T>();
            // The detour through object is what lets the notification be cast to the unconstrained
            // T; a direct cast from a non-generic type does not compile.
            online.Core.NotificationCenter.AddObserver(posted, identifier, notification => posted.Add((T)(object)notification), chat);
            return posted;
        }

        /// <summary>
        /// An interpreter on a GameObject, its data set as the scene sets it, registered for the
        /// three stages as ChatContentController registers it.
        /// </summary>
        private static T Interpreter<T>(Chat chat, string dataField = null, object data = null) where T : Interpreter
        {
            var gameObject = new GameObject(typeof(T).Name);
            // Inactive, the object holds back Awake and OnEnable, which AddComponent would
            // otherwise run at once, until SetActive(true), after SetField has put the data in
            // place.
            gameObject.SetActive(false);
            T interpreter = gameObject.AddComponent<T>();
            if (dataField != null)
            {
                EngineLoop.SetField(interpreter, dataField, data);
            }
            gameObject.SetActive(true);
            // With a null chat nothing is registered, and the interpreter is called directly, as
            // InterpreterRules does.
            chat?.RegisterReceptionInterpreter(interpreter);
            chat?.RegisterSendingInterpreter(interpreter);
            chat?.RegisterTypingInterpreter(interpreter);
            return interpreter;
        }

        private static SmileyData Smileys()
        {
            return new SmileyData { datas = new[] { new SmileyData.Data { TextModels = new[] { ":)", ":-)" }, SpriteCode = "smile" } } };
        }

        [Fact]
        public void MessagesReachTheOtherClientsChatNewestFirst()
        {
            using (var online = new Online())
            {
                Assert.True(online.GoOnline(Online.Alice));
                // With room for two entries, the third message pushes the first out.
                var chat = new Chat(online.Core.ScalableServerManager.ChatWorkflow) { MessagesCountMaximum = 2 };
                List<ChatEntryReceivedNotification> posted = Posted<ChatEntryReceivedNotification>(online, ChatEntryReceivedNotification.Identifier, chat);
                online.Core.ScalableServerManager.LobbyWorkflow.EnterLobby(success => { });
                dynamic bobChat = ChatOf(online.AddPeerInLobby(Online.Bob));

                bobChat.SendMessage("one");
                bobChat.SendMessage("two");
                // The received text equals MessageLengthMaximum x's, so a text longer than that
                // limit is cut to it.
                bobChat.SendMessage(new string('x', 600));
                // Three notifications arrive though only two entries stay: each message still
                // posts one.
                online.RunUntil(() => posted.Count == 3);

                Assert.Equal(2, chat.EntriesCount);
                Assert.Same(posted[2].Entry, chat.EntryAtIndex(0));
                Assert.Equal(new string('x', Chat.MessageLengthMaximum), chat.EntryAtIndex(0).Text);
                Assert.Equal("two", chat.EntryAtIndex(1).Text);
                Assert.Equal(1002, chat.EntryAtIndex(1).GlobalPlayerID);
                Assert.False(chat.EntryAtIndex(1).IsFromMe);
            }
        }

        [Fact]
        public void RefreshHistoryReplacesTheEntriesWithTheServersHistory()
        {
            using (var online = new Online())
            {
                Assert.True(online.GoOnline(Online.Alice));
                var chat = new Chat(online.Core.ScalableServerManager.ChatWorkflow);
                List<ChatHistoryReceivedNotification> posted = Posted<ChatHistoryReceivedNotification>(online, ChatHistoryReceivedNotification.Identifier, chat);
                online.Core.ScalableServerManager.LobbyWorkflow.EnterLobby(success => { });
                dynamic bobChat = ChatOf(online.AddPeerInLobby(Online.Bob));
                bobChat.SendMessage("first");
                online.RunUntil(() => chat.EntriesCount == 1);
                chat.SendMessage("second");
                online.RunUntil(() => chat.EntriesCount == 2);

                // Clear empties the local list, so the entries checked afterwards can only come
                // from the server's history.
                chat.Clear();
                chat.RefreshHistory();
                online.RunUntil(() => posted.Count == 1);
                // The history keeps newest-first order, and the message this client sent returns
                // flagged IsFromMe.
                Assert.Equal(new[] { "second", "first" }, chat.Entries.Select(entry => entry.Text));
                Assert.True(chat.EntryAtIndex(0).IsFromMe);
            }
        }

        [Fact]
        public void InterpretersRewriteWhatIsSentAndReceived()
        {
            using (var online = new Online())
            {
                Assert.True(online.GoOnline(Online.Alice));
                var chat = new Chat(online.Core.ScalableServerManager.ChatWorkflow);
                var premade = new PremadeSentenceData { datas = new[] { new PremadeSentenceData.Data { Code = 10, TranslationKey = "Chat.AdministrativeMessage.Help.help" } } };
                // The interpreters are registered only on this client's chat, each for reception,
                // sending and typing.
                Interpreter<CodeInterpreter>(chat, "_premadeSentenceData", premade);
                Interpreter<WhisperInterpreter>(chat);
                Interpreter<SmileyInterpreter>(chat, "_smileyData", Smileys());
                Interpreter<PseudoInterpreter>(chat);
                Interpreter<DateInterpreter>(chat);
                online.Core.ScalableServerManager.LobbyWorkflow.EnterLobby(success => { });
                Peer bob = online.AddPeerInLobby(Online.Bob);
                dynamic bobChat = ChatOf(bob);
                dynamic carolChat = ChatOf(online.AddPeerInLobby(Online.Carol));

                bobChat.SendMessage("hi :)");
                online.RunUntil(() => chat.EntriesCount == 1);
                ChatEntry received = chat.EntryAtIndex(0);
                // The received smiley becomes the sprite tag plus a space in TextInterpreted.
                Assert.Equal("hi <sprite name=\"smile\"> ", received.TextInterpreted);
                // "t" is the current culture's short time pattern, the same format the date
                // interpreter is checked against.
                Assert.Equal(received.DateTime.ToString("t"), received.DateTimeInterpreted);

                chat.SendMessage("/bob psst");
                // Code 10 is in the premade data, so on sending "typed" is replaced by the
                // sentence for its translation key, and Carol receives that sentence as Text.
                chat.SendMessage("typed", code: 10);
                online.RunUntil(() => chat.EntriesCount == 3 && bobChat.EntriesCount == 3 && carolChat.EntriesCount == 2);
                Assert.Equal("hi :)", carolChat.EntryAtIndex(1).Text);
                Assert.Equal("Type /name followed by your text to whisper to a player.", carolChat.EntryAtIndex(0).Text);
                Assert.Equal(" psst", bobChat.EntryAtIndex(1).Text);
                // Index 1 is Alice's own whisper, just after the newer code message; her own
                // entries show the name Me.
                Assert.Equal("Me", chat.EntryAtIndex(1).PlayerNameInterpreted);

                // Bob whispers through his workflow to player id 1001, which this client's chat
                // receives.
                bob.Core.ScalableServerManager.ChatWorkflow.SendMessage("secret", null, new List<int> { 1001 }, 0);
                online.RunUntil(() => chat.EntriesCount == 4);
                Assert.Equal("(whisper) secret", chat.EntryAtIndex(0).TextInterpreted);
                Assert.Equal("hi :)", chat.InterpretMessage("hi :)"));
            }
        }

        [Fact]
        public void InterpreterRules()
        {
            var recipients = new List<int>();
            // With no chat behind it, the whisper interpreter leaves "/dave hi" as is and adds no
            // recipient.
            Assert.Equal("/dave hi", Interpreter<WhisperInterpreter>(null).Interpret("/dave hi", 0, 0, recipients));
            Assert.Empty(recipients);

            // With no premade data set, code 11 finds no sentence: the interpreted text stays as
            // sent, and the sending form keeps "typed".
            var unknownCode = new ChatEntry(new ChatEntryRaw { Text = "as sent", CodeSystem = 11, PlayerName = "bob" });
            Interpreter<CodeInterpreter>(null).Interpret(unknownCode);
            Assert.Equal("as sent", unknownCode.TextInterpreted);
            Assert.Equal("typed", Interpreter<CodeInterpreter>(null).Interpret("typed", 11, 0, recipients));

            // ":)" glued to "a" stays, while the standalone ":-)" becomes the sprite; a smiley as
            // player name gets the sprite at 250% size.
            var smileys = new ChatEntry(new ChatEntryRaw { Text = "a:) :-)", PlayerName = ":)" });
            SmileyInterpreter smiley = Interpreter<SmileyInterpreter>(null, "_smileyData", Smileys());
            smiley.Interpret(smileys);
            Assert.Equal("a:) <sprite name=\"smile\"> ", smileys.TextInterpreted);
            Assert.Equal("<size=250%><sprite name=\"smile\"> ", smileys.PlayerNameInterpreted);

            var system = new ChatEntry(new ChatEntryRaw { CodeSystem = 4, Text = "" }) { IsFromMe = true };
            var fields = new[] { "TableViewCellPrefabSystem", "TableViewCellPrefabLocalPlayer" };
            GameObject[] prefabs = fields.Select(name => new GameObject(name)).ToArray();
            StyleInterpreter style = Interpreter<StyleInterpreter>(null);
            for (int i = 0; i < fields.Length; i++)
            {
                EngineLoop.SetField(style, fields[i], prefabs[i]);
            }
            style.Interpret(system);
            Assert.Same(prefabs[0], system.TableViewCellPrefab);
            // Once the code is cleared, the entry, still IsFromMe and now IsBuddy, gets the
            // local-player prefab.
            system.CodeSystem = 0;
            system.IsBuddy = true;
            style.Interpret(system);
            Assert.Same(prefabs[1], system.TableViewCellPrefab);
            // Each GameObject constructor adds the object to EngineLoop's static list, and this
            // test, run without Online, resets EngineLoop itself.
            EngineLoop.Reset();
        }

        [Fact]
        public void AGameChatReachesThePlayersOfThatGameOnly()
        {
            using (var online = new Online())
            {
                Assert.True(online.GoOnline(Online.Alice));
                online.Core.ScalableServerManager.LobbyWorkflow.EnterLobby();
                Peer bob = online.AddPeer(Online.Bob);
                long gameId = GameTests.PlayWithBob(online, bob, null);
                dynamic carolChat = ChatOf(online.AddPeerInLobby(Online.Carol));
                dynamic bobChat = ChatOf(bob, gameId);
                // The same client holds the lobby chat and the game's chat.
                var lobbyChat = new Chat(online.Core.ScalableServerManager.ChatWorkflow);
                var chat = new Chat(online.Core.ScalableServerManager.ChatWorkflow, gameId);

                carolChat.SendMessage("anyone for a game?");
                online.RunUntil(() => lobbyChat.EntriesCount == 1 && carolChat.EntriesCount == 1);
                chat.SendMessage("good game");
                online.RunUntil(() => bobChat.EntriesCount == 1 && chat.EntriesCount == 1);
                bobChat.Clear();
                bobChat.RefreshHistory();
                online.RunUntil(() => bobChat.EntriesCount == 1);
                Assert.Equal("good game", bobChat.EntryAtIndex(0).Text);
                Assert.Equal(1, carolChat.EntriesCount);

                // The game chat is refreshed without Clear yet ends with one entry, and the lobby
                // history holds only Carol's message, so neither history takes in the other chat's
                // messages.
                chat.RefreshHistory();
                lobbyChat.Clear();
                lobbyChat.RefreshHistory();
                online.RunUntil(() => lobbyChat.EntriesCount == 1);
                Assert.Equal("anyone for a game?", lobbyChat.EntryAtIndex(0).Text);
                Assert.Equal("good game", Assert.Single(chat.Entries).Text);
            }
        }
    }
}
