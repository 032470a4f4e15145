namespace TorsaNix.Network.RestApi
{
    public enum Channel {
        amazonstore,
        appstore,
        nordadex,
        googleplay,
        humblebundle,
        macstore,
        nookstore,
        steam
    }

    public delegate void EndpointCallback(WebError error);

    /// <summary>
    /// used in the endpoints that support additional data output (new fields in output json)
    /// extras can be combined using a bitwise OR
    /// example:
    /// Extras.Boardgames | Extras.Partners adds ?extras=boardgames%2Cpartners to the request
    /// </summary>
    [System.Flags]
    public enum Extras {
        None         = 0,
        Boardgames   = 1,
        Onlinegames  = 2,
        Features     = 4,
        Partners     = 8
    }

    public static class ApiErrorCodes {
        /// <summary>
        /// Error codes are compared as strings, so the exact text including case must match.
        /// </summary>
        public const string API_ERR_EMAIL_CONFLICT = "API011";
        public const string API_ERR_PARTNER_LINK_CONFLICT = "API012";
        public const string API_ERR_LOGIN_CONFLICT = "API013";
    }
}
namespace TorsaNix.Network.RestApi
{
    /// <summary>
    /// Flag values; reserved | ended is 3. This type is separate from com.zenmerix.async.GameStatus,
    /// whose Reserved is 0.
    /// </summary>
    [System.Flags]
    public enum GameStatus {
        none = 0,
        reserved = 1,
        ended = 2,
        disconnected = 4,
        proposed = 8,
        scheduled = 16,
        published = 32
    }

    /// <summary>
    /// Game product status
    /// </summary>
    public enum ProductStatus
    {
        /// <summary>
        /// published is 0, so an unset ProductStatus reads as published.
        /// </summary>
        published = 0,
        soon = 1
    }

    [System.Serializable]
    public struct OnlineFeature {
        public string tag;    // "quest"
        public string webcard;
    }

    public enum GameProductTag {
        featured,
        gamer,
        family,
        board
    }

    public enum Period {
        day,
        week,
        ever
    }

    public enum RankingType {
        established,
        provisional
    }
}
namespace TorsaNix.Network.RestApi
{
    /// <summary>
    /// Null is the last member, so an unset value is New, not Null; the same holds for the two
    /// enums below.
    /// </summary>
    public enum AchievementStatus {
        New,
        Active,
        Retired,
        Null
    }

    public enum AchievementType {
        Normal,
        Officer,
        Event,
        Community,
        Null
    }

    public enum AchievementUnicity {
        All,
        First,
        Float,
        Null
    }
}
