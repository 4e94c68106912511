// The console player: `dotnet run --project player [-- FILE]` runs the commands of FILE (or of
// standard input), one a line, until the input ends or the game quits, then saves PlayerPrefs.
using System.IO;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length > 0 && !File.Exists(args[0]))
        {
            EngineHost.Print("no such file: " + args[0]);
            return 1;
        }
        Host host = new Host();
        using (TextReader input = args.Length > 0 ? new StreamReader(args[0]) : System.Console.In)
        {
            string line;
            while (!EngineHost.Quitting && (line = input.ReadLine()) != null) host.Execute(line);
        }
        EngineHost.Shutdown();
        return 0;
    }
}
