// Stand-in for the vendor's update server (升级服务器): an HTTP server on ServerIp:Port of the client's
// UpdateConfig.iconf that answers the routes the client and BTSUpdater call, from the files of one folder:
//   <folder>/<type>/<name>_<yyyyMMdd>.<ext>   a package of an application type (the type names the client
//        sends: Bts, BTS_X64, TELLETIA, ALDETOR, LightBTS, BTSCali, BTSServerCS, BTSServerCPP, LightBTSServer;
//        BTSUpdater's own names BTSClient32/BTSClient64/BTSServer76/BTSServer80 ask for Bts/BTS_X64/
//        BTSServerCPP/BTSServerCS), its update notes in <name>_<yyyyMMdd>.txt (and .en.txt in English)
//   <folder>/Updater/<name>_<version>.<ext>   the updater package (holding the folder UpdaterNew)
//   <folder>/MiddleDevice/<version>, <folder>/LowerDevice/<version>   device firmware versions
//   <folder>/Other/...                        other files (VC runtimes)
// Update records and user device uploads are appended to UpdateRecord.log and UserDevInfo.log in the folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace UpdateServer
{
    public class Server
    {
        private readonly string _folder;
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public string Prefix { get; }

        public Server(string folder, string ip, int port)
        {
            _folder = Path.GetFullPath(folder);
            Prefix = string.Format("http://{0}:{1}/", ip, port);
            _listener.Prefixes.Add(Prefix);
        }

        /// <summary>
        /// 按客户端升级配置(UpdateConfig.iconf 的 [UpdateConfig] ServerIp、Port)建服务; 没有端口时返回 null
        /// </summary>
        public static Server FromConfig(string configPath, string folder)
        {
            string ip = Common.IniFile.Read(configPath, "UpdateConfig", "ServerIp", "127.0.0.1");
            int port;
            if (!int.TryParse(Common.IniFile.Read(configPath, "UpdateConfig", "Port", ""), out port))
            {
                return null;
            }
            return new Server(folder, string.IsNullOrWhiteSpace(ip) ? "127.0.0.1" : ip, port);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Run) { IsBackground = true, Name = "UpdateServer" };
            _thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Run()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                var query = ctx.Request.QueryString;
                switch (path)
                {
                    case "/api/update/isconnected":
                    case "/api/update/enable":
                    case "/api/update/devenable":
                        Reply(ctx, true, "", true);
                        break;
                    case "/api/update/app":
                        Reply(ctx, true, "", NewestApp(query["type"], query["currVerDate"]));
                        break;
                    case "/api/update/updater":
                        Reply(ctx, true, "", NewestUpdater());
                        break;
                    case "/api/file":
                        SendFile(ctx, query["fileUrl"]);
                        break;
                    case "/api/update/updaterecord":
                        Append("UpdateRecord.log", ReadBody(ctx));
                        Reply(ctx, true, "", true);
                        break;
                    case "/api/version/middledevice":
                        Reply(ctx, true, "", NewestDevice("MiddleDevice", query["type"]));
                        break;
                    case "/api/version/lowerdevice":
                        Reply(ctx, true, "", NewestDevice("LowerDevice", query["type"]));
                        break;
                    case "/api/userdevinfo/remoteip":
                        Reply(ctx, true, "", ctx.Request.RemoteEndPoint.Address.ToString());
                        break;
                    case "/api/userdevinfo/upload":
                        Append("UserDevInfo.log", ReadBody(ctx));
                        Reply(ctx, true, "", true);
                        break;
                    case "/api/userdevinfo/location":
                        // 没有 IP 地址库: 查不到所在地
                        Reply(ctx, false, "no location data", null);
                        break;
                    default:
                        ctx.Response.StatusCode = 404;
                        ctx.Response.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("UpdateServer: " + ex.Message);
                try
                {
                    ctx.Response.StatusCode = 500;
                    ctx.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// BTSUpdater 的类型名对应的客户端类型名
        /// </summary>
        private static string TypeFolder(string type)
        {
            switch (type)
            {
                case "BTSClient32": return "Bts";
                case "BTSClient64": return "BTS_X64";
                case "BTSServer76": return "BTSServerCPP";
                case "BTSServer80": return "BTSServerCS";
            }
            return type;
        }

        /// <summary>
        /// 类型 type 中日期晚于 currVerDate 的最新包; 没有时为 null(已是最新)
        /// </summary>
        private object NewestApp(string type, string currVerDate)
        {
            if (string.IsNullOrWhiteSpace(type))
            {
                return null;
            }
            DateTime current;
            if (!DateTime.TryParse(currVerDate, out current)
                && !DateTime.TryParse(currVerDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out current))
            {
                current = DateTime.MinValue;
            }
            string dir = Path.Combine(_folder, TypeFolder(type));
            if (!Directory.Exists(dir))
            {
                return null;
            }
            var newest = Directory.GetFiles(dir)
                .Where(f => !f.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                .Select(f => new { File = f, Date = PackageDate(f) })
                .Where(p => p.Date.HasValue && p.Date.Value > current.Date)
                .OrderByDescending(p => p.Date.Value)
                .FirstOrDefault();
            if (newest == null)
            {
                return null;
            }
            string name = Path.GetFileNameWithoutExtension(newest.File);
            string notes = Path.Combine(dir, name + ".txt");
            string notesEn = Path.Combine(dir, name + ".en.txt");
            return new
            {
                verType = type,
                version = name,
                releaseTime = newest.Date.Value,
                updateInfo = File.Exists(notes) ? File.ReadAllText(notes) : string.Empty,
                updateInfoEn = File.Exists(notesEn) ? File.ReadAllText(notesEn) : string.Empty,
                fileName = Path.GetFileName(newest.File),
                fileUrl = Relative(newest.File)
            };
        }

        /// <summary>
        /// 包名末尾 _yyyyMMdd 的日期
        /// </summary>
        private static DateTime? PackageDate(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            int pos = name.LastIndexOf('_');
            DateTime date;
            if (pos >= 0 && DateTime.TryParseExact(name.Substring(pos + 1), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            return null;
        }

        /// <summary>
        /// 升级程序的最新包: 包名末尾 _版本号 最大的
        /// </summary>
        private object NewestUpdater()
        {
            string dir = Path.Combine(_folder, "Updater");
            if (!Directory.Exists(dir))
            {
                return null;
            }
            var newest = Directory.GetFiles(dir)
                .Select(f => new { File = f, Name = Path.GetFileNameWithoutExtension(f) })
                .Select(p => new { p.File, Version = p.Name.Substring(p.Name.LastIndexOf('_') + 1) })
                .Where(p => Version.TryParse(p.Version, out _))
                .OrderByDescending(p => Version.Parse(p.Version))
                .FirstOrDefault();
            if (newest == null)
            {
                return null;
            }
            return new { version = newest.Version, fileName = Path.GetFileName(newest.File), fileUrl = Relative(newest.File) };
        }

        /// <summary>
        /// 设备固件的最新版本: 目录中以 type 开头的文件名(按名称排序的最后一个)
        /// </summary>
        private object NewestDevice(string kind, string type)
        {
            string dir = Path.Combine(_folder, kind);
            if (string.IsNullOrEmpty(type) || !Directory.Exists(dir))
            {
                return null;
            }
            string newest = Directory.GetFiles(dir).Select(Path.GetFileName)
                .Where(n => n.StartsWith(type, StringComparison.Ordinal))
                .OrderBy(n => n, StringComparer.Ordinal)
                .LastOrDefault();
            return newest == null ? null : new { version = newest };
        }

        private string Relative(string file)
        {
            return file.Substring(_folder.Length).TrimStart(Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 文件夹内的文件(fileUrl 为相对路径, 分隔符可为 \ 或 /)
        /// </summary>
        private void SendFile(HttpListenerContext ctx, string fileUrl)
        {
            string rel = (fileUrl ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            string full = Path.GetFullPath(Path.Combine(_folder, rel));
            if (!full.StartsWith(_folder + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(full))
            {
                ctx.Response.StatusCode = 404;
                ctx.Response.Close();
                return;
            }
            byte[] data = File.ReadAllBytes(full);
            ctx.Response.ContentType = "application/octet-stream";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }

        private static string ReadBody(HttpListenerContext ctx)
        {
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private readonly object _logLock = new object();

        private void Append(string file, string line)
        {
            lock (_logLock)
            {
                File.AppendAllText(Path.Combine(_folder, file), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + line + Environment.NewLine);
            }
        }

        /// <summary>
        /// 升级服务器的响应: {code, success, msg, response}
        /// </summary>
        private static void Reply(HttpListenerContext ctx, bool success, string msg, object response)
        {
            string json = JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "code", 200 }, { "success", success }, { "msg", msg }, { "response", response }
            });
            byte[] data = Encoding.UTF8.GetBytes(json);
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }
}
