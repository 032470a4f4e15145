using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using TorsaNix.Foundation;
using TorsaNix.Utils;

namespace TorsaNix.Network
{
    /// <summary>
    /// Holds the web API's access tokens: the user's (private scope), got by signing in through
    /// the app's SSOHandler, and the app's own (public scope). Callbacks run on the main thread.
    /// </summary>
    public class OAuthGate
    {
        private const string _kModuleName = "OAuthGate";
        private const string _kTokenPath = "/oauth/token";
        private const string _kUserDetailsPath = "/main/v1/user/me";

        private static readonly HttpClient _httpClient = new HttpClient();

        private readonly NetworkParameters _networkParameters;
        private readonly List<OAuthCallback> _pendingPrivateCallbacks = new List<OAuthCallback>();

        public OAuthGate(NetworkParameters networkParameters)
        {
            _networkParameters = networkParameters;
        }

        /// <summary>
        /// The app's sign-in: it asks the user for a login and password and authenticates with
        /// them, then calls the success callback, or the abort callback to give up.
        /// </summary>
        public SSOHandler SSOHandler { get; set; }

        public string PrivateAccessToken { get; private set; }
        public string PublicAccessToken { get; private set; }
        public User UserDetails { get; private set; }

        public bool HasPrivateToken => PrivateAccessToken != null;
        public bool HasPublicToken => PublicAccessToken != null;

        public event Action<User> OnUserDetailsUpdated;

        /// <summary>
        /// Calls back at once with a token held; otherwise signs in through the SSOHandler.
        /// Without one the request fails, as it does when the user aborts. optional tells that the
        /// caller can go on without a user; the outcome is reported the same way.
        /// </summary>
        public void GetPrivateAccessToken(bool optional, OAuthCallback callback)
        {
            if (HasPrivateToken)
            {
                callback(null);
                return;
            }

            if (SSOHandler == null)
            {
                callback(new OAuthError("no_sign_in", "No sign-in is available"));
                return;
            }

            _pendingPrivateCallbacks.Add(callback);
            if (_pendingPrivateCallbacks.Count == 1)
            {
                SSOHandler(Authenticate, () => CompletePrivateRequests(HasPrivateToken ? null : new OAuthError("not_signed_in")),
                    () => CompletePrivateRequests(new OAuthError("access_denied", "Sign-in aborted")));
            }
        }

        public void GetPublicAccessToken(OAuthCallback callback)
        {
            if (HasPublicToken)
            {
                callback(null);
                return;
            }

            RequestToken(new Dictionary<string, object> { { "grant_type", "client_credentials" }, { "client_id", _networkParameters.GameType } },
                (token, error) =>
                {
                    PublicAccessToken = token;
                    callback(error);
                });
        }

        public void LogOut()
        {
            PrivateAccessToken = null;
            UserDetails = null;
            OnUserDetailsUpdated?.Invoke(null);
        }

        /// <summary>
        /// The SSOAuthenticate handed to the app: posts the login and password, then reads the
        /// user's details with the token it gets.
        /// </summary>
        private void Authenticate(string login, string password, OAuthCallback onComplete)
        {
            RequestToken(new Dictionary<string, object> { { "grant_type", "password" }, { "username", login }, { "password", password } },
                (token, error) =>
                {
                    if (error != null)
                    {
                        onComplete?.Invoke(error);
                        return;
                    }

                    Send(HttpMethod.Get, _kUserDetailsPath, token, null, (response, userError) =>
                    {
                        if (userError == null)
                        {
                            var data = (Dictionary<string, object>)response["data"];
                            PrivateAccessToken = token;
                            UserDetails = new User
                            {
                                UserId = Convert.ToInt32(data["user_id"]),
                                LoginName = (string)data["login"],
                                Coppa = data.TryGetValue("coppa", out object coppa) ? (bool?)coppa : null
                            };
                            OnUserDetailsUpdated?.Invoke(UserDetails);
                        }
                        onComplete?.Invoke(userError);
                    });
                });
        }

        private void CompletePrivateRequests(OAuthError error)
        {
            OAuthCallback[] callbacks = _pendingPrivateCallbacks.ToArray();
            _pendingPrivateCallbacks.Clear();
            foreach (OAuthCallback callback in callbacks)
            {
                callback(error);
            }
        }

        private void RequestToken(Dictionary<string, object> body, Action<string, OAuthError> onComplete)
        {
            Send(HttpMethod.Post, _kTokenPath, null, body, (response, error) => onComplete(error == null ? (string)response["access_token"] : null, error));
        }

        /// <summary>
        /// Sends a JSON request to the web API and hands its JSON answer, or the error it tells
        /// of, to onComplete on the main thread.
        /// </summary>
        private void Send(HttpMethod method, string path, string bearerToken, Dictionary<string, object> body, Action<Dictionary<string, object>, OAuthError> onComplete)
        {
            Send(method, path, bearerToken, body == null ? null : MiniJSON.Json.Serialize(body), (status, text, exception) =>
            {
                if (exception != null)
                {
                    onComplete(null, new OAuthError("network_error", exception.GetBaseException().Message));
                    return;
                }
                var response = MiniJSON.Json.Deserialize(text) as Dictionary<string, object>;
                onComplete(response, status >= 200 && status < 300 && response != null ? null
                    : new OAuthError(response?.GetValueOrDefault("error") as string ?? status.ToString(), response?.GetValueOrDefault("error_description") as string));
            });
        }

        /// <summary>
        /// Sends a request with a JSON body (or none) to the web API and hands the reply's HTTP
        /// status and text, or the exception that stopped it, to onComplete on the main thread.
        /// </summary>
        internal void Send(HttpMethod method, string path, string bearerToken, string jsonBody, Action<int, string, Exception> onComplete)
        {
            var request = new HttpRequestMessage(method, _networkParameters.WebApiBaseUrl + path);
            if (bearerToken != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            }
            if (jsonBody != null)
            {
                request.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            }

            _httpClient.SendAsync(request).ContinueWith(async (Task<HttpResponseMessage> task) =>
            {
                int status = 0;
                string text = null;
                Exception exception = null;
                try
                {
                    HttpResponseMessage message = task.Result;
                    status = (int)message.StatusCode;
                    text = await message.Content.ReadAsStringAsync();
                }
                catch (Exception ex)
                {
                    GalterixLogger.LogException(ex, _kModuleName);
                    exception = ex;
                }
                EventManager.Instance.QueueEvent(() => onComplete(status, text, exception));
            });
        }
    }
}
