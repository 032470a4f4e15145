namespace TorsaNix.Network
{
    /// <summary>
    /// Why a token could not be had; a null OAuthError means success.
    /// </summary>
    public class OAuthError
    {
        public string Error { get; }
        public string Description { get; }

        public OAuthError(string error, string description = null)
        {
            Error = error;
            Description = description;
        }

        public override string ToString()
        {
            return Description == null ? Error : $"{Error}: {Description}";
        }
    }
}
