namespace TorsaNix.Network
{
    /// <summary>
    /// The signed-in user, as the web API describes them.
    /// </summary>
    public class User
    {
        public int UserId { get; set; }
        public string LoginName { get; set; }
        /// <summary>
        /// True for a child under 13 (COPPA); null when the web API does not say.
        /// </summary>
        public bool? Coppa { get; set; }
    }
}
