// Stand-in for UnityEngine.Networking (UnityWebRequest and its handlers), over HttpClient (Unity is not available here).
// SendWebRequest runs the request in the background; isDone turns true on the main thread, so coroutines see it there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        private static readonly HttpClient _http = new HttpClient();
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>();
        private Dictionary<string, string> _responseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private UnityWebRequestAsyncOperation _op;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public string url { get; set; }
        public string method { get; set; }
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public Result result { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone => _op != null && _op.isDone;

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };
        public static UnityWebRequest Head(string uri) => new UnityWebRequest(uri, "HEAD");

        public void SetRequestHeader(string name, string value) => _headers[name] = value;
        public string GetResponseHeader(string name) => _responseHeaders.TryGetValue(name, out var v) ? v : null;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            _op = new UnityWebRequestAsyncOperation { webRequest = this };
            var msg = new HttpRequestMessage(new HttpMethod(method), url);
            if (uploadHandler != null)
            {
                msg.Content = new ByteArrayContent(uploadHandler.data);
            }
            foreach (var h in _headers)
            {
                if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value) && msg.Content != null)
                {
                    msg.Content.Headers.Remove(h.Key);
                    msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
            }
            var cancel = new System.Threading.CancellationTokenSource(timeout > 0 ? TimeSpan.FromSeconds(timeout) : TimeSpan.FromSeconds(100));
            _http.SendAsync(msg, cancel.Token).ContinueWith(async t =>
            {
                Result res;
                try
                {
                    var response = t.Result;
                    responseCode = (long)response.StatusCode;
                    foreach (var h in response.Headers)
                    {
                        _responseHeaders[h.Key] = string.Join(",", h.Value);
                    }
                    foreach (var h in response.Content.Headers)
                    {
                        _responseHeaders[h.Key] = string.Join(",", h.Value);
                    }
                    byte[] body = await response.Content.ReadAsByteArrayAsync();
                    downloadHandler?.Receive(body);
                    res = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                    error = response.IsSuccessStatusCode ? null : "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                }
                catch (Exception e)
                {
                    res = Result.ConnectionError;
                    error = (e.InnerException ?? e).Message;
                }
                EngineHost.Post(() =>
                {
                    result = res;
                    _op.Finish();
                });
            });
            return _op;
        }

        public void Dispose()
        {
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture() };
    }

    public class UploadHandler
    {
        public byte[] data { get; protected set; }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }

    public class DownloadHandler
    {
        public byte[] data { get; private set; }
        public string text => data == null ? null : Encoding.UTF8.GetString(data);

        internal virtual void Receive(byte[] body) => data = body;
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }

    // Writes the body to a file.
    public class DownloadHandlerFile : DownloadHandler
    {
        private readonly string _path;

        public DownloadHandlerFile(string path)
        {
            _path = path;
        }

        internal override void Receive(byte[] body)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllBytes(_path, body);
        }
    }

    // Decodes the size of a PNG (anything else becomes Unity's 8x8 "bad image" texture).
    public class DownloadHandlerTexture : DownloadHandler
    {
        public Texture2D texture
        {
            get
            {
                byte[] d = data ?? Array.Empty<byte>();
                bool png = d.Length >= 24 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G';
                int w = png ? (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19] : 8;
                int h = png ? (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23] : 8;
                return new Texture2D(w, h);
            }
        }

        public static Texture2D GetContent(UnityWebRequest www) => (www.downloadHandler as DownloadHandlerTexture)?.texture;
    }
}
