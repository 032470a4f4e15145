/*
 * Builds the URL for looking up users by exact login, for either one login or several at once.
 * Each constructor checks its input and throws ArgumentException before any URL is built. It then
 * escapes each login into the login query parameter and hands extras, offset and limit to the
 * shared CtorCore.
 */
using System;
using System.Linq;
using UnityEngine.Networking;

namespace TorsaNix.Network.RestApi
{
    public class SearchByLoginEndpoint : BaseSearchByLoginEndpoint
    {
        public const int kLoginMinimalLength = 4;

        public SearchByLoginEndpoint(string[] logins, Extras extras, int offset = -1, int limit = -1, OAuthGate oauthGate = null)
          : base(oauthGate)
        {
            DebugModuleName += ".User.Search";

            // The checks run in this order so that each element is tested for null or empty before
            // its Length is read.
            if (logins == null || logins.Length == 0)
                throw new ArgumentException(kEmptyLoginArrayException);

            if (logins.Any(x => string.IsNullOrEmpty(x)))
                throw new ArgumentException(kNullOrEmptyLoginException);

            if (logins.Any(x => x.Length < kLoginMinimalLength))
                throw new ArgumentException(string.Format(kLoginToShortException, kLoginMinimalLength));

            // The comma is in the forbidden set, so commas in the joined list below can only be
            // separators.
            if (logins.Any(x => x.Any(y => "()#|@^*%§!?:;.,$~".Contains(y))))
                throw new ArgumentException("A login cannot contain item from the following set : ()#|@^*%§!?:;.,$~");

            // For example {"alpha", "beta"} gives /main/v1/users?login=alpha,beta.
            _URL = "/main/v1/users?login=" + string.Join(",", logins.Select(x => UnityWebRequest.EscapeURL(x)).ToArray());

            CtorCore(extras, offset, limit);
        }

        public SearchByLoginEndpoint(string login, Extras extras, int offset = -1, int limit = -1, OAuthGate oauthGate = null)
          : base(oauthGate)
        {
            DebugModuleName += ".User.Search";

            if (string.IsNullOrEmpty(login))
                throw new ArgumentException(kNullOrEmptyLoginException);

            if (login.Length < kLoginMinimalLength)
                throw new ArgumentException(string.Format(kLoginToShortException, kLoginMinimalLength));

            if (login.Any(x => "()#|@^*%§!?:;.,$~".Contains(x)))
                throw new ArgumentException("A login cannot contain item from the following set : ()#|@^*%§!?:;.,$~");

            _URL = "/main/v1/users?login=" + UnityWebRequest.EscapeURL(login);

            CtorCore(extras, offset, limit);
        }

    }
}
