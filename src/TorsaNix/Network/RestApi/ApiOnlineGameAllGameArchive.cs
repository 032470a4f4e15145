/*
 * Plain serializable shapes for a player's archived online games: each game has a table, a date, a
 * game name, options, a score, and the other players with their scores.
 * ApiOnlineGameAllGameArchive holds options as an array. The Json wrapper nests the same game
 * fields under data, alongside a total and links, and holds options as one string.
 */
using System;
using TorsaNix.Utils;

namespace TorsaNix.Network.RestApi
{
	[Serializable]
	public class ApiOnlineGameAllGameArchive
	{
		public Int32 table_id;
		public string date;
		public string game;
		public string[] options;
		public string reserved;
		public Int32 score;
		public Other_Player[] other_player;

		[Serializable]
		public class Other_Player
		{
			public Int32 id;
			public string login_name;
			public string avatar;
			public Int32 score;
		}
	}

	[Serializable]
	public class ApiOnlineGameAllGameArchiveJson
	{
		public Boolean error;
		public Int32 status;
		public Data data;

		[Serializable]
		public class Data
		{
			public int total;
			public Links _links;
			public Games[] games;
			
			[Serializable]
			public class Games
			{
				public Int32 table_id;
				public string date;
				public string game;
				public string options;
				public string reserved;
				public Int32 score;
				public Other_Player[] other_player;
				
				[Serializable]
				public class Other_Player
				{
					public Int32 id;
					public string login_name;
					public string avatar;
					public Int32 score;
				}
			}
		}
	}
}
