// A small working replacement of the web services the kiosk scripts call (distance, tax, price files, uploads, quotes, stock inventory, rent-to-own), written for this project.
// The stand-alone run: dotnet run --project stubs/server -- [--port 8080] [--data <run folder>] [--seed <seed folder>] [--token <rto token>]
using System;
using System.IO;
using System.Threading;

namespace StubServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 8080;
            string data = Path.Combine(Path.GetTempPath(), "kiosk-server");
            string seed = null, token = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--port": port = int.Parse(value); i++; break;
                    case "--data": data = value; i++; break;
                    case "--seed": seed = value; i++; break;
                    case "--token": token = value; i++; break;
                    default:
                        Console.Error.WriteLine("usage: [--port N (8080; 0 = any free)] [--data RUN-FOLDER] [--seed SEED-FOLDER] [--token RTO-TOKEN]");
                        return 2;
                }
            }
            using var server = ReplacementServer.Start(seed, data, port, token, Console.WriteLine);
            Console.WriteLine("serving " + server.RunFolder + " (seed " + server.SeedFolder + ") at " + server.BaseUrl);
            Console.WriteLine("POST /upload /distance /tax /quote /rto; GET stored files; Ctrl+C stops");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.Wait();
            return 0;
        }
    }
}
