// Stand-in for the game's server: its HTTP side (version check, bundles, accounts, IP location).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace GameServer
{
    /// <summary>
    /// HTTP on 127.0.0.1. JSON replies are {"status":1 (ok) or 0,"message":...,"data":{...}}, except
    /// the bundle list, which is {"version":...,"files":[...]}.
    /// </summary>
    public class HttpFront
    {
        private readonly ServerState state;
        private readonly Gate gate;
        private HttpListener listener;

        public HttpFront(ServerState state, Gate gate)
        {
            this.state = state;
            this.gate = gate;
        }

        /// <summary>Listens on the port (0 picks a free one) and returns it.</summary>
        public int Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Thread thread = new Thread(Listen) { IsBackground = true, Name = "GameServer.Http" };
            thread.Start();
            return port;
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            NameValueCollection form = ReadForm(context.Request);
            Console.WriteLine("[http] " + context.Request.HttpMethod + " " + path);
            try
            {
                object reply;
                lock (state)
                {
                    reply = Route(path, form);
                }
                if (reply is byte[])
                {
                    Send(context, 200, "application/octet-stream", (byte[])reply);
                }
                else if (reply == null)
                {
                    Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
                else
                {
                    Send(context, 200, "application/json", Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply)));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[http] " + path + " failed: " + e);
                Send(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message));
            }
        }

        private object Route(string path, NameValueCollection form)
        {
            if (path.StartsWith("/bundle/file/")) return BundleFile(path.Substring("/bundle/file/".Length));
            if (path.StartsWith("/apk/")) return Apk(path.Substring("/apk/".Length));
            if (path.StartsWith("/image/")) return Image(path.Substring("/image/".Length));
            switch (path)
            {
                case "/version/check": return CheckVersion(form);
                case "/bundle/list": return BundleList();
                case "/user/login": return Login(form);
                case "/user/register": return Register(form);
                case "/user/sendCode": return SendCode(form);
                case "/user/verifyCode": return VerifyCode(form);
                case "/user/resetPassword": return ResetPassword(form);
                case "/ip/location": return IpLocation();
            }
            return null;
        }

        #region version and bundles
        private object CheckVersion(NameValueCollection form)
        {
            bool needUpdate = state.NeedUpdate && form["version"] != state.Version;
            return Reply(1, "", new Dictionary<string, object>
            {
                { "needUpdate", needUpdate },
                { "version", state.Version },
                { "size", (state.ApkLength / 1048576.0).ToString(CultureInfo.InvariantCulture) }
            });
        }

        /// <summary>
        /// The APK of the version this server holds, named as StartPage names it from the channel and
        /// version: lighten_&lt;channel&gt;_&lt;version&gt;.apk, or lighten_own.apk for the staff channel "Own",
        /// which has no version. Bytes made from that name, ApkLength long; null for any other name.
        /// </summary>
        private object Apk(string name)
        {
            string channel = state.ApkChannel.ToLower();
            if (name != "lighten_" + channel + (channel == "own" ? "" : "_" + state.Version.ToLower()) + ".apk") return null;
            byte[] stamp = Encoding.UTF8.GetBytes(name);
            byte[] apk = new byte[state.ApkLength];
            for (int i = 0; i < apk.Length; i++) apk[i] = stamp[i % stamp.Length];
            return apk;
        }

        private object BundleList()
        {
            List<object> files = new List<object>();
            if (Directory.Exists(state.DataFolder))
            {
                foreach (string file in Directory.GetFiles(state.DataFolder, "*", SearchOption.AllDirectories))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    files.Add(new Dictionary<string, object>
                    {
                        { "file", Path.GetRelativePath(state.DataFolder, file).Replace('\\', '/') },
                        { "md5", Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant() },
                        { "fileLength", bytes.Length.ToString() }
                    });
                }
            }
            return new Dictionary<string, object> { { "version", state.Version }, { "files", files } };
        }

        private object BundleFile(string file)
        {
            string path = Path.Combine(state.DataFolder, file);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
        #endregion

        #region accounts
        /// <summary>
        /// loginType 1: loginChannel (wx/qq) + userInfoJson; 2: token; 3: machineCode (visitor);
        /// 4: phoneNumber + password. Types 1 and 3 create the account on first use. The message of a
        /// refused login or register is a LanguageConfig text id: LoginPage shows it through that table.
        /// </summary>
        private object Login(NameValueCollection form)
        {
            User user = null;
            switch (form["loginType"])
            {
                case "1":
                    user = ChannelUser(form["loginChannel"], form["userInfoJson"]);
                    break;
                case "2":
                    user = state.UserOfToken(form["token"]);
                    if (user == null) return Reply(0, "770105000", new Dictionary<string, object>());
                    break;
                case "3":
                    string machineCode = form["machineCode"];
                    if (string.IsNullOrEmpty(machineCode)) return Reply(0, "machineCode missing", new Dictionary<string, object>());
                    user = state.FindUser(u => u.MachineCode == machineCode);
                    if (user == null)
                    {
                        user = state.CreateUser(null);
                        user.MachineCode = machineCode;
                    }
                    break;
                case "4":
                    string phone = form["phoneNumber"];
                    string password = form["password"];
                    user = state.FindUser(u => u.Phone == phone && u.Password != null && u.Password == password);
                    if (user == null) return Reply(0, "100100045", new Dictionary<string, object>());
                    break;
                default:
                    return Reply(0, "unknown loginType", new Dictionary<string, object>());
            }
            return LoginReply(user);
        }

        /// <summary>
        /// The account of a QQ or WeChat identity: the "openid" of the sign-in JSON (the whole JSON
        /// when it has none); a new account takes its "nickname" and "headimgurl".
        /// </summary>
        private User ChannelUser(string channel, string userInfoJson)
        {
            string id = userInfoJson ?? "";
            string nick = null;
            string head = null;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(userInfoJson))
                {
                    JsonElement element;
                    if (doc.RootElement.TryGetProperty("openid", out element)) id = element.ToString();
                    if (doc.RootElement.TryGetProperty("nickname", out element)) nick = element.ToString();
                    if (doc.RootElement.TryGetProperty("headimgurl", out element)) head = element.ToString();
                }
            }
            catch (Exception)
            {
            }
            string channelId = channel + ":" + id;
            User user = state.FindUser(u => u.ChannelId == channelId);
            if (user == null)
            {
                user = state.CreateUser(nick);
                user.HeadImgUrl = head ?? "";
                user.ChannelId = channelId;
            }
            return user;
        }

        /// <summary>phoneNumber, password, codeToken (from /user/verifyCode for that number).</summary>
        private object Register(NameValueCollection form)
        {
            string phone = form["phoneNumber"];
            string phoneOfToken;
            if (form["codeToken"] == null || !state.CodeTokens.TryGetValue(form["codeToken"], out phoneOfToken) || phoneOfToken != phone)
                return Reply(0, "100100043", new Dictionary<string, object>());
            if (string.IsNullOrEmpty(form["password"]))
                return Reply(0, "password missing", new Dictionary<string, object>());
            if (state.FindUser(u => u.Phone == phone) != null)
                return Reply(0, "100100046", new Dictionary<string, object>());
            state.CodeTokens.Remove(form["codeToken"]);
            User user = state.CreateUser(null);
            user.Phone = phone;
            user.Password = form["password"];
            return LoginReply(user);
        }

        private object LoginReply(User user)
        {
            Console.WriteLine("[http] login of user " + user.UserId);
            return Reply(1, "", new Dictionary<string, object>
            {
                { "token", AccountHandlers.Login(state, gate, user) },
                { "gateServerInfo", new Dictionary<string, object> { { "address", "127.0.0.1" }, { "port", gate.Port.ToString() } } }
            });
        }

        /// <summary>mobile; the code goes to the server log, as a phone would receive it.</summary>
        private object SendCode(NameValueCollection form)
        {
            string phone = form["mobile"];
            if (string.IsNullOrEmpty(phone)) return Reply(0, "手机号为空", new Dictionary<string, object>());
            string code = state.NewCode();
            state.PhoneCodes[phone] = code;
            Console.WriteLine("[sms] to " + phone + ": " + code);
            return Reply(1, "验证码已发送", new Dictionary<string, object>());
        }

        /// <summary>mobile, verificationCode; gives the codeToken that register needs.</summary>
        private object VerifyCode(NameValueCollection form)
        {
            string phone = form["mobile"];
            string code;
            if (phone == null || !state.PhoneCodes.TryGetValue(phone, out code) || code != form["verificationCode"])
                return Reply(0, "验证码错误", new Dictionary<string, object>());
            state.PhoneCodes.Remove(phone);
            string codeToken = Guid.NewGuid().ToString("N");
            state.CodeTokens[codeToken] = phone;
            return Reply(1, "", new Dictionary<string, object> { { "codeToken", codeToken } });
        }

        /// <summary>phoneNumber, newPassword, codeToken (from /user/verifyCode for that number); messages are text ids.</summary>
        private object ResetPassword(NameValueCollection form)
        {
            string phone = form["phoneNumber"];
            string phoneOfToken;
            if (form["codeToken"] == null || !state.CodeTokens.TryGetValue(form["codeToken"], out phoneOfToken) || phoneOfToken != phone)
                return Reply(0, "100100043", new Dictionary<string, object>());
            if (string.IsNullOrEmpty(form["newPassword"]))
                return Reply(0, "100200016", new Dictionary<string, object>());
            User user = state.FindUser(u => u.Phone == phone);
            if (user == null)
                return Reply(0, "100100047", new Dictionary<string, object>());
            state.CodeTokens.Remove(form["codeToken"]);
            user.Password = form["newPassword"];
            return Reply(1, "100100048", new Dictionary<string, object>());
        }
        #endregion

        /// <summary>An image (a head picture) of the data folder; a blank 1x1 PNG for a name it doesn't hold.</summary>
        private object Image(string name)
        {
            string path = Path.Combine(state.DataFolder, name);
            return File.Exists(path) ? File.ReadAllBytes(path) : BlankPng;
        }

        private static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        /// <summary>
        /// {"status":1,"message":"","data":{"longitude","latitude","province","city","cityCode"}}, all strings.
        /// </summary>
        private object IpLocation()
        {
            return Reply(1, "", new Dictionary<string, object>
            {
                { "longitude", state.Longitude },
                { "latitude", state.Latitude },
                { "province", state.Province },
                { "city", state.City },
                { "cityCode", state.CityCode }
            });
        }

        private static Dictionary<string, object> Reply(int status, string message, Dictionary<string, object> data)
        {
            return new Dictionary<string, object> { { "status", status }, { "message", message }, { "data", data } };
        }

        /// <summary>The query string plus, for a POST, the url-encoded form body.</summary>
        private static NameValueCollection ReadForm(HttpListenerRequest request)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(request.Url.Query);
            if (request.HasEntityBody)
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    form.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
                }
            }
            return form;
        }

        private static void Send(HttpListenerContext context, int code, string contentType, byte[] body)
        {
            try
            {
                context.Response.StatusCode = code;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("[http] reply failed: " + e.Message);
            }
        }
    }
}
