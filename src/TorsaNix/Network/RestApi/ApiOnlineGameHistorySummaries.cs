/*
 * Builds per-game, per-year play counts from a JSON tree that has already been decoded into
 * dictionaries, and compares two such sets by value. The constructor walks data, then summaries,
 * then game ID, then year key, and fills Game structs that each hold one SummaryGameData per year.
 * Equality runs through the Diff helper at two levels, while hash codes combine the games' IDs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TorsaNix.Utils;

namespace TorsaNix.Network.RestApi
{
	[Serializable]
	public class ApiOnlineGameHistorySummaries
	{
		private List<Game> _summaries;
		public ReadOnlyCollection<Game> Summaries
		{
			get { return _summaries.AsReadOnly(); }
		}

		/// <summary>
		/// Expects datas["data"] to be a dictionary whose "summaries" entry maps game IDs to
		/// dictionaries keyed by year text. A missing key throws KeyNotFoundException, and a value
		/// of the wrong type makes the as-cast yield null, which then throws on Count.
		/// </summary>
		public ApiOnlineGameHistorySummaries(Dictionary<string, object> datas)
		{
			var summaries = ((Dictionary<string,object>) datas["data"])["summaries"] as Dictionary<string, object>;
			_summaries = new List<Game>(summaries.Count);
			foreach (KeyValuePair<string, object> gameData in summaries)
			{
				Dictionary<string, object> summaryPerYear = gameData.Value as Dictionary<string, object>;
				Game game = new Game
					            {
						            ID = gameData.Key,
						            SummaryPerYear = new Dictionary<int, Game.SummaryGameData>(summaryPerYear.Count),
					            };

				foreach (KeyValuePair<string, object> summaryPerYearData in summaryPerYear)
				{
					Dictionary<string, object> summaryByYear = summaryPerYearData.Value as Dictionary<string, object>;
					// Year keys go through int.Parse, so a non-numeric key throws FormatException.
					// Two keys that parse to the same number, such as "7" and "07", make Add throw
					// ArgumentException. The (int)(long) casts need the numbers to arrive boxed as
					// long; a boxed int or double throws InvalidCastException.
					game.SummaryPerYear.Add(
						int.Parse(summaryPerYearData.Key),
						new Game.SummaryGameData
							{
								Game = summaryByYear["game"] as string,
								Variant = summaryByYear["variant"] as string,
								Year = (int)(long)summaryByYear["year"],
								Count = (int)(long)summaryByYear["count"],
								CountFinished = (int)(long)summaryByYear["count_finished"],
							});
				}

				_summaries.Add(game);
			}
		}

		public bool Contains(Game target)
		{
			// List.Contains compares through Game's Equals override, so a match needs the same ID
			// and no difference in the yearly data reported by Diff.
			return _summaries.Contains(target);
		}

		public override bool Equals(object obj)
		{
			var other = obj as ApiOnlineGameHistorySummaries;
			if (other == null)
				return false;

			return Equals(other);
		}

		protected bool Equals(ApiOnlineGameHistorySummaries other)
		{
			return !_summaries.Diff(other._summaries).Any();
		}

		public override int GetHashCode()
		{
			// XOR keeps the hash independent of list order, and since Game hashes only its ID, two
			// sets with the same game IDs hash alike.
			return (_summaries != null ? _summaries.Aggregate(0, (hash, game) => hash ^ game.GetHashCode()) : 0);
		}

		[Serializable]
		public struct Game
		{
			public string ID;
			public Dictionary<int, SummaryGameData> SummaryPerYear;

			public override bool Equals(object obj)
			{
				if (!(obj is Game))
					return false;

				return Equals((Game) obj);
			}

			public bool Equals(Game other)
			{
				return string.Equals(ID, other.ID) && !SummaryPerYear.Diff(other.SummaryPerYear).Any();
			}

			public override int GetHashCode()
			{
				// Hashes only the ID, which is part of what Equals compares, so equal games share
				// a hash.
				return (ID != null ? ID.GetHashCode() : 0);
			}

			[Serializable]
			public struct SummaryGameData
			{
				public string Game;
				public string Variant;
				public int Year;
				public int Count;
				public int CountFinished;

				public override bool Equals(object obj)
				{
					if (!(obj is SummaryGameData))
						return false;

					return Equals((SummaryGameData) obj);
				}

				public bool Equals(SummaryGameData other)
				{
					return string.Equals(Game, other.Game) && string.Equals(Variant, other.Variant) && Year == other.Year && Count == other.Count && CountFinished == other.CountFinished;
				}

				public override int GetHashCode()
				{
					unchecked
					{
						int hashCode = (Game != null ? Game.GetHashCode() : 0);
						hashCode = (hashCode * 397) ^ (Variant != null ? Variant.GetHashCode() : 0);
						hashCode = (hashCode * 397) ^ Year;
						hashCode = (hashCode * 397) ^ Count;
						hashCode = (hashCode * 397) ^ CountFinished;
						return hashCode;
					}
				}
			}
		}
	}
}
