// Stands in for the game server the SDK calls (its auth, api, lobby and www hosts, routed by path): an HttpListener on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using LitJson;

namespace BackendServer
{
    /// <summary>What a route checks before its handler runs.</summary>
    internal enum Auth
    {
        /// <summary>Nothing (the handler checks what it needs).</summary>
        None,
        /// <summary>client_app_id and the signature.</summary>
        App,
        /// <summary>client_app_id, the signature and the access_token header of a live session.</summary>
        Gamer,
    }

    /// <summary>
    /// Marks a handler <c>Reply Name(Request r)</c> of Server. The pattern is a path whose
    /// "{name}" segments match any one segment (read back with r.Arg("name")); when several
    /// patterns match, the one with the most literal segments wins. Each service adds its routes
    /// in its own Server.*.cs file.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    internal sealed class RouteAttribute : Attribute
    {
        public readonly string Method;
        public readonly string[] Segments;
        public readonly Auth Auth;

        public RouteAttribute(string method, string pattern, Auth auth)
        {
            Method = method;
            Segments = pattern.Trim('/').Split('/');
            Auth = auth;
        }
    }

    internal sealed class Request
    {
        public string Method;
        public string[] Segments;
        public NameValueCollection Query = new NameValueCollection();
        public NameValueCollection Headers;
        /// <summary>The JSON body (null when there is none).</summary>
        public JsonData Body;
        public readonly Dictionary<string, string> Args = new Dictionary<string, string>();
        /// <summary>For Auth.Gamer routes: the caller's account, its inDate and access token.</summary>
        public JsonData Gamer;
        public string GamerInDate;
        public string AccessToken;

        public string Arg(string name)
        {
            return Args[name];
        }

        /// <summary>A body member as a string (null when absent).</summary>
        public string Field(string name)
        {
            return Store.Str(Body, name);
        }

        public string Header(string name)
        {
            return Headers[name];
        }
    }

    internal sealed class Reply
    {
        public int Status;
        public JsonData Body;

        public Reply(int status, JsonData body)
        {
            Status = status;
            Body = body;
        }
    }

    public partial class Server
    {
        private readonly int port;
        private readonly string clientAppId;
        private readonly string signatureKey;
        private readonly Store store;
        private readonly List<KeyValuePair<RouteAttribute, MethodInfo>> routes = new List<KeyValuePair<RouteAttribute, MethodInfo>>();
        private HttpListener listener;

        /// <summary>The server's clock (server time and inDates); tests may replace it.</summary>
        public Func<DateTime> Clock = () => DateTime.UtcNow;

        /// <summary>When set, one line per request is written here.</summary>
        public TextWriter Log;

        /// <param name="dataFile">JSON data file (see Store), created when missing; null keeps the data in memory only.</param>
        public Server(int port, string dataFile, string clientAppId, string signatureKey)
        {
            this.port = port;
            this.clientAppId = clientAppId;
            this.signatureKey = signatureKey;
            store = new Store(dataFile);
            foreach (MethodInfo method in typeof(Server).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                foreach (RouteAttribute route in method.GetCustomAttributes(typeof(RouteAttribute), false))
                {
                    routes.Add(new KeyValuePair<RouteAttribute, MethodInfo>(route, method));
                }
            }
        }

        public string Url
        {
            get { return "http://127.0.0.1:" + port; }
        }

