// Stand-in for Unity's WWW and WWWForm: real HTTP through HttpClient (GET; POST of a url-encoded form);
// `yield return www` waits until the reply is in. Plain, written from the game's callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// WWWForm encodes its fields as url-escaped key=value pairs joined by '&amp;'. WWW starts its
    /// request on a pool task when it is constructed, streams the body into memory with progress
    /// taken from Content-Length, and in finally sets progress to 1 and the done flag. Reads made
    /// before that give empty bytes and a null error.
    /// </summary>
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));

        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());

        internal string Encode()
        {
            var sb = new StringBuilder();
            foreach (var kv in fields)
            {
                if (sb.Length > 0) sb.Append('&');
                sb.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value));
            }
            return sb.ToString();
        }
    }

    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        volatile bool m_Done;
        volatile float m_Progress;
        byte[] m_Bytes = new byte[0];
        string m_Error;
        Texture2D m_Texture;

        public WWW(string url) : this(url, (HttpContent)null) { }

        public WWW(string url, WWWForm form)
            : this(url, new StringContent(form.Encode(), Encoding.UTF8, "application/x-www-form-urlencoded")) { }

        WWW(string url, HttpContent content)
        {
            this.url = url;
            Task.Run(() => Fetch(url, content));
        }

        async Task Fetch(string url, HttpContent content)
        {
            try
            {
                using (var request = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = content })
                using (HttpResponseMessage response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
                {
                    long? length = response.Content.Headers.ContentLength;
                    using (Stream stream = await response.Content.ReadAsStreamAsync())
                    using (var buffer = new MemoryStream())
                    {
                        var chunk = new byte[16384];
                        int read;
                        while ((read = await stream.ReadAsync(chunk, 0, chunk.Length)) > 0)
                        {
                            buffer.Write(chunk, 0, read);
                            if (length > 0) m_Progress = Math.Min(0.99f, (float)buffer.Length / length.Value);
                        }
                        m_Bytes = buffer.ToArray();
                    }
                    if (!response.IsSuccessStatusCode) m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception ex)
            {
                m_Error = ex is TaskCanceledException ? "Request timeout" : ex.Message;
            }
            finally
            {
                m_Progress = 1;
                m_Done = true;
            }
        }

        public string url { get; }

        public bool isDone => m_Done;

        public float progress => m_Progress;

        /// <summary>Null on success; the failure (or the HTTP status) otherwise.</summary>
        public string error => m_Done ? m_Error : null;

        public byte[] bytes => m_Done ? m_Bytes : new byte[0];

        public string text
        {
            get
            {
                byte[] b = bytes;
                int start = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, start, b.Length - start);
            }
        }

        /// <summary>No image decoding: a blank texture named after the url.</summary>
        public Texture2D texture
        {
            get
            {
                if (m_Done && m_Texture == null) m_Texture = new Texture2D(url);
                return m_Texture;
            }
        }

        public override bool keepWaiting => !m_Done;

        /// <summary>
        /// Does nothing here, so the request runs to its end, while Unity's Dispose aborts an
        /// unfinished download.
        /// </summary>
        public void Dispose() { }
    }
}
