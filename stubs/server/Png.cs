// A small working replacement of the web services the kiosk scripts call (distance, tax, price files, uploads, quotes, stock inventory, rent-to-own), written for this project.
// This file writes plain RGB PNG pictures (the quote image and the stock layout pictures).
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace StubServer
{
    static class Png
    {
        /// <summary>A width x height RGB picture; pixel(x, y) gives 0xRRGGBB, y from the top.</summary>
        public static byte[] Make(int width, int height, Func<int, int, int> pixel)
        {
            var raw = new byte[(width * 3 + 1) * height];
            int i = 0;
            for (int y = 0; y < height; y++)
            {
                raw[i++] = 0; // filter: none
                for (int x = 0; x < width; x++)
                {
                    int c = pixel(x, y);
                    raw[i++] = (byte)(c >> 16); raw[i++] = (byte)(c >> 8); raw[i++] = (byte)c;
                }
            }
            byte[] packed;
            using (var ms = new MemoryStream())
            {
                using (var z = new ZLibStream(ms, CompressionLevel.Optimal, true)) z.Write(raw, 0, raw.Length);
                packed = ms.ToArray();
            }
            var header = new byte[13];
            BigEndian(header, 0, (uint)width); BigEndian(header, 4, (uint)height);
            header[8] = 8; header[9] = 2; // 8 bits, RGB
            using (var png = new MemoryStream())
            {
                png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
                Chunk(png, "IHDR", header);
                Chunk(png, "IDAT", packed);
                Chunk(png, "IEND", Array.Empty<byte>());
                return png.ToArray();
            }
        }

        /// <summary>A light picture with a darker frame inset by `inset` pixels (a blank plan outline).</summary>
        public static byte[] Framed(int width, int height, int inset, int fill, int frame) =>
            Make(width, height, (x, y) =>
            {
                bool onFrame = x >= inset && y >= inset && x < width - inset && y < height - inset &&
                               (x < inset + 2 || y < inset + 2 || x >= width - inset - 2 || y >= height - inset - 2);
                return onFrame ? frame : fill;
            });

        static void Chunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4]; BigEndian(len, 0, (uint)data.Length); s.Write(len);
            byte[] t = Encoding.ASCII.GetBytes(type);
            s.Write(t); s.Write(data);
            uint crc = Crc(Crc(0xFFFFFFFF, t), data) ^ 0xFFFFFFFF;
            var c = new byte[4]; BigEndian(c, 0, crc); s.Write(c);
        }

        static void BigEndian(byte[] b, int at, uint v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static uint[] table;

        static uint Crc(uint crc, byte[] data)
        {
            if (table == null)
            {
                var t = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                    t[n] = c;
                }
                table = t;
            }
            foreach (byte b in data) crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc;
        }
    }
}
