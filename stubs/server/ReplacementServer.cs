// A small working replacement of the web services the kiosk scripts call (distance, tax, price files, uploads, quotes, stock inventory, rent-to-own), written for this project.
//
// URL paths (all under BaseUrl, http://127.0.0.1:<port>/):
//   GET  /<path>            any stored file of the run folder, e.g. /prices/options/prices.txt, /zips/pricegroups.txt,
//                           /stock/stockLocations.txt, /stock/inventory.txt, /stock/layouts/<SKU>.png, /images/<name>.png
//   GET  /<any>/<title>     the quote page of a stored quote (cn opens "/" + orderType + "/" + title)
//   POST /upload            multipart `fileUpload` part, stored as images/<file name>
//   POST /distance          zip + codes, or streetAddress/city/state/zip: distance-matrix JSON (metres, haversine)
//   POST /tax               zip: {"rate":{"combined_rate":"0.0825",...}}; unknown zip: 404 JSON error
//   POST /quote             quote fields: record quotes/<n>-<title>.json, image images/<title>.png,
//                           page orders/<title>.html; a jsonData with a lot location becomes a stock inventory line
//   POST /rto               rent-to-own record with its token: rto/<n>.json, {"status":"ok","id":n}; wrong token 403
//   anything else           404
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace StubServer
{
    public sealed partial class ReplacementServer : IDisposable
    {
        public const string DefaultToken = "rto-7f3a9c2e51";

        public string SeedFolder { get; }
        public string RunFolder { get; }
        public int Port { get; }
        public string Token { get; }
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";
        public Action<string> Log { get; set; }

        readonly HttpListener listener = new HttpListener();
        readonly object writeLock = new object();
        Task loop;

        ReplacementServer(string seed, string run, int port, string token, Action<string> log)
        {
            SeedFolder = seed; RunFolder = run; Port = port; Token = token; Log = log;
        }

        /// <summary>Copies the seed files missing from runFolder, then serves runFolder on 127.0.0.1:port
        /// (port 0 = a free one). seedFolder null = the data folder beside the project; runFolder null = a new temp folder.</summary>
        public static ReplacementServer Start(string seedFolder, string runFolder, int port = 0, string token = null, Action<string> log = null)
        {
            string seed = Path.GetFullPath(seedFolder ?? FindSeedFolder() ?? throw new DirectoryNotFoundException("server seed data folder not found"));
            string run = Path.GetFullPath(runFolder ?? Path.Combine(Path.GetTempPath(), "kiosk-server-" + Guid.NewGuid().ToString("N")));
            if (string.Equals(seed.TrimEnd('/', '\\'), run.TrimEnd('/', '\\'), StringComparison.Ordinal))
                throw new ArgumentException("the run folder must not be the seed folder");
            CopyMissing(seed, run);
            for (int attempt = 0; ; attempt++)
            {
                var server = new ReplacementServer(seed, run, port == 0 ? FreePort() : port, token ?? DefaultToken, log);
                try { server.Begin(); return server; }
                catch (HttpListenerException) when (port == 0 && attempt < 5) { server.listener.Close(); }
            }
        }

        void Begin()
        {
            MakeLayoutPictures();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            loop = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await listener.GetContextAsync(); }
                    catch (Exception) { break; }
                    _ = Task.Run(() => Handle(ctx));
                }
            });
        }

        public void Stop()
        {
            if (!listener.IsListening) return;
            listener.Stop();
            listener.Close();
            try { loop?.Wait(2000); } catch (AggregateException) { }
        }

        public void Dispose() => Stop();

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The data folder beside the project (stubs/server/data), looked for upward from the
        /// assembly's folder and from the working directory.</summary>
        public static string FindSeedFolder()
        {
            foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    if (File.Exists(Path.Combine(dir.FullName, "Server.csproj")) && Directory.Exists(Path.Combine(dir.FullName, "data")))
                        return Path.Combine(dir.FullName, "data");
                    string nested = Path.Combine(dir.FullName, "stubs", "server", "data");
                    if (Directory.Exists(nested)) return nested;
                }
            }
            return null;
        }

        static void CopyMissing(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, Path.GetRelativePath(from, file));
                if (File.Exists(target)) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        // ---- request handling ----------------------------------------------------------------

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string path = Uri.UnescapeDataString(req.Url.AbsolutePath);
            Reply reply;
            try
            {
                if (req.HttpMethod == "POST")
                {
                    var form = Form.Read(req);
                    switch (path.TrimEnd('/'))
                    {
                        case "/upload": reply = Upload(form); break;
                        case "/distance": reply = Distance(form); break;
                        case "/tax": reply = Tax(form); break;
                        case "/quote": reply = Quote(form); break;
                        case "/rto": reply = RentToOwn(form); break;
                        default: reply = NotFound(); break;
                    }
                }
                else if (req.HttpMethod == "GET" || req.HttpMethod == "HEAD")
                    reply = GetFile(path);
                else
                    reply = NotFound();
            }
            catch (Exception e)
            {
                reply = new Reply(500, "text/plain; charset=utf-8", "server error: " + e.Message);
            }
            Log?.Invoke(req.HttpMethod + " " + path + " " + reply.Status);
            try
            {
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.Type;
                ctx.Response.ContentLength64 = reply.Body.Length;
                if (req.HttpMethod != "HEAD") ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception) { /* the client went away */ }
        }

        sealed class Reply
        {
            public int Status; public string Type; public byte[] Body;
            public Reply(int status, string type, byte[] body) { Status = status; Type = type; Body = body; }
            public Reply(int status, string type, string body) : this(status, type, Encoding.UTF8.GetBytes(body)) { }
        }

        static Reply Text(string s, int status = 200) => new Reply(status, "text/plain; charset=utf-8", s);
        static Reply Json(string s, int status = 200) => new Reply(status, "application/json; charset=utf-8", s);
        static Reply NotFound() => Text("404 Not Found", 404);

        Reply GetFile(string path)
        {
            string file = Local(path);
            if (file != null && File.Exists(file))
                return new Reply(200, ContentType(file), File.ReadAllBytes(file));
            // "/<orderType>/<title>": the quote page
            string[] parts = path.Trim('/').Split('/');
            if (parts.Length == 2 && parts[1].Length > 0)
            {
                string page = Path.Combine(RunFolder, "orders", SafeName(parts[1]) + ".html");
                if (File.Exists(page)) return new Reply(200, "text/html; charset=utf-8", File.ReadAllBytes(page));
            }
            return NotFound();
        }

        /// <summary>The run-folder file for a URL path, or null when the path leaves the folder.</summary>
        string Local(string path)
        {
            string root = RunFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(root, path.TrimStart('/')));
            return full.StartsWith(root, StringComparison.Ordinal) ? full : null;
        }

        static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".json": return "application/json; charset=utf-8";
                case ".html": return "text/html; charset=utf-8";
                case ".txt": return "text/plain; charset=utf-8";
                default: return "application/octet-stream";
            }
        }

        /// <summary>A title or file name made safe as one file name: no folders, no leading dots.</summary>
        static string SafeName(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name ?? "")
                sb.Append(c == '/' || c == '\\' || c == ':' || char.IsControl(c) ? '_' : c);
            string s = sb.ToString().TrimStart('.').Trim();
            return s.Length == 0 ? "unnamed" : s;
        }

        /// <summary>Writes a file whole (a temp file moved into place), so a reader polling for it never sees half of it.</summary>
        static void Save(string path, byte[] data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string temp = path + "." + Guid.NewGuid().ToString("N") + ".part";
            File.WriteAllBytes(temp, data);
            File.Move(temp, path, true);
        }

        static void Save(string path, string text) => Save(path, Encoding.UTF8.GetBytes(text));

        Reply Upload(Form form)
        {
            if (form.Files.Count == 0) return Text("no fileUpload part", 400);
            var names = new List<string>();
            lock (writeLock)
            {
                foreach (var f in form.Files)
                {
                    string name = SafeName(Path.GetFileName(f.FileName));
                    Save(Path.Combine(RunFolder, "images", name), f.Data);
                    names.Add(name);
                }
            }
            return Text("Uploaded " + string.Join(", ", names));
        }
    }
}
