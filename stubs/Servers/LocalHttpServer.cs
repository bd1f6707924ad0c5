// Stand-in for the web servers the cabinet downloads from (operator logo, ad banner videos): a plain HTTP server
// on 127.0.0.1 that serves the files of one folder (GET and HEAD, with Content-Length). Also the base of the
// Wi-Fi agent stand-in. Port 0 picks a free port.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Servers
{
    public class LocalHttpServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;

        public LocalHttpServer(string folder, int port = 0)
        {
            _folder = folder;
            Port = port > 0 ? port : FreePort();
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();
            Task.Run(Loop);
        }

        public int Port { get; }
        public string Url => $"http://127.0.0.1:{Port}";

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string body = ctx.Request.HasEntityBody ? new StreamReader(ctx.Request.InputStream).ReadToEnd() : null;
                    var (status, data) = Handle(ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath, body);
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentLength64 = data.Length;
                    if (ctx.Request.HttpMethod != "HEAD")
                    {
                        ctx.Response.OutputStream.Write(data, 0, data.Length);
                    }
                }
                catch (Exception e)
                {
                    ctx.Response.StatusCode = 500;
                    Console.WriteLine("LocalHttpServer: " + e.Message);
                }
                ctx.Response.Close();
            }
        }

        // The answer to one request: status and body.
        protected virtual (int, byte[]) Handle(string method, string path, string body)
        {
            string file = Path.GetFullPath(Path.Combine(_folder, Uri.UnescapeDataString(path).TrimStart('/')));
            if (!file.StartsWith(Path.GetFullPath(_folder), StringComparison.Ordinal) || !File.Exists(file))
            {
                return (404, Encoding.UTF8.GetBytes("not found"));
            }
            return (200, File.ReadAllBytes(file));
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
