/*
 * Builds a user search URL that matches logins starting with a given prefix of at least two
 * characters, after rejecting empty input and forbidden characters.
 */
using System;
using System.Linq;
using UnityEngine.Networking;

namespace TorsaNix.Network.RestApi
{
    public class UserSearchByLoginNameEndpoint : BaseSearchByLoginEndpoint
    {
        public const int kLoginMinimalLength = 2;

        public UserSearchByLoginNameEndpoint(string loginStart, Extras extras, int offset = -1, int limit = -1, OAuthGate oauthGate = null)
          : base(oauthGate)
        {
            DebugModuleName += ".User.Search.SearchByLoginName";

            if (string.IsNullOrEmpty(loginStart))
                throw new ArgumentException(kNullOrEmptyLoginException);

            if (loginStart.Any(x => "()#|@^*%§!?:;.,$~".Contains(x)))
                throw new ArgumentException("A login cannot contain item from the following set : ()#|@^*%§!?:;.,$~");

            if (loginStart.Length < kLoginMinimalLength)
                throw new ArgumentException(string.Format(kLoginToShortException, kLoginMinimalLength));

            // The length check runs before the percent sign is added, so the sign does not count
            // toward it. EscapeURL then encodes the sign too, so ab becomes ab%25.
            loginStart = loginStart + "%";

            _URL = "/main/v1/users?login=" + UnityWebRequest.EscapeURL(loginStart);

            CtorCore(extras, offset, limit);
        }
    }
}
