// Stand-in for UnityEngine.Networking.UnityWebRequest, its download and upload handlers and its forms: requests really go over HTTP
// (HttpClient) on a worker task; what arrives is handed to the download handler, and the operation completes, on the frames
// (EngineHost.RunFrame), as Unity does on its main thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";

        static readonly List<UnityWebRequest> s_active = new List<UnityWebRequest>();
        static UnityWebRequest()
        {
            EngineHost.onFrameStart += () => { foreach (UnityWebRequest r in s_active.ToArray()) r.Pump(); };
            EngineHost.onReset += () => { foreach (UnityWebRequest r in s_active.ToArray()) r.Abort(); s_active.Clear(); };
        }

        readonly Dictionary<string, string> m_requestHeaders = new Dictionary<string, string>();
        Dictionary<string, string> m_responseHeaders = new Dictionary<string, string>();
        // What the worker task hands to the frames: content length, chunks, then the end (null chunk).
        readonly ConcurrentQueue<byte[]> m_chunks = new ConcurrentQueue<byte[]>();
        long m_contentLength = -1;
        volatile bool m_headersReady, m_finished;
        bool m_lengthDelivered;
        string m_pendingError;
        CancellationTokenSource m_cancel;
        UnityWebRequestAsyncOperation m_operation;

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        /// <summary>Seconds before the request gives up; 0 waits for ever.</summary>
        public int timeout { get; set; }
        public int redirectLimit { get; set; } = 32;
        /// <summary>
        /// Only stored: the transfer never reads it, whereas Unity uses it to choose chunked
        /// transfer encoding for the upload.
        /// </summary>
        public bool chunkedTransfer { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;

        public bool isDone { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get { return responseCode >= 400; } }
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public ulong downloadedBytes { get; private set; }
        public float downloadProgress
        {
            get { return isDone ? 1f : m_contentLength > 0 ? (float)downloadedBytes / m_contentLength : 0f; }
        }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }

        public static UnityWebRequest Post(string uri, string postData)
        {
            byte[] body = Encoding.UTF8.GetBytes(WWWTranscoder.URLEncode(postData));
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(body) { contentType = "application/x-www-form-urlencoded" });
        }
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var request = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data) { contentType = formData.headers["Content-Type"] });
            return request;
        }
        /// <summary>Sends the sections as multipart/form-data.</summary>
        public static UnityWebRequest Post(string uri, List<IMultipartFormSection> multipartFormSections)
        {
            string boundary = "----" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            void Write(string s) { byte[] b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); }
            foreach (IMultipartFormSection section in multipartFormSections)
            {
                Write("--" + boundary + "\r\n");
                Write("Content-Disposition: form-data; name=\"" + section.sectionName + "\"" + (section.fileName != null ? "; filename=\"" + section.fileName + "\"" : "") + "\r\n");
                if (section.contentType != null) Write("Content-Type: " + section.contentType + "\r\n");
                Write("\r\n");
                byte[] data = section.sectionData ?? new byte[0];
                body.Write(data, 0, data.Length);
                Write("\r\n");
            }
            Write("--" + boundary + "--\r\n");
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(body.ToArray()) { contentType = "multipart/form-data; boundary=" + boundary });
        }

        public void SetRequestHeader(string name, string value) { m_requestHeaders[name] = value; }
        public string GetRequestHeader(string name) { return m_requestHeaders.TryGetValue(name, out string v) ? v : null; }
        public string GetResponseHeader(string name)
        {
            foreach (var pair in m_responseHeaders) if (string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase)) return pair.Value;
            return null;
        }
        public Dictionary<string, string> GetResponseHeaders() { return m_responseHeaders.Count > 0 ? new Dictionary<string, string>(m_responseHeaders) : null; }

        /// <summary>Starts the transfer; the operation completes on a later frame.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; its method cannot be sent again");
            m_operation = new UnityWebRequestAsyncOperation(this);
            m_cancel = new CancellationTokenSource();
            if (timeout > 0) m_cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            s_active.Add(this);
            var message = BuildMessage(out string badUrl);
            if (message == null) { m_pendingError = badUrl; m_finished = true; }
            else Task.Run(() => Transfer(message, m_cancel.Token));
            return m_operation;
        }

        HttpRequestMessage BuildMessage(out string failure)
        {
            failure = null;
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || (uri.Scheme != "http" && uri.Scheme != "https" && uri.Scheme != "file"))
            {
                failure = "Cannot connect to destination host";
                return null;
            }
            var message = new HttpRequestMessage(new HttpMethod(method), uri);
            if (uploadHandler != null)
            {
                message.Content = new ByteArrayContent(uploadHandler.data ?? new byte[0]);
                // With a null content type no Content-Type goes out unless it is set as a request
                // header, unlike Unity, which then sends application/octet-stream.
                if (uploadHandler.contentType != null) message.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
            }
            foreach (var h in m_requestHeaders)
                if (!message.Headers.TryAddWithoutValidation(h.Key, h.Value))
                {
                    message.Content = message.Content ?? new ByteArrayContent(new byte[0]);
                    message.Content.Headers.Remove(h.Key);
                    message.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
            return message;
        }

        async Task Transfer(HttpRequestMessage message, CancellationToken token)
        {
            try
            {
                if (message.RequestUri.IsFile)
                {
                    byte[] data = await File.ReadAllBytesAsync(message.RequestUri.LocalPath, token);
                    responseCode = 200;
                    m_contentLength = data.Length;
                    m_headersReady = true;
                    m_chunks.Enqueue(data);
                    return;
                }
                var handler = new SocketsHttpHandler { AllowAutoRedirect = redirectLimit > 0, MaxAutomaticRedirections = Math.Max(1, redirectLimit) };
                using (var client = new HttpClient(handler) { Timeout = Timeout.InfiniteTimeSpan })
                using (HttpResponseMessage response = await client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, token))
                {
                    var headers = new Dictionary<string, string>();
                    foreach (var h in response.Headers.Concat(response.Content.Headers)) headers[h.Key] = string.Join(", ", h.Value);
                    m_responseHeaders = headers;
                    responseCode = (long)response.StatusCode;
                    m_contentLength = response.Content.Headers.ContentLength ?? -1;
                    if (responseCode >= 400) m_pendingError = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                    m_headersReady = true;
                    using (Stream body = await response.Content.ReadAsStreamAsync(token))
                    {
                        var buffer = new byte[16384];
                        int n;
                        while ((n = await body.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                            m_chunks.Enqueue(buffer.Take(n).ToArray());
                    }
                }
            }
            catch (OperationCanceledException)
            {
                m_pendingError = m_aborted ? "Request aborted" : "Request timeout";
                m_networkFailure = true;
            }
            catch (Exception e)
            {
                m_pendingError = e is HttpRequestException ? "Cannot connect to destination host" : e.Message;
                m_networkFailure = true;
            }
            finally
            {
                m_headersReady = true;
                m_finished = true;
            }
        }
        volatile bool m_aborted, m_networkFailure;

        // On the frame: hand over what has arrived, then finish.
        void Pump()
        {
            if (isDone || !m_headersReady) return;
            bool finished = m_finished;
            DownloadHandler handler = downloadHandler;
            if (!m_lengthDelivered && !m_networkFailure)
            {
                m_lengthDelivered = true;
                if (isHttpError) handler?.OnErrorResponse();
                if (m_contentLength >= 0) handler?.OnContentLength(m_contentLength);
            }
            while (!m_networkFailure && m_chunks.TryDequeue(out byte[] chunk))
            {
                downloadedBytes += (ulong)chunk.Length;
                if (handler != null && !handler.OnData(chunk)) { Abort(); return; }
            }
            if (!finished) return;
            isDone = true;
            s_active.Remove(this);
            if (m_pendingError != null)
            {
                error = m_pendingError;
                isNetworkError = m_networkFailure;
                if (isNetworkError) responseCode = 0;
            }
            if (!m_networkFailure) handler?.OnComplete();
            m_operation.Complete();
        }

        /// <summary>Stops the transfer: the request ends with a network error on the next frame.</summary>
        public void Abort()
        {
            if (isDone || m_cancel == null) return;
            m_aborted = true;
            m_networkFailure = true;
            m_pendingError = "Request aborted";
            m_cancel.Cancel();
            m_finished = true;
            m_headersReady = true;
        }

        public void Dispose()
        {
            if (!isDone) Abort();
            s_active.Remove(this);
            if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
            if (disposeUploadHandlerOnDispose) uploadHandler?.Dispose();
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public UnityWebRequest webRequest { get; private set; }
        public override float progress { get { return webRequest.downloadProgress; } }
        internal void Complete() { Finish(); }
    }

    public abstract class DownloadHandler : IDisposable
    {
        public bool isDone { get; private set; }
        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }

        protected virtual byte[] GetData() { return null; }
        /// <summary>
        /// Always decodes as UTF-8, unlike Unity, which takes the encoding from the charset of the
        /// response's Content-Type and falls back to UTF-8.
        /// </summary>
        protected virtual string GetText() { byte[] d = GetData(); return d != null ? Encoding.UTF8.GetString(d) : null; }
        protected virtual bool ReceiveData(byte[] data, int dataLength) { return true; }
        protected virtual void ReceiveContentLength(int contentLength) { }
        protected virtual void CompleteContent() { }
        protected virtual float GetProgress() { return 0f; }
        public virtual void Dispose() { }

        internal virtual void OnContentLength(long length) { ReceiveContentLength((int)length); }
        internal virtual bool OnData(byte[] chunk) { return ReceiveData(chunk, chunk.Length); }
        /// <summary>The answer is an HTTP error (400 and up); told before its body arrives.</summary>
        internal virtual void OnErrorResponse() { }
        internal void OnComplete() { isDone = true; CompleteContent(); }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        readonly MemoryStream m_buffer = new MemoryStream();
        protected override byte[] GetData() { return m_buffer.ToArray(); }
        protected override bool ReceiveData(byte[] data, int dataLength) { m_buffer.Write(data, 0, dataLength); return true; }
    }

    /// <summary>Writes what arrives to a file, from its start. As the engine does, an HTTP error's body is not written:
    /// a failed request leaves no file behind (nor touches one already there).</summary>
    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string m_path;
        FileStream m_file;
        bool m_errorResponse;

        public DownloadHandlerFile(string path) { m_path = path; }
        public DownloadHandlerFile(string path, bool append) { m_path = path; m_append = append; }
        readonly bool m_append;
        public bool removeFileOnAbort { get; set; }

        FileStream File { get { return m_file ?? (m_file = new FileStream(m_path, m_append ? FileMode.Append : FileMode.Create, FileAccess.Write)); } }
        internal override void OnErrorResponse() { m_errorResponse = true; }
        protected override bool ReceiveData(byte[] data, int dataLength) { if (!m_errorResponse) File.Write(data, 0, dataLength); return true; }
        protected override void CompleteContent() { if (!m_errorResponse) File.Dispose(); }
        public override void Dispose()
        {
            bool complete = isDone;
            m_file?.Dispose();
            if (!complete && removeFileOnAbort && System.IO.File.Exists(m_path)) System.IO.File.Delete(m_path);
        }
    }

    /// <summary>A handler whose subclass takes the data as it arrives, in pieces no larger than its preallocated buffer.</summary>
    public class DownloadHandlerScript : DownloadHandler
    {
        readonly byte[] m_buffer;
        public DownloadHandlerScript() { }
        public DownloadHandlerScript(byte[] preallocatedBuffer) { m_buffer = preallocatedBuffer; }

        internal override bool OnData(byte[] chunk)
        {
            if (m_buffer == null || m_buffer.Length == 0) return ReceiveData(chunk, chunk.Length);
            for (int offset = 0; offset < chunk.Length; offset += m_buffer.Length)
            {
                int n = Math.Min(m_buffer.Length, chunk.Length - offset);
                Array.Copy(chunk, offset, m_buffer, 0, n);
                if (!ReceiveData(m_buffer, n)) return false;
            }
            return true;
        }
    }

    public abstract class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }

    public interface IMultipartFormSection
    {
        string sectionName { get; }
        byte[] sectionData { get; }
        string fileName { get; }
        string contentType { get; }
    }

    public class MultipartFormDataSection : IMultipartFormSection
    {
        readonly string m_name;
        readonly byte[] m_data;
        readonly string m_contentType;

        public MultipartFormDataSection(string name, string data) : this(name, Encoding.UTF8.GetBytes(data ?? ""), "text/plain; charset=utf-8") { }
        public MultipartFormDataSection(string name, byte[] data, string contentType) { m_name = name; m_data = data; m_contentType = contentType; }
        public MultipartFormDataSection(string data) : this(null, data) { }

        public string sectionName { get { return m_name; } }
        public byte[] sectionData { get { return m_data; } }
        public string fileName { get { return null; } }
        public string contentType { get { return m_contentType; } }
    }

    internal static class WWWTranscoder
    {
        internal static string URLEncode(string s) { return WebUtility.UrlEncode(s ?? ""); }
    }
}
