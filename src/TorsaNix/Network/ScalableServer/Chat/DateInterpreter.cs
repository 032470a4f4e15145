/*
 * Shows today's entries as a local short time; older entries keep the short date set by ChatEntry.
 */
using TorsaNix.Network.ScalableServer.Chat;
using System;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class DateInterpreter : Interpreter
	{
		public override void Interpret(ChatEntry entry)
		{
			if(entry.DateTime.Date != DateTime.Today)
			{
				return;
			}

			entry.DateTimeInterpreted = entry.DateTime.ToLocalTime().ToString("t");
		}
	}
}
