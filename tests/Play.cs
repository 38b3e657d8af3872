// Test helper: starts the game through host/ as a fresh program would (static state back to its
// first values, its own data folder), with the game-server stand-in behind http_proxy.
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    public static readonly GameServer.Server Server;
    static readonly List<(FieldInfo field, object value)> FirstValues = new();

    static Play()
    {
        Server = new GameServer.Server(0, "1.4.0", new[] { "CLEAR1" }) { Log = _ => { } };
        Server.Start();
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Server.Port);
        foreach (var t in typeof(ContinueObject).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) FirstValues.Add((f, f.GetValue(null)));
        }
    }

    /// <summary>The data folder of the game last started.</summary>
    public static string DataDir;

    /// <summary>Starts the game on a new data folder, or again on the last one (a second start);
    /// returns what the start printed.</summary>
    public static string Start(bool again = false, int seed = 1)
    {
        if (!again) DataDir = Directory.CreateTempSubdirectory("game").FullName;
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataDir);
        foreach (var (f, v) in FirstValues) f.SetValue(null, v);
        return Run(() => GameHost.Start(seed));
    }

    /// <summary>Runs typed commands as the host reads them; returns what the game printed.</summary>
    public static string Do(params string[] commands) =>
        Run(() => { foreach (var c in commands) GameHost.Command(c); });

    static string Run(Action a)
    {
        var was = Console.Out;
        var screen = new StringWriter();
        Console.SetOut(screen);
        try { a(); } finally { Console.SetOut(was); }
        return screen.ToString();
    }
}
