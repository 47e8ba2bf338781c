// Stand-in for UnityEngine.WWW and WWWForm: the old web request, over UnityWebRequest (really over HTTP); a coroutine that yields it waits for it.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, System.IDisposable
    {
        readonly UnityWebRequest m_request;

        public WWW(string url)
        {
            m_request = UnityWebRequest.Get(url);
            m_request.SendWebRequest();
        }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }

        public override bool keepWaiting { get { return !m_request.isDone; } }
        public bool isDone { get { return m_request.isDone; } }
        public float progress { get { return m_request.downloadProgress; } }
        public string url { get { return m_request.url; } }
        public string error { get { return m_request.isDone ? m_request.error : null; } }
        public byte[] bytes { get { return m_request.isDone ? m_request.downloadHandler.data : new byte[0]; } }
        public string text { get { return m_request.isDone ? m_request.downloadHandler.text : ""; } }

        /// <summary>The downloaded image as a texture; null while loading or when it failed.</summary>
        public Texture2D texture
        {
            get
            {
                if (!m_request.isDone || m_request.error != null) return null;
                var tex = new Texture2D(2, 2);
                // Data that is not an image gives null here, unlike Unity, which returns a small
                // question-mark texture.
                return tex.LoadImage(bytes) ? tex : null;
            }
        }

        public void Dispose() { m_request.Dispose(); }
    }

    /// <summary>Form fields, sent url-encoded (multipart when it holds binary data).</summary>
    public class WWWForm
    {
        readonly List<(string name, byte[] data, string fileName, string mimeType)> m_fields = new List<(string, byte[], string, string)>();
        readonly string m_boundary = "----" + System.Guid.NewGuid().ToString("N");

        public void AddField(string fieldName, string value) { m_fields.Add((fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            m_fields.Add((fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        bool Multipart { get { return m_fields.Any(f => f.fileName != null); } }

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string> { { "Content-Type", Multipart ? "multipart/form-data; boundary=\"" + m_boundary + "\"" : "application/x-www-form-urlencoded" } };
            }
        }

        public byte[] data
        {
            get
            {
                if (!Multipart)
                    return Encoding.UTF8.GetBytes(string.Join("&", m_fields.Select(f => WebUtility.UrlEncode(f.name) + "=" + WebUtility.UrlEncode(Encoding.UTF8.GetString(f.data)))));
                var body = new MemoryStream();
                void Write(string s) { byte[] b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); }
                foreach (var f in m_fields)
                {
                    Write("--" + m_boundary + "\r\nContent-Disposition: form-data; name=\"" + f.name + "\"" + (f.fileName != null ? "; filename=\"" + f.fileName + "\"\r\nContent-Type: " + f.mimeType : "") + "\r\n\r\n");
                    body.Write(f.data, 0, f.data.Length);
                    Write("\r\n");
                }
                Write("--" + m_boundary + "--\r\n");
                return body.ToArray();
            }
        }
    }
}
