using System.Collections.Generic;

/*
 * This file describes all analytics events TorsaNix currently sends
 * All new classes should be added here
 * For guidelines and examples see:
 * https://support.amplitude.com/hc/en-us/articles/206404228-Event-Tracking-Guide
 */
namespace TorsaNix.Analytics
{

    #region TorsaNix
    #region Sign in/up
    /// <summary>
    /// The signin_session_id field recurs in CONNECT_TORSANIX_STOP and CREATE_TORSANIX_ACCOUNT, so
    /// the events of one sign-in can be matched by its value.
    /// </summary>
    public struct CONNECT_TORSANIX_START
    {
        public string signin_session_id;
        public string connect_path; // "simple" | "pre_signin" | "signin_failed_retry" | "nordadex_password"
    }
    public struct CONNECT_TORSANIX_STOP
    {
        public string signin_session_id;
        public bool is_signin_complete;
        public string connect_path;
        public string last_error; // empty if no error
        public bool reset_password;
    }
    public struct CREATE_TORSANIX_ACCOUNT
    {
        public string signin_session_id;
        public bool is_email_opt_in;
        public string signup_path;
    }
    public struct SOCIAL_NETWORK_NORDADEX_REDIRECTED
    {
        public string social_network_name;
    }
    public struct SOCIAL_NETWORK_CONNECT
    {
        public string social_network_name;
        /// <summary>
        /// Nullable, so the event can carry no age at all instead of a misleading 0.
        /// </summary>
        public int? age;
        public string gender;
    }
    public struct SOCIAL_NETWORK_SHARE
    {
        public string share_type;
        public string social_network_name;
    }
    #endregion
    #region Content
    public struct CONTENT_DL_START
    {
        public string dl_session_id; // used in the dl_stop to reference corresponding start
        public string dl_content_id; // e.g. "basic", "potions", "darkelves", "avatar_skin_ragnar_amber"
    }
    /// <summary>
    /// Reuses the dl_session_id and dl_content_id of the matching CONTENT_DL_START.
    /// </summary>
    public struct CONTENT_DL_STOP
    {
        public string dl_session_id;
        public string dl_content_id;
        public bool dl_is_complete;
        public int dl_time; // seconds
        /// <summary>
        /// A nested enum declares a type, not a field, so an instance of this struct stores no end
        /// reason.
        /// </summary>
        public enum dl_end_reason
        {
            completed,
            aborted_by_user,
            network_issue
        }
    }
    public struct CONTENT_UNLOCK
    {
        public string content_id;
        public string content_type; // "boardgame", "dlc", "avatar_skin", "feature"
        public string unlock_reason; // "purchase", "restore_purchase", "achievement"
    }
    public struct ACHIEVEMENT_UNLOCK
    {
        public string achievement_id;
    }
    #endregion
    #region App utilisation
    /// <summary>
    /// Holds only a nested enum type and no fields, so an instance carries no launch method value.
    /// </summary>
    public struct APP_BOOT
    {
        public enum launch_method
        {
            boot,
            // started from a blank background state
            resume,
            // one of our game notification
            notification,
        }
    }
    public struct AD_DISPLAY
    {
        public string ad_type; // "interstitial", "video"
        public bool is_skippable;
        public bool is_skipped;
        public int time_sec;
        public string ad_trigger; // "reward_video", "turn_end"e.g. in session 
        public string context_id;// optional; e.g game ID or "menu", for the specific context
    }
    public struct SHOP_START
    {
        public string shop_session_id; // unused
        public string entry_point; // "home", "game_scene", "quest_claim", "torsanix_havelist_block"
        public string item_id; // empty if no item selected; "basic", "potions", "avatar_skin_ragnar_amber"
    }
    public struct SHOP_STOP
    {
        public string shop_session_id; // unused
        public bool did_purchase;
        public int time_active_sec;
    }
    public struct SCREEN_DISPLAY
    {
        public string screen_previous;
        public string screen_current;
        public int screen_count;
        public string context; // "home", current game_scene name, etc
        public string screen_previous_nav_action; // "back_button", "android_back", "close_button", "game_quit_button",
        public int time_screen_previous_sec;
    }
    #endregion
    #region Marketing
    public struct INSTALL_SOURCE
    {
        public string source; // "adsense", "mediatalks:chaine1" (source = chaine1, adtype = mediatalks)
    }
    public struct CROSSPROMO_CLOSED
    {
        public string crosspromo_session_id; // unused
        public int time_active_sec;
        public enum crosspromo_type
        {
            more_games,
            interstitial,
            banner
        }
    }
    /// <summary>
    /// This crosspromo_type has no more_games member, so interstitial is 0 here but 1 in the other
    /// crosspromo_type enums; casting between them by number mixes up the members.
    /// </summary>
    public struct CROSSPROMO_DISPLAYED
    {
        public enum crosspromo_type
        {
            interstitial,
            banner
        }
        public string crosspromo_session_id;
        public string api_version;
        public string product_id;
        public string product_name;
    }
    public struct CROSSPROMO_OPENED
    {
        public string crosspromo_session_id;
        public string api_version;
        public bool is_automatic; // interstitial
        public enum crosspromo_type
        {
            more_games,
            interstitial,
            banner
        }
    }
    public struct CROSSPROMO_REDIRECTED
    {
        public string crosspromo_session_id; // unused
        public string product_id;
        public string product_name;
        public enum crosspromo_type
        {
            more_games,
            interstitial,
            banner
        }
        /// <summary>
        /// What filter should be applied?
        /// </summary>
        public enum more_game_category
        {
            featured,
            family,
            advanced,
            tabletop
        }
        public enum product_type
        {
            digital,
            boardgame
        }
    }
    #endregion
    #region Customer care
    public struct FRIEND_MANAGEMENT
    {
        public string action; // "add", "remove", "ignore", "unignore"
        public string friend_user_id;
        public int friend_count; // count after the operation
    }

    public struct CUSTOMER_SUPPORT_DISPLAYED
    {
        public string open_path; // "settings_button", "quest_claim_crash", "signin_help_button", "buddy_list_help_button"
        public string error_message; // quest claim error
    }

    #endregion
    #endregion

    #region Users
    public struct MILESTONE
    {
        public string milestone_type; // "account_created", "game_installed", "game_uninstalled", "friend_added", "rank_beginner", "level_17", "suit_ace_of_spades"
        public string milestone_value; // useful information eg. game_id
    }
    public struct SETTING_CHANGE
    {
        public string setting;
        public string value_old;
        public string value_new;
    }
    #endregion

    #region Gameplay
    public struct TUTORIAL_STEP
    {
        /// <summary>
        /// can be NULL/0 if tutorial ended in a quit or fail
        /// </summary>
        public enum step_status
        {
            completed,
            failed,
            quit
        }
        public string step_id;
        public float step_sequence_number;
        public int time_on_step; // seconds
        public bool is_tuto_complete;
    }
    #endregion

    #region Interface Kit
    /// <summary>
    /// Event and user properties travel as name-to-object maps, so any field type used above
    /// (string, bool, int, int?, float) can be passed as a value.
    /// </summary>
    public interface IAnalyticsService
    {
        void LogEvent(string eventType, IDictionary<string, object> eventProperties);

        void UpdateUserProperties(IDictionary<string, object> userProperties);

        /// <summary>
        /// Takes the id as a plain string, with no separate sign-out call in this interface.
        /// </summary>
        void SetUserId(string userId);
    }
    #endregion
}
