// A small working replacement of the web services the kiosk scripts call (distance, tax, price files, uploads, quotes, stock inventory, rent-to-own), written for this project.
// This file holds the services: distance, tax, quotes (with the stock inventory) and rent-to-own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace StubServer
{
    public sealed partial class ReplacementServer
    {
        static readonly JsonSerializerOptions JsonOut = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        sealed class Place
        {
            public string Zip, City, State; public double Lat, Lon;
            public string Address => City + ", " + State + " " + Zip + ", USA";
        }

        /// <summary>The lines of a run-folder text file split on '|', blank lines and '#' comments left out.</summary>
        IEnumerable<string[]> Table(string file)
        {
            string path = Path.Combine(RunFolder, file);
            if (!File.Exists(path)) yield break;
            foreach (string line in File.ReadAllLines(path))
                if (line.Trim().Length > 0 && !line.StartsWith("#")) yield return line.Trim().Split('|');
        }

        Dictionary<string, Place> Places()
        {
            var d = new Dictionary<string, Place>();
            foreach (var p in Table("zips/coordinates.txt"))
                if (p.Length >= 5)
                    d[p[0]] = new Place { Zip = p[0], Lat = double.Parse(p[1], CultureInfo.InvariantCulture), Lon = double.Parse(p[2], CultureInfo.InvariantCulture), City = p[3], State = p[4] };
            return d;
        }

        /// <summary>The dealer-lot zips of the zip/price-group table ("zip|zip|...,group|group|...").</summary>
        List<string> LotZips()
        {
            string path = Path.Combine(RunFolder, "zips/pricegroups.txt");
            if (!File.Exists(path)) return new List<string>();
            return File.ReadAllText(path).Split(',')[0].Split('|').Select(z => z.Trim()).Where(z => z.Length > 0).ToList();
        }

        /// <summary>The last 5-digit zip in a text such as "Calhan,%2080808" (the callers send %20 for spaces).</summary>
        static string ZipIn(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            var m = Regex.Matches(WebUtility.UrlDecode(text), @"(?<!\d)\d{5}(?!\d)");
            return m.Count == 0 ? null : m[m.Count - 1].Value;
        }

        /// <summary>The zip a form asks about: its `zip` field, else one in the street address, else the
        /// first place of the table whose city (and state, when given) match.</summary>
        static string ZipOf(Form f, Dictionary<string, Place> places)
        {
            string zip = ZipIn(f["zip"]) ?? ZipIn(f["streetAddress"]);
            if (zip != null) return zip;
            string city = WebUtility.UrlDecode(f["city"] ?? "").Trim(), state = WebUtility.UrlDecode(f["state"] ?? "").Trim();
            if (city.Length == 0) return null;
            var hit = places.Values.FirstOrDefault(p => p.City.Equals(city, StringComparison.OrdinalIgnoreCase) &&
                                                      (state.Length == 0 || p.State.Equals(state, StringComparison.OrdinalIgnoreCase)));
            return hit?.Zip;
        }

        static double Haversine(Place a, Place b)
        {
            const double R = 6371008.8; // mean earth radius, metres
            double dLat = (b.Lat - a.Lat) * Math.PI / 180, dLon = (b.Lon - a.Lon) * Math.PI / 180;
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(a.Lat * Math.PI / 180) * Math.Cos(b.Lat * Math.PI / 180) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * R * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        /// <summary>zip (origin) and codes (destination zips split by '|'; all lot zips when absent):
        /// the distance-matrix JSON, distances in metres.</summary>
        Reply Distance(Form f)
        {
            var places = Places();
            string originZip = ZipOf(f, places);
            if (originZip == null && string.IsNullOrWhiteSpace(f["zip"]) && string.IsNullOrWhiteSpace(f["city"]))
                return Json("{\"destination_addresses\":[],\"origin_addresses\":[],\"rows\":[],\"status\":\"INVALID_REQUEST\"}");
            places.TryGetValue(originZip ?? "", out Place origin);
            string codes = f["codes"];
            List<string> dests = string.IsNullOrWhiteSpace(codes) ? LotZips()
                : codes.Split('|').Select(c => c.Trim()).Where(c => c.Length > 0).ToList();
            var destAddresses = new JsonArray();
            var elements = new JsonArray();
            foreach (string code in dests)
            {
                string zip = ZipIn(code) ?? code;
                places.TryGetValue(zip, out Place dest);
                destAddresses.Add(dest?.Address ?? "");
                if (origin == null || dest == null) { elements.Add(new JsonObject { ["status"] = "NOT_FOUND" }); continue; }
                // The distance is the straight great-circle line between zip coordinates, and the
                // time assumes one fixed speed; a distance-matrix service with this reply shape
                // measures routes along roads.
                int metres = (int)Math.Round(Haversine(origin, dest));
                int seconds = (int)Math.Round(metres / 22.35); // about 50 mph
                elements.Add(new JsonObject
                {
                    ["distance"] = new JsonObject { ["text"] = MilesText(metres), ["value"] = metres },
                    ["duration"] = new JsonObject { ["text"] = DurationText(seconds), ["value"] = seconds },
                    ["status"] = "OK"
                });
            }
            var reply = new JsonObject
            {
                ["destination_addresses"] = destAddresses,
                ["origin_addresses"] = new JsonArray(origin?.Address ?? ""),
                ["rows"] = new JsonArray(new JsonObject { ["elements"] = elements }),
                ["status"] = "OK"
            };
            return Json(reply.ToJsonString(JsonOut));
        }

        static string MilesText(int metres) =>
            metres < 161 ? Math.Max(1, (int)Math.Round(metres * 3.28084)) + " ft"
                         : (metres / 1609.344).ToString("0.#", CultureInfo.InvariantCulture) + " mi";

        static string DurationText(int seconds)
        {
            int minutes = Math.Max(1, (int)Math.Round(seconds / 60.0));
            if (minutes < 60) return minutes + (minutes == 1 ? " min" : " mins");
            int h = minutes / 60, m = minutes % 60;
            return h + (h == 1 ? " hour" : " hours") + (m > 0 ? " " + m + (m == 1 ? " min" : " mins") : "");
        }

        /// <summary>zip (or an address): {"rate":{...,"combined_rate":"0.0825"}}; an unknown zip is a 404 JSON error.</summary>
        Reply Tax(Form f)
        {
            var places = Places();
            string zip = ZipOf(f, places);
            string rate = null;
            foreach (var p in Table("zips/taxrates.txt"))
                if (p.Length >= 2 && p[0] == zip) rate = p[1];
            if (rate == null)
                return Json(new JsonObject { ["status"] = 404, ["error"] = "Not Found", ["detail"] = "No rate found for zip " + (zip ?? "(none)") }.ToJsonString(JsonOut), 404);
            places.TryGetValue(zip, out Place place);
            var r = new JsonObject { ["zip"] = zip, ["country"] = "US" };
            if (place != null) { r["state"] = place.State; r["city"] = place.City.ToUpperInvariant(); }
            r["combined_rate"] = rate;
            return Json(new JsonObject { ["rate"] = r }.ToJsonString(JsonOut));
        }

        static JsonObject FieldsJson(Form f, params string[] leaveOut)
        {
            var o = new JsonObject();
            foreach (var kv in f.Fields)
            {
                if (leaveOut.Contains(kv.Key)) continue;
                if (!o.ContainsKey(kv.Key)) o[kv.Key] = kv.Value;
                else if (o[kv.Key] is JsonArray a) a.Add(kv.Value);
                else o[kv.Key] = new JsonArray(o[kv.Key].GetValue<string>(), kv.Value);
            }
            return o;
        }

        int NextNumber(string folder)
        {
            Directory.CreateDirectory(folder);
            return Directory.GetFiles(folder, "*.json").Length + 1;
        }

        /// <summary>A quote (cn, sendQuote1, statScript.getScores, spamTest): stored with every field; its
        /// image images/&lt;title&gt;.png and page orders/&lt;title&gt;.html made; a stock unit added to the inventory.</summary>
        Reply Quote(Form f)
        {
            string title = new[] { f["title"], f["SKU"], f["theTime"] == null ? null : "quote-" + f["theTime"] }
                .FirstOrDefault(t => !string.IsNullOrWhiteSpace(t)) ?? "quote-" + DateTime.Now.ToString("yyMMddHHmmss");
            string name = SafeName(title);
            string sku;
            int id;
            lock (writeLock)
            {
                string quotes = Path.Combine(RunFolder, "quotes");
                id = NextNumber(quotes);
                var files = new JsonArray();
                foreach (var part in f.Files)
                {
                    string fileName = SafeName(Path.GetFileName(part.FileName));
                    Save(Path.Combine(RunFolder, "images", fileName), part.Data);
                    files.Add("images/" + fileName);
                }
                var record = new JsonObject
                {
                    ["id"] = id, ["title"] = title, ["received"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"),
                    ["fields"] = FieldsJson(f), ["files"] = files
                };
                Save(Path.Combine(quotes, id.ToString("D5") + "-" + name + ".json"), record.ToJsonString(JsonOut));
                Save(Path.Combine(RunFolder, "images", name + ".png"), Png.Framed(400, 240, 12, 0xF4F1EA, 0x8A7F70));
                Save(Path.Combine(RunFolder, "orders", name + ".html"), QuotePage(title, name, f));
                sku = AddStock(f["jsonData"]);
            }
            return Text("Quote " + title + " received" + (sku != null ? "; stock unit " + sku + " added" : ""));
        }

        static string QuotePage(string title, string name, Form f)
        {
            var sb = new StringBuilder();
            string t = WebUtility.HtmlEncode(title);
            sb.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>Quote ").Append(t).Append("</title></head><body>\n");
            sb.Append("<h1>Quote ").Append(t).Append("</h1>\n<p><img src=\"/images/").Append(Uri.EscapeDataString(name)).Append(".png\" alt=\"quote\"></p>\n<table>\n");
            foreach (var kv in f.Fields)
                sb.Append("<tr><th>").Append(WebUtility.HtmlEncode(kv.Key)).Append("</th><td>").Append(WebUtility.HtmlEncode(kv.Value)).Append("</td></tr>\n");
            sb.Append("</table>\n</body></html>\n");
            return sb.ToString();
        }

        static string Str(JsonNode n) =>
            n == null ? null : n is JsonValue v && v.TryGetValue(out string s) ? s : n.ToJsonString();

        /// <summary>A design record (saveLoad's jsNode) that carries a lot location (addLocation) becomes one line of
        /// stock/inventory.txt, replacing a line of the same SKU; a new SKU when it has none. Returns the SKU or null.</summary>
        string AddStock(string jsonData)
        {
            if (string.IsNullOrWhiteSpace(jsonData)) return null;
            JsonObject design;
            try { design = JsonNode.Parse(jsonData) as JsonObject; }
            catch (JsonException) { return null; }
            if (design == null || string.IsNullOrWhiteSpace(Str(design["location-lotName"]))) return null;
            string inventory = Path.Combine(RunFolder, "stock", "inventory.txt");
            var lines = File.Exists(inventory) ? File.ReadAllLines(inventory).Where(l => l.Trim().Length > 0).ToList() : new List<string>();
            var skus = lines.Select(SkuOf).ToList();
            string sku = Str(design["SKU"]);
            if (string.IsNullOrWhiteSpace(sku))
            {
                int max = 24000;
                foreach (string s in skus)
                    if (s != null && s.StartsWith("STK-") && int.TryParse(s.Substring(4), out int n)) max = Math.Max(max, n);
                sku = "STK-" + (max + 1);
                design["SKU"] = sku;
            }
            for (int i = lines.Count - 1; i >= 0; i--)
                if (skus[i] == sku) lines.RemoveAt(i);
            lines.Add(design.ToJsonString(JsonOut));
            Save(inventory, string.Join("\n", lines) + "\n"); // the reader drops the text after the last newline
            MakeLayoutPictures();
            return sku;
        }

        static string SkuOf(string line)
        {
            try { return Str((JsonNode.Parse(line) as JsonObject)?["SKU"]); }
            catch (JsonException) { return null; }
        }

        /// <summary>A blank 727x204 layout picture, stock/layouts/&lt;SKU&gt;.png, for each inventory SKU that has none.</summary>
        void MakeLayoutPictures()
        {
            string inventory = Path.Combine(RunFolder, "stock", "inventory.txt");
            if (!File.Exists(inventory)) return;
            string folder = Path.Combine(RunFolder, "stock", "layouts");
            foreach (string line in File.ReadAllLines(inventory))
            {
                string sku = line.Trim().Length == 0 ? null : SkuOf(line);
                if (string.IsNullOrWhiteSpace(sku)) continue;
                string file = Path.Combine(folder, SafeName(sku) + ".png");
                if (!File.Exists(file)) Save(file, Png.Framed(727, 204, 10, 0xF7F7F2, 0x9AA3AD));
            }
        }

        /// <summary>A rent-to-own record (cn, msrTest): refused (403) unless its token is the one in the settings.</summary>
        Reply RentToOwn(Form f)
        {
            if (f["token"] != Token)
                return Json("{\"status\":\"error\",\"error\":\"invalid token\"}", 403);
            int id;
            lock (writeLock)
            {
                string folder = Path.Combine(RunFolder, "rto");
                id = NextNumber(folder);
                var record = new JsonObject { ["id"] = id, ["received"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"), ["fields"] = FieldsJson(f, "token") };
                Save(Path.Combine(folder, id.ToString("D5") + ".json"), record.ToJsonString(JsonOut));
            }
            return Json("{\"status\":\"ok\",\"id\":" + id + "}");
        }
    }
}
