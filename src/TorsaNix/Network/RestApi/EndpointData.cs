/*
 * Holds the shapes of web API replies. The [Serializable] *Json classes mirror the reply's {data:
 * ...} JSON field by field for JsonUtility, and EndpointData subclasses expose their data object
 * as Data. GameAvatarGetFiltersListData and GameGameGetListData instead read an already parsed
 * dictionary tree by hand. ApiUser is the user shape shared by the buddies, search and
 * recent-opponents replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNix.Network.RestApi
{
	/// <summary>
	/// A reply's JSON: {error, status, data}, of which data is read.
	/// </summary>
	[Serializable]
	public class ApiResponseJson<TData>
	{
		/// <summary>
		/// JsonUtility matches fields by name, so this must stay data to match the reply's key.
		/// </summary>
		public TData data;
	}

	/// <summary>
	/// What a reply's data holds.
	/// </summary>
	public abstract class EndpointData<TData>
	{
		public readonly TData Data;

		protected EndpointData(ApiResponseJson<TData> json)
		{
			// The json must not be null; Data is null when the reply had no data object.
			Data = json.data;
		}
	}

	/// <summary>
	/// The avatar filters in one language: filter (as GameAvatarGetListEndpoint takes it) to its
	/// name.
	/// </summary>
	public class GameAvatarGetFiltersListData
	{
		public Dictionary<string, string> Filters;

		public GameAvatarGetFiltersListData(Dictionary<string, object> datas)
		{
			// Expects data.filters to be an object; a missing key throws KeyNotFoundException, and
			// another type throws InvalidCastException.
			var filters = (Dictionary<string, object>)((Dictionary<string, object>)datas["data"])["filters"];
			// Any value that is not a string becomes null rather than failing.
			Filters = filters.ToDictionary(x => x.Key, x => x.Value as string);
		}
	}

	public class GameGameGetListData
	{
		public List<Game> Games;

		public GameGameGetListData(Dictionary<string, object> datas)
		{
			// Each game must be an object, or Cast throws when ToList runs; ToList reads all of
			// them at once.
			var games = (List<object>)((Dictionary<string, object>)datas["data"])["games"];
			// Status must be exactly the name of a ProductStatus member: a differently cased,
			// unknown or missing status throws. An id that is not a string becomes null.
			Games = games.Cast<Dictionary<string, object>>().Select(x => new Game
				{
					ID = x["id"] as string,
					Name = x["name"] as string,
					Status = (ProductStatus)Enum.Parse(typeof(ProductStatus), x["status"] as string),
				}).ToList();
		}

		public class Game
		{
			public string ID;
			public string Name;
			public ProductStatus Status;
		}
	}

	public class GameAvatarGetListData : EndpointData<GameAvatarGetListDataJson.Data>
	{
		public GameAvatarGetListData(GameAvatarGetListDataJson json) : base(json)
		{
		}
	}

	[Serializable]
	public class GameAvatarGetListDataJson : ApiResponseJson<GameAvatarGetListDataJson.Data>
	{
		[Serializable]
		public class Data
		{
			public Avatar[] avatars;

			[Serializable]
			public class Avatar
			{
				public string id;
				public string url;
				public string[] filters;
			}
		}
	}

	public class ShowcaseLastChange
	{
		public DateTime LastChange;

		public ShowcaseLastChange(DateTime lastChange)
		{
			LastChange = lastChange;
		}
	}

	[Serializable]
	public class ShowcaseLastChangeJson : ApiResponseJson<ShowcaseLastChangeJson.Data>
	{
		[Serializable]
		public class Data
		{
			/// <summary>
			/// Seconds since the Unix epoch.
			/// </summary>
			public long lastchange;
		}
	}

	/// <summary>
	/// A user as the web API lists it; features only when asked for (Extras.Features).
	/// </summary>
	[Serializable]
	public class ApiUser
	{
		/// <summary>
		/// The names match the reply's keys; features only comes with Extras.Features.
		/// </summary>
		public Int32 id;
		public string login_name;
		public string[] features;
	}

	public class UserBuddiesGetCollectionData : EndpointData<UserBuddiesGetCollectionDataJson.Data>
	{
		public UserBuddiesGetCollectionData(UserBuddiesGetCollectionDataJson json) : base(json)
		{
		}
	}

	[Serializable]
	public class UserBuddiesGetCollectionDataJson : ApiResponseJson<UserBuddiesGetCollectionDataJson.Data>
	{
		[Serializable]
		public class Data
		{
			public ApiUser[] buddies;
		}
	}

	public class UserSubscriptionGetSubscriptionData : EndpointData<UserSubscriptionGetSubscriptionJson.Data>
	{
		public UserSubscriptionGetSubscriptionData(UserSubscriptionGetSubscriptionJson json) : base(json)
		{
		}
	}

	[Serializable]
	public class UserSubscriptionGetSubscriptionJson : ApiResponseJson<UserSubscriptionGetSubscriptionJson.Data>
	{
		[Serializable]
		public class Data
		{
			public Subscription[] subscriptions;

			[Serializable]
			public class Subscription
			{
				public Int32 id;
				public string name;
				public Boolean subscribed;
			}
		}
	}

	public class UserSearchResult
	{
		public string LoginName;
		public int UserId;
		public string[] Features;

		/// <summary>
		/// Features is the same array as the ApiUser's, not a copy.
		/// </summary>
		public UserSearchResult(ApiUser user)
		{
			LoginName = user.login_name;
			UserId = user.id;
			Features = user.features;
		}
	}

	[Serializable]
	public class UserSearchResultJson : ApiResponseJson<UserSearchResultJson.Data>
	{
		[Serializable]
		public class Data
		{
			/// <summary>
			/// This is the size of the whole list, not of this page: a total of 45 with a limit of
			/// 20 still gives at most 20 users.
			/// </summary>
			public int total;
			public Links _links;
			public ApiUser[] users;
		}
	}

	public class UserOnlineGameRecentOpponentsData
	{
		public string LoginName;
		public int Id;

		/// <summary>
		/// Same as UserSearchResult but without features.
		/// </summary>
		public UserOnlineGameRecentOpponentsData(ApiUser user)
		{
			LoginName = user.login_name;
			Id = user.id;
		}
	}

	[Serializable]
	public class UserOnlineGameRecentOpponentsDataJson : ApiResponseJson<UserOnlineGameRecentOpponentsDataJson.Data>
	{
		[Serializable]
		public class Data
		{
			public ApiUser[] opponents;
		}
	}

	/// <summary>
	/// A product of the showcase's banner.
	/// </summary>
	[Serializable]
	public class ShowcaseProductGetBannerData
	{
	}
}
