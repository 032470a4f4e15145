/*
 * Typed shape of the history-summaries response: a status, an error flag, and summaries keyed by
 * text, each holding a loose dictionary of values.
 */
using System;
using System.Collections.Generic;
using TorsaNix.Utils;

namespace TorsaNix.Network.RestApi
{
	[Serializable]
	public class ApiOnlineGameHistorySummariesJson
	{
		public Boolean error;
		public Int32 status;
		public Data data;

		[Serializable]
		public class Data
		{
			public Dictionary<string, Summary> summaries;

			[Serializable]
			public class Summary
			{
				public Dictionary<string, object> summaries;
			}
		}
	}
}
