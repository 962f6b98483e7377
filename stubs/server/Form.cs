// A small working replacement of the web services the kiosk scripts call (distance, tax, price files, uploads, quotes, stock inventory, rent-to-own), written for this project.
// This file reads a posted form: multipart/form-data (a form with a file) or application/x-www-form-urlencoded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Text;

namespace StubServer
{
    /// <summary>
    /// Reads the whole request body into memory and splits it into text fields and uploaded files.
    /// A content type starting with "multipart/" is cut up by its boundary parameter, and the form
    /// stays empty when there is no boundary; any other type is decoded as url-encoded UTF-8 text.
    /// A multipart part with a file name goes to Files, a named part without one goes to Fields,
    /// and a part with no name is dropped.
    /// </summary>
    sealed class Form
    {
        public sealed class FilePart
        {
            public string Field, FileName, ContentType; public byte[] Data;
        }

        /// <summary>Every field in the order sent; a repeated name stays repeated.</summary>
        public readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        public readonly List<FilePart> Files = new List<FilePart>();

        /// <summary>The first value of a field, or null.</summary>
        public string this[string name]
        {
            get
            {
                foreach (var kv in Fields) if (kv.Key == name) return kv.Value;
                return null;
            }
        }

        public static Form Read(HttpListenerRequest req)
        {
            var form = new Form();
            byte[] body;
            using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }
            string type = req.ContentType ?? "";
            if (type.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase))
            {
                string boundary = null;
                foreach (var p in MediaTypeHeaderValue.Parse(type).Parameters)
                    if (p.Name.Equals("boundary", StringComparison.OrdinalIgnoreCase)) boundary = p.Value.Trim('"');
                if (boundary != null) form.ReadMultipart(body, boundary);
            }
            else
                form.ReadUrlEncoded(Encoding.UTF8.GetString(body));
            return form;
        }

        void ReadUrlEncoded(string text)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                Fields.Add(new KeyValuePair<string, string>(WebUtility.UrlDecode(key), WebUtility.UrlDecode(value)));
            }
        }

        void ReadMultipart(byte[] body, string boundary)
        {
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            byte[] next = Encoding.ASCII.GetBytes("\r\n--" + boundary);
            byte[] headEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                pos += delimiter.Length;
                if (pos + 1 < body.Length && body[pos] == '-' && body[pos + 1] == '-') break; // closing delimiter
                if (pos + 1 < body.Length && body[pos] == '\r' && body[pos + 1] == '\n') pos += 2;
                bool noHeaders = pos + 1 < body.Length && body[pos] == '\r' && body[pos + 1] == '\n';
                int headerEnd = noHeaders ? pos : IndexOf(body, headEnd, pos);
                if (headerEnd < 0) break;
                int dataStart = noHeaders ? pos + 2 : headerEnd + headEnd.Length;
                int dataEnd = IndexOf(body, next, dataStart);
                if (dataEnd < 0) break;
                string name = null, fileName = null, contentType = null;
                foreach (string line in Encoding.UTF8.GetString(body, pos, headerEnd - pos).Split("\r\n"))
                {
                    int colon = line.IndexOf(':');
                    if (colon < 0) continue;
                    string header = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
                    if (header.Equals("Content-Disposition", StringComparison.OrdinalIgnoreCase))
                    {
                        var cd = ContentDispositionHeaderValue.Parse(value);
                        name = cd.Name?.Trim('"');
                        fileName = cd.FileNameStar ?? cd.FileName?.Trim('"');
                    }
                    else if (header.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                        contentType = value;
                }
                byte[] data = body.AsSpan(dataStart, dataEnd - dataStart).ToArray();
                if (name != null)
                {
                    if (fileName != null)
                        Files.Add(new FilePart { Field = name, FileName = fileName, ContentType = contentType, Data = data });
                    else
                        Fields.Add(new KeyValuePair<string, string>(name, Encoding.UTF8.GetString(data)));
                }
                pos = dataEnd + 2; // at the next "--boundary"
            }
        }

        static int IndexOf(byte[] hay, byte[] needle, int start)
        {
            if (start > hay.Length) return -1;
            int i = hay.AsSpan(start).IndexOf(needle);
            return i < 0 ? -1 : start + i;
        }
    }
}