        /// <summary>Starts listening (again, after Stop).</summary>
        public void Start()
        {
            HttpListener started = new HttpListener();
            started.Prefixes.Add(Url + "/");
            started.Start();
            listener = started;
            Thread thread = new Thread(() => Serve(started));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Stops listening; the data stays, and Start serves it again.</summary>
        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        private void Serve(HttpListener from)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = from.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    if (Log != null)
                    {
                        Log.WriteLine("error: " + e);
                    }
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest http = context.Request;
            string rawUrl = http.RawUrl;
            string rawPath = rawUrl;
            Request request = new Request { Method = http.HttpMethod, Headers = http.Headers };
            int question = rawUrl.IndexOf('?');
            if (question >= 0)
            {
                rawPath = rawUrl.Substring(0, question);
                foreach (string pair in rawUrl.Substring(question + 1).Split('&'))
                {
                    int equals = pair.IndexOf('=');
                    if (equals > 0)
                    {
                        request.Query[Uri.UnescapeDataString(pair.Substring(0, equals))] = Uri.UnescapeDataString(pair.Substring(equals + 1));
                    }
                }
            }
            request.Segments = rawPath.Trim('/').Split('/');
            for (int i = 0; i < request.Segments.Length; i++)
            {
                request.Segments[i] = Uri.UnescapeDataString(request.Segments[i]);
            }

            Reply reply;
            string body;
            using (StreamReader reader = new StreamReader(http.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            try
            {
                request.Body = body.Trim().Length > 0 ? JsonMapper.ToObject(body) : null;
                string url = "http://" + http.Headers["Host"] + rawUrl;
                lock (store)
                {
                    reply = Dispatch(request, url);
                }
            }
            catch (JsonException)
            {
                reply = Error(400, "BadParameterException", "bad json body");
            }
            catch (Exception e)
            {
                reply = Error(500, "InternalServerError", e.Message);
            }

            if (Log != null)
            {
                Log.WriteLine(request.Method + " " + rawUrl + " -> " + reply.Status);
            }
            HttpListenerResponse response = context.Response;
            response.StatusCode = reply.Status;
            if (reply.Body != null && reply.Status != 204)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(Store.Json(reply.Body));
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                response.ContentLength64 = 0;
            }
            response.Close();
        }

        private Reply Dispatch(Request request, string url)
        {
            RouteAttribute best = null;
            MethodInfo handler = null;
            int bestScore = -1;
            foreach (KeyValuePair<RouteAttribute, MethodInfo> route in routes)
            {
                int score = Match(route.Key, request);
                if (score > bestScore)
                {
                    bestScore = score;
                    best = route.Key;
                    handler = route.Value;
                }
            }
            if (best == null)
            {
                return Error(404, "NotFoundException", "resource not found");
            }
            request.Args.Clear();
            for (int i = 0; i < best.Segments.Length; i++)
            {
                if (best.Segments[i].StartsWith("{"))
                {
                    request.Args[best.Segments[i].Trim('{', '}')] = request.Segments[i];
                }
            }

            if (best.Auth != Auth.None)
            {
                if (request.Header("client_app_id") != clientAppId)
                {
                    return Error(401, "BadUnauthorizedException", "bad client_app_id");
                }
                if (!SignatureMatches(request, url))
                {
                    return Error(401, "BadUnauthorizedException", "bad signature");
                }
            }
            if (best.Auth == Auth.Gamer)
            {
                string token = request.Header("access_token");
                JsonData session = string.IsNullOrEmpty(token) ? null : Find(store.Section("tokens"), token);
                JsonData gamer = session == null ? null : Find(store.Section("accounts"), Store.Str(session, "gamer"));
                if (gamer == null)
                {
                    return Error(401, "BadUnauthorizedException", "bad access_token");
                }
                request.AccessToken = token;
                request.GamerInDate = Store.Str(session, "gamer");
                request.Gamer = gamer;
            }
            try
            {
                return (Reply)handler.Invoke(this, new object[] { request });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>-1 when the route does not match, else its number of literal segments.</summary>
        private static int Match(RouteAttribute route, Request request)
        {
            if (route.Method != request.Method || route.Segments.Length != request.Segments.Length)
            {
                return -1;
            }
            int literals = 0;
            for (int i = 0; i < route.Segments.Length; i++)
            {
                if (route.Segments[i].StartsWith("{"))
                {
                    if (request.Segments[i].Length == 0)
                    {
                        return -1;
                    }
                }
                else if (route.Segments[i] == request.Segments[i])
                {
                    literals++;
                }
                else
                {
                    return -1;
                }
            }
            return literals;
        }

        /// <summary>
        /// The SDK signs the URL string it built; the request line may carry it percent-escaped,
        /// so both the raw and the unescaped form are tried. os_version and device come from the
        /// headers, or from the body for the signed posts that send no such headers.
        /// </summary>
        private bool SignatureMatches(Request request, string url)
        {
            string signature = request.Header("signature");
            if (string.IsNullOrEmpty(signature))
            {
                return false;
            }
            string osVersion = request.Header("os_version") ?? request.Field("os_version") ?? "";
            string device = request.Header("device") ?? request.Field("device") ?? "";
            foreach (string candidate in new[] { url, Uri.UnescapeDataString(url) })
            {
                if (Signature.Compute(signatureKey, request.Method, candidate, request.Body, osVersion, device) == signature)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The member of an object section with that key, or null.</summary>
        internal static JsonData Find(JsonData section, string key)
        {
            if (key == null || !section.ContainsKey(key))
            {
                return null;
            }
            return section[key];
        }

        internal static Reply Ok(JsonData body)
        {
            return new Reply(200, body);
        }

        internal static Reply Created(JsonData body)
        {
            return new Reply(201, body);
        }

        internal static Reply NoContent()
        {
            return new Reply(204, null);
        }

        internal static Reply Error(int status, string errorCode, string message)
        {
            JsonData body = new JsonData();
            body["errorCode"] = errorCode;
            body["message"] = message;
            return new Reply(status, body);
        }

        internal static Reply NotFound(string what)
        {
            return Error(404, "NotFoundException", what + " not found");
        }

        internal static Reply BadParameter(string what)
        {
            return Error(400, "BadParameterException", "bad " + what);
        }

        /// <summary>An object built from name/value pairs.</summary>
        internal static JsonData Obj(params object[] pairs)
        {
            JsonData data = Store.Empty();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                object value = pairs[i + 1];
                data[(string)pairs[i]] = value == null ? null : value as JsonData ?? new JsonData(value);
            }
            return data;
        }
    }
}
