// Stand-in for UnityEngine.Networking.UnityWebRequest over System.Net.Http (Unity is not available here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public void Dispose() { }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }

    public class DownloadHandler : IDisposable
    {
        public byte[] data { get; internal set; }
        public string text => data == null ? "" : Encoding.UTF8.GetString(data);
        public bool isDone { get; internal set; }
        internal virtual void Receive(byte[] bytes) => data = bytes;
        public void Dispose() { }
    }

    public class DownloadHandlerBuffer : DownloadHandler { }

    public class DownloadHandlerFile : DownloadHandler
    {
        private readonly string _path;

        public DownloadHandlerFile(string path)
        {
            _path = path;
        }

        /// <summary>
        /// The bytes go only to the file, so data stays null and text gives an empty string in this
        /// stub, whereas Unity's DownloadHandlerFile throws NotSupportedException when its data is
        /// read.
        /// </summary>
        internal override void Receive(byte[] bytes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
            File.WriteAllBytes(_path, bytes);
        }
    }

    // The texture's size is read from a PNG header; other formats give a 1x1 texture (nothing is decoded).
    public class DownloadHandlerTexture : DownloadHandler
    {
        public Texture2D texture
        {
            get
            {
                bool png = data != null && data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
                int w = png ? (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19] : 1;
                int h = png ? (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23] : 1;
                return new Texture2D(Math.Max(1, w), Math.Max(1, h));
            }
        }

        public static Texture2D GetContent(UnityWebRequest www) => ((DownloadHandlerTexture)www.downloadHandler).texture;
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture() };
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        private static readonly HttpClient _http = new HttpClient();
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>();
        private Dictionary<string, string> _responseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private volatile bool _done;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) : this(url, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; }
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone => _done;
        public ulong downloadedBytes { get; private set; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };
        public static UnityWebRequest Head(string uri) => new UnityWebRequest(uri, "HEAD");

        public void SetRequestHeader(string name, string value) => _headers[name] = value;
        public string GetResponseHeader(string name) => _responseHeaders.TryGetValue(name, out string v) ? v : null;

        // Runs the request on the thread pool; the operation is done on the first frame after it finished.
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            // Each call starts a new send in this stub; Unity throws an InvalidOperationException
            // when the same request is sent a second time.
            Task.Run(Send).ContinueWith(_ => EngineHost.Post(() =>
            {
                _done = true;
                op.Finish();
            }));
            return op;
        }

        private async Task Send()
        {
            try
            {
                var msg = new HttpRequestMessage(new HttpMethod(method), url);
                if (uploadHandler?.data != null)
                {
                    msg.Content = new ByteArrayContent(uploadHandler.data);
                }
                foreach (KeyValuePair<string, string> h in _headers)
                {
                    if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value) && msg.Content != null)
                    {
                        msg.Content.Headers.Remove(h.Key);
                        msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                }
                using var cts = new System.Threading.CancellationTokenSource(timeout > 0 ? TimeSpan.FromSeconds(timeout) : System.Threading.Timeout.InfiniteTimeSpan);
                using HttpResponseMessage resp = await _http.SendAsync(msg, cts.Token);
                responseCode = (long)resp.StatusCode;
                var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers)
                {
                    headers[h.Key] = string.Join(", ", h.Value);
                }
                foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers)
                {
                    headers[h.Key] = string.Join(", ", h.Value);
                }
                _responseHeaders = headers;
                byte[] body = await resp.Content.ReadAsByteArrayAsync(cts.Token);
                downloadedBytes = (ulong)body.Length;
                if (downloadHandler != null)
                {
                    downloadHandler.Receive(body);
                    downloadHandler.isDone = true;
                }
                result = resp.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                error = resp.IsSuccessStatusCode ? null : "HTTP/1.1 " + responseCode + " " + resp.ReasonPhrase;
            }
            catch (Exception e)
            {
                result = Result.ConnectionError;
                error = e is OperationCanceledException ? "Request timeout" : e.Message;
            }
        }

        /// <summary>
        /// Abort does nothing in this stub, so a request already sent runs to completion; Unity's
        /// Abort ends an in-flight request and reports it as aborted.
        /// </summary>
        public void Abort() { }
        /// <summary>
        /// Dispose releases nothing here; Unity's Dispose also disposes the attached download and
        /// upload handlers by default.
        /// </summary>
        public void Dispose() { }
    }
}
