// A plain stand-in for Unity's UnityEngine (WWW, WWWForm), written for this project; Unity is not rebuilt.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    // A real HTTP request, GET or (with a form) POST, started when it is made. It reads as done only from the
    // frame after the one it started in: the engine waits for it at the end of that frame.
    public class WWW
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(30) };
        static readonly List<WWW> inFlight = new List<WWW>();
        static readonly object inFlightLock = new object();

        readonly string m_Url;
        readonly Task<Answer> work;
        byte[] body = new byte[0];
        string failure;
        bool done;

        // What came back: the body, and null or the error text.
        class Answer
        {
            public byte[] body = new byte[0];
            public string error;
        }

        public WWW(string url)
        {
            m_Url = url;
            work = Run(() => client.GetAsync(url));
            Track();
        }

        public WWW(string url, WWWForm form)
        {
            m_Url = url;
            HttpContent content = form.MakeContent();   // the form as it is now
            work = Run(() => client.PostAsync(url, content));
            Track();
        }

        void Track()
        {
            lock (inFlightLock) inFlight.Add(this);
        }

        static Task<Answer> Run(Func<Task<HttpResponseMessage>> send)
        {
            return Task.Run(async () =>
            {
                Answer answer = new Answer();
                try
                {
                    using (HttpResponseMessage response = await send())
                    {
                        answer.body = await response.Content.ReadAsByteArrayAsync();
                        int code = (int)response.StatusCode;
                        if (code < 200 || code > 299) answer.error = code + " " + response.ReasonPhrase;
                    }
                }
                catch (TaskCanceledException)
                {
                    answer.error = "Request timeout";
                }
                catch (Exception e)
                {
                    answer.error = e.InnerException != null ? e.InnerException.Message : e.Message;
                }
                return answer;
            });
        }

        public string url { get { return m_Url; } }

        public bool isDone { get { return done; } }

        // The body as UTF-8 text; "" while not done.
        public string text { get { return done ? Encoding.UTF8.GetString(body) : ""; } }

        public byte[] bytes { get { return done ? body : new byte[0]; } }

        // null when the answer was 2xx (or while not done); else "<code> <reason>" or why the connection failed.
        public string error { get { return done ? failure : null; } }

        // Decodes the PNG body into the texture, which takes the image's size. A body that is not a PNG
        // gives the small red "missing image" texture.
        public void LoadImageIntoTexture(Texture2D tex)
        {
            if (!done || !tex.LoadImage(body)) tex.MakeMissingImage();
        }

        // The engine's wait: every request in flight is finished (30 s at most) and from now on reads as done.
        internal static void FinishRequests()
        {
            WWW[] waiting;
            lock (inFlightLock)
            {
                waiting = inFlight.ToArray();
                inFlight.Clear();
            }
            if (waiting.Length == 0) return;
            Task[] tasks = new Task[waiting.Length];
            for (int i = 0; i < waiting.Length; i++) tasks[i] = waiting[i].work;
            try
            {
                Task.WaitAll(tasks, TimeSpan.FromSeconds(30));
            }
            catch (AggregateException)
            {
            }
            foreach (WWW w in waiting)
            {
                if (w.work.IsCompletedSuccessfully)
                {
                    w.body = w.work.Result.body;
                    w.failure = w.work.Result.error;
                }
                else
                {
                    w.failure = "Request timeout";
                }
                w.done = true;
            }
        }

        internal static void Reset()
        {
            lock (inFlightLock) inFlight.Clear();
        }
    }

    // Fields and files for a POST: url-encoded with only fields, multipart/form-data once a file is added.
    public class WWWForm
    {
        class Entry
        {
            public string name;
            public string value;
            public byte[] data;
            public string fileName;
            public string mimeType;
        }

        readonly List<Entry> entries = new List<Entry>();
        bool hasFiles;

        public void AddField(string fieldName, string value)
        {
            entries.Add(new Entry { name = fieldName, value = value ?? "" });
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            entries.Add(new Entry { name = fieldName, data = contents ?? new byte[0], fileName = fileName, mimeType = mimeType });
            hasFiles = true;
        }

        internal HttpContent MakeContent()
        {
            if (!hasFiles)
            {
                List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
                foreach (Entry e in entries) pairs.Add(new KeyValuePair<string, string>(e.name, e.value));
                return new FormUrlEncodedContent(pairs);
            }
            MultipartFormDataContent multipart = new MultipartFormDataContent();
            foreach (Entry e in entries)
            {
                HttpContent part;
                ContentDispositionHeaderValue disposition = new ContentDispositionHeaderValue("form-data");
                disposition.Name = "\"" + e.name + "\"";
                if (e.data != null)
                {
                    part = new ByteArrayContent(e.data);
                    part.Headers.ContentType = new MediaTypeHeaderValue(string.IsNullOrEmpty(e.mimeType) ? "application/octet-stream" : e.mimeType);
                    disposition.FileName = "\"" + (e.fileName ?? "file.dat") + "\"";
                }
                else
                {
                    part = new ByteArrayContent(Encoding.UTF8.GetBytes(e.value));
                    part.Headers.ContentType = new MediaTypeHeaderValue("text/plain") { CharSet = "utf-8" };
                }
                part.Headers.ContentDisposition = disposition;
                multipart.Add(part);
            }
            return multipart;
        }
    }
}
