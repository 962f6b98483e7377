// The start: dotnet run --project player -- <sheds|coops> <actions-file>
// Settings (environment): SHEDS_RUN_FOLDER (default ./run), SHEDS_SERVER (the address of a running replacement
// server; without it one is started in-process on 127.0.0.1).
using System;
using System.IO;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 2 || (args[0] != "sheds" && args[0] != "coops"))
        {
            Console.Error.WriteLine("usage: player <sheds|coops> <actions-file>");
            return 2;
        }
        string runFolder = Environment.GetEnvironmentVariable("SHEDS_RUN_FOLDER");
        if (string.IsNullOrEmpty(runFolder)) runFolder = "run";
        Runner runner = Runner.Start(args[0], runFolder, Environment.GetEnvironmentVariable("SHEDS_SERVER"));
        try
        {
            foreach (string line in File.ReadAllLines(args[1])) runner.Do(line);
        }
        finally
        {
            runner.Stop();
        }
        return 0;
    }
}
