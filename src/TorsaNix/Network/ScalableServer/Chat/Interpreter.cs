/*
 * Pass-through base for the chat interpreters: entries stay unchanged and messages come back as
 * given, so subclasses override only the hooks they need.
 */
using UnityEngine;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class Interpreter : MonoBehaviour, IReceptionInterpreter, ISendingInterpreter, IMessageTypingInterpreter
	{
		public virtual void Interpret(ChatEntry entry) {}
		public virtual string Interpret(string message, int codeSystem, int broadcastCode, System.Collections.Generic.List<int> recipientIds)
		{
			return message;
		}

		public virtual string InterpretTyping(string message)
		{
			return message;
		}
	}
}
