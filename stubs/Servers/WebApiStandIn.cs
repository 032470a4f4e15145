// Stand-in for the game's web API (HTTP on 127.0.0.1): sign-in with the users its caller gives, and the API's endpoints.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace TorsaNix.Stubs.Servers
{
    public partial class WebApiStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<UserAccount> _users;
        private readonly ConcurrentDictionary<string, UserAccount> _userTokens = new ConcurrentDictionary<string, UserAccount>();
        private readonly ConcurrentDictionary<string, string> _appTokens = new ConcurrentDictionary<string, string>();

        public string BaseUrl { get; }

        public WebApiStandIn(IEnumerable<UserAccount> users)
        {
            _users = users.ToList();
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = $"http://127.0.0.1:{port}";
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            Task.Run(Serve);
        }

        /// <summary>
        /// The user a private-scope token was given to, or null.
        /// </summary>
        public UserAccount UserForToken(string token)
        {
            return token != null && _userTokens.TryGetValue(token, out UserAccount user) ? user : null;
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string body = new StreamReader(request.InputStream).ReadToEnd();
            JsonObject json = body.Length > 0 ? JsonNode.Parse(body) as JsonObject : new JsonObject();
            string auth = request.Headers["Authorization"];
            string token = auth != null && auth.StartsWith("Bearer ") ? auth.Substring(7) : null;
            (int status, JsonObject reply) = Route(request.HttpMethod, request.Url.AbsolutePath, request.QueryString, json, token);

            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToJsonString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private (int, JsonObject) Route(string method, string path, System.Collections.Specialized.NameValueCollection query, JsonObject body, string token)
        {
            if (method == "POST" && path == "/oauth/token")
            {
                return Token(body);
            }

            UserAccount user = UserForToken(token);
            bool isApp = token != null && _appTokens.ContainsKey(token);
            if (user == null && !isApp)
            {
                return Error(401, "invalid_token", "A valid access token is required");
            }

            if (method == "GET" && path == "/main/v1/user/me")
            {
                return user == null ? Error(403, "insufficient_scope", "A user token is required")
                    : Data(new JsonObject { ["user_id"] = user.UserId, ["login"] = user.Login, ["coppa"] = user.Coppa });
            }

            lock (_accounts)
            {
                return Api(method, path, query, body, user) ?? Error(404, "not_found", $"No endpoint {method} {path}");
            }
        }

        private (int, JsonObject) Token(JsonObject body)
        {
            string grantType = (string)body["grant_type"];
            string token = Guid.NewGuid().ToString("N");
            if (grantType == "password")
            {
                UserAccount user = _users.FirstOrDefault(u => u.Login == (string)body["username"] && u.Password == (string)body["password"]);
                if (user == null)
                {
                    return Error(400, "invalid_grant", "Wrong login or password");
                }
                _userTokens[token] = user;
            }
            else if (grantType == "client_credentials" && !string.IsNullOrEmpty((string)body["client_id"]))
            {
                _appTokens[token] = (string)body["client_id"];
            }
            else
            {
                return Error(400, "invalid_request", "Unknown grant");
            }
            return (200, new JsonObject { ["access_token"] = token, ["token_type"] = "bearer" });
        }

        private static (int, JsonObject) Data(JsonNode data)
        {
            return (200, new JsonObject { ["error"] = false, ["status"] = 200, ["data"] = data });
        }

        private static (int, JsonObject) Error(int status, string error, string description, string errorCode = null)
        {
            return (status, new JsonObject { ["error"] = error, ["error_description"] = description, ["error_code"] = errorCode });
        }
    }
}
