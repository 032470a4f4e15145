using System;
using System.Linq;

namespace TorsaNix.Network.RestApi.User.OnlineGame
{
	/// <summary>
	/// An archived game of the list response, with its options split into an array.
	/// </summary>
	[Serializable]
	public class UserOnlineGameGameData : ApiOnlineGameAllGameArchive
	{
		public UserOnlineGameGameData(ApiOnlineGameAllGameArchiveJson.Data.Games game)
		{
			table_id = game.table_id;
			date = game.date;
			this.game = game.game;
			options = string.IsNullOrEmpty(game.options) ? new string[0] : game.options.Split(',');
			reserved = game.reserved;
			score = game.score;
			other_player = game.other_player.Select(x => new Other_Player { id = x.id, login_name = x.login_name, avatar = x.avatar, score = x.score }).ToArray();
		}
	}

	/// <summary>
	/// The list response of the game archives.
	/// </summary>
	[Serializable]
	public class UserOnlineGameRecentGamesDataJson : ApiOnlineGameAllGameArchiveJson
	{
	}
}
