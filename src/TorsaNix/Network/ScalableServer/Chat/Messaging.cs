/*
 * Declares interpreters for outgoing chat text, received chat entries and text being typed.
 */
namespace TorsaNix.Network.ScalableServer.Chat
{
    public interface ISendingInterpreter
    {
        /// <summary>
        /// Takes the message, two integer codes and a list of recipient ids, and returns a string.
        /// </summary>
        string Interpret(string message, int codeSystem, int broadcastCode, System.Collections.Generic.List<int> recipientIds);
    }

    public interface IReceptionInterpreter
    {
        void Interpret(ChatEntry entry);
    }

    public interface IMessageTypingInterpreter
    {
        string InterpretTyping(string message);
    }
}
