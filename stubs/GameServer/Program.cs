// Stand-in for the game's own HTTP server (the PHP endpoints named in GSD.cs): parses the
// command line, starts GameServer.Server on 127.0.0.1 and runs until killed.
namespace GameServer;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 8090; string version = "1.3.1", store = "0"; string? data = null;
        var codes = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + args[i]);
            switch (args[i])
            {
                case "--port": port = int.Parse(Next()); break;
                case "--version": version = Next(); break;
                case "--store": store = Next(); break;
                case "--code": codes.Add(Next()); break;
                case "--data": data = Next(); break;
                default:
                    Console.Error.WriteLine("usage: GameServer [--port 8090] [--version 1.3.1] [--store 0|1] [--code CODE]... [--data FILE]");
                    return 2;
            }
        }
        using var server = new Server(port, version, codes, data, store);
        server.Start();
        Console.WriteLine($"GameServer listening on 127.0.0.1:{server.Port}");
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}
