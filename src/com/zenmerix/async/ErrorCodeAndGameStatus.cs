using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace com.zenmerix.async {
    #region Enums
    /// <summary>
    /// Protobuf enum. OriginalName keeps the wire name, so renaming a C# member keeps both numbers
    /// and JSON names, but changing a number breaks the protocol. Value 12 has no name here; a
    /// received 12 is kept as an unnamed number.
    /// </summary>
    public enum ErrorCode {
        /// <summary>
        /// was used for customer request, useless in other case; do not use
        /// </summary>
        [OriginalName("NO_ERROR")] NoError = 0,
        [OriginalName("NOT_YOUR_TURN")] NotYourTurn = 1,
        /// <summary>
        /// This players doesn't exist
        /// </summary>
        [OriginalName("UNKNOWN_PLAYER")] UnknownPlayer = 2,
        /// <summary>
        /// this game ID doesn't exist
        /// </summary>
        [OriginalName("UNKNOWN_GAME")] UnknownGame = 3,
        /// <summary>
        /// server is in maintenance; no player action allowed
        /// </summary>
        [OriginalName("MAINTENANCE_MODE")] MaintenanceMode = 4,
        /// <summary>
        /// for this client version, too many offers are proposed
        /// </summary>
        [OriginalName("TOO_MANY_OFFERS")] TooManyOffers = 5,
        /// <summary>
        /// the considered device is not allowed to use our notification service
        /// </summary>
        [OriginalName("UNKNOWN_DEVICE_TOKEN")] UnknownDeviceToken = 6,
        /// <summary>
        /// this player has forfeited
        /// </summary>
        [OriginalName("YOU_FORFEITED")] YouForfeited = 7,
        /// <summary>
        /// you ran out of time in timed game
        /// </summary>
        [OriginalName("YOU_RAN_OUT_OF_TIME")] YouRanOutOfTime = 8,
        /// <summary>
        /// you left the game
        /// </summary>
        [OriginalName("YOU_LEFT")] YouLeft = 9,
        [OriginalName("PLAYER_ALREADY_IN_LOBBY")] PlayerAlreadyInLobby = 10,
        [OriginalName("NOT_YOUR_INVITATION")] NotYourInvitation = 11,
        /// <summary>
        /// you answered "no"
        /// </summary>
        [OriginalName("INVITATION_DENIED")] InvitationDenied = 13,
        /// <summary>
        /// if the player has a bad session id or send a bad initial message
        /// </summary>
        [OriginalName("BAD_REQUEST")] BadRequest = 14,
        /// <summary>
        /// the query is incompatible with the game state (for example game already started)
        /// </summary>
        [OriginalName("WRONG_STATE")] WrongState = 15,
        /// <summary>
        /// this player reconnected with another session
        /// </summary>
        [OriginalName("DUPLICATE_SESSION")] DuplicateSession = 16,
        /// <summary>
        /// this player was not present in the lobby of this game
        /// </summary>
        [OriginalName("PLAYER_NOT_IN_LOBBY")] PlayerNotInLobby = 17,
        /// <summary>
        /// the client tried to submit a message with an index already used for something else
        /// </summary>
        [OriginalName("INDEX_CONFLICT")] IndexConflict = 18
    }

    /// <summary>
    /// This enum only contains game status that are of possible use in the client
    /// </summary>
    public enum GameStatus {
        /// <summary>
        /// the invitation has been sent, but not yet set as ready
        /// </summary>
        [OriginalName("RESERVED")] Reserved = 0,
        /// <summary>
        /// No comment says which of these values end a game, so the individual meanings should be
        /// checked before any range-based test.
        /// </summary>
        [OriginalName("IN_PROGRESS")] InProgress = 1,
        [OriginalName("OVER")] Over = 2,
        [OriginalName("NOT_STARTED")] NotStarted = 3,
        /// <summary>
        /// admin action
        /// </summary>
        [OriginalName("ABORTED")] Aborted = 4,
        /// <summary>
        /// the client should parse an outcome, but the game is terminated
        /// </summary>
        [OriginalName("OUTCOME")] Outcome = 5,
        /// <summary>
        /// one player didn't reply in time; this player forfeited
        /// </summary>
        [OriginalName("PLAYER_TIMEOUT")] PlayerTimeout = 6,
        /// <summary>
        /// a game was declined : the game is pending end, and each player remaining should enter a decision in a +48h delay
        /// </summary>
        [OriginalName("ABORTING")] Aborting = 7,
        [OriginalName("WAITING_INVITATION")] WaitingInvitation = 8,
        /// <summary>
        /// at the beginning of a new game
        /// </summary>
        [OriginalName("FIRST_USER_DATA_ROUND")] FirstUserDataRound = 9,
        /// <summary>
        /// initial proposal and update are possible by all players
        /// </summary>
        [OriginalName("SIMULTANEOUS")] Simultaneous = 10,
        /// <summary>
        /// a player cannot update its answer if another player itself did not reply before
        /// updated are still possible if the setup "interruptible" is enabled
        /// </summary>
        [OriginalName("INTERRUPTIBLE")] Interruptible = 11
    }

    #endregion

}
