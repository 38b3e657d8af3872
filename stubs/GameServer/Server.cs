// Stand-in for the game's own HTTP server (the PHP endpoints named in GSD.cs: VGURL, RANKGETURL,
// RANKINSUPURL, PRANKURL, CLEARURL). A minimal HTTP/1.1 server on 127.0.0.1 that answers by the
// path's file name whatever the host, so it serves both direct requests and the proxy-form ones
// ("GET http://game-server.example/Legacy/VGet.php HTTP/1.1") the game sends through http_proxy.
// Reply formats follow what src/ parses (LoadingTitleScript, RankScript, CodeInputScript).
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace GameServer;

public sealed class Server : IDisposable
{
    /// <summary>Column each RankScript tab orders by: GSD.RANKBTN_ELEM 0 gold, 1 level, 2 generation.</summary>
    public static readonly string[] ElemColumn = { "pgold", "plv", "pgen" };
    /// <summary>Rows on the board: RankScript steps rows 143 units down from y 3655, about 50 rows.</summary>
    public const int BoardSize = 50;

    readonly string version, storeFlag;
    readonly HashSet<string> codes;
    readonly string? dataFile;
    readonly List<Dictionary<string, string>> rows = new();   // insertion order breaks ties
    readonly object gate = new();
    TcpListener? listener;

    public int Port { get; private set; }
    public Action<string> Log { get; set; } = Console.WriteLine;

    /// <param name="port">0 picks a free port; read Port after Start.</param>
    /// <param name="storeFlag">VGet.php field 2; a "1" in it turns GSD.STOREFLG off.</param>
    public Server(int port = 8090, string version = "1.3.1", IEnumerable<string>? codes = null,
                  string? dataFile = null, string storeFlag = "0")
    {
        Port = port; this.version = version; this.storeFlag = storeFlag; this.dataFile = dataFile;
        this.codes = new HashSet<string>(codes ?? Array.Empty<string>(), StringComparer.Ordinal);
        if (dataFile != null && File.Exists(dataFile) && new FileInfo(dataFile).Length > 0)
            rows.AddRange(JsonSerializer.Deserialize<List<Dictionary<string, string>>>(File.ReadAllText(dataFile)) ?? new());
    }

    /// <summary>A copy of the stored rows (every posted field, keyed by form field name).</summary>
    public IReadOnlyList<IReadOnlyDictionary<string, string>> Rows
    {
        get { lock (gate) return rows.Select(r => (IReadOnlyDictionary<string, string>)new Dictionary<string, string>(r)).ToList(); }
    }

    public void Start()
    {
        if (listener != null) return;
        listener = new TcpListener(IPAddress.Loopback, Port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        _ = AcceptLoop(listener);
    }

    public void Stop() { listener?.Stop(); listener = null; }
    public void Dispose() => Stop();

    async Task AcceptLoop(TcpListener l)
    {
        while (true)
        {
            TcpClient c;
            try { c = await l.AcceptTcpClientAsync(); } catch { return; }
            _ = Task.Run(() => Serve(c));
        }
    }

    // One request per connection, answered with Connection: close.
    void Serve(TcpClient client)
    {
        using (client)
        try
        {
            var s = new BufferedStream(client.GetStream());
            client.ReceiveTimeout = 10000;
            string[] req = ReadLine(s).Split(' ');
            if (req.Length < 2) return;
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (string h; (h = ReadLine(s)) != "";)
                if (h.IndexOf(':') is var k and > 0) headers[h[..k].Trim()] = h[(k + 1)..].Trim();
            var body = new MemoryStream();
            if (headers.TryGetValue("Content-Length", out var cl)) Copy(s, body, int.Parse(cl));

            var (status, text) = Answer(req[0], req[1], Encoding.UTF8.GetString(body.ToArray()));
            byte[] payload = Encoding.UTF8.GetBytes(text);
            s.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 {status} {(status == 200 ? "OK" : "Not Found")}\r\n" +
                $"Content-Type: text/html; charset=UTF-8\r\nContent-Length: {payload.Length}\r\nConnection: close\r\n\r\n"));
            s.Write(payload);
            s.Flush();
            Log($"{req[0]} {req[1]} -> {status} {(text.Length > 80 ? text[..80] + "..." : text)}");
        }
        catch (Exception e) { Log("request failed: " + e.Message); }
    }

    static string ReadLine(Stream s)
    {
        var b = new List<byte>();
        for (int c; (c = s.ReadByte()) != '\n';)
        {
            if (c < 0) { if (b.Count == 0) return ""; break; }
            b.Add((byte)c);
        }
        return Encoding.UTF8.GetString(b.ToArray()).TrimEnd('\r');
    }

    static void Copy(Stream from, Stream to, int n)
    {
        var buf = new byte[n];
        for (int got = 0, r; got < n; got += r)
            if ((r = from.Read(buf, got, n - got)) <= 0) throw new EndOfStreamException();
        to.Write(buf);
    }

    static Dictionary<string, string> ParseForm(string s)
    {
        var d = new Dictionary<string, string>();
        foreach (var pair in s.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int k = pair.IndexOf('=');
            d[WebUtility.UrlDecode(k < 0 ? pair : pair[..k])] = k < 0 ? "" : WebUtility.UrlDecode(pair[(k + 1)..]);
        }
        return d;
    }

    /// <summary>Answers one request: target is origin-form ("/Legacy/VGet.php?x") or absolute-form
    /// ("http://host/Legacy/VGet.php?x"); body is the urlencoded form of a POST.</summary>
    public (int Status, string Body) Answer(string method, string target, string body)
    {
        int scheme = target.IndexOf("://");
        if (scheme > 0) { int p = target.IndexOf('/', scheme + 3); target = p < 0 ? "/" : target[p..]; }
        int q = target.IndexOf('?');
        string path = q < 0 ? target : target[..q];
        var query = ParseForm(q < 0 ? "" : target[(q + 1)..]);
        int elem = query.TryGetValue("elem", out var e) && int.TryParse(e, out var ei) && ei >= 0 && ei < ElemColumn.Length ? ei : -1;
        string name = path[(path.LastIndexOf('/') + 1)..].ToLowerInvariant();
        lock (gate) switch (name)
        {
            case "vget.php":
                return (200, $"var;{version};{storeFlag}");
            case "rankinsupget.php":
                var form = ParseForm(body);
                if (!form.TryGetValue("pno", out var pno) || pno == "") return (200, "NG");
                var row = rows.Find(r => Get(r, "pno") == pno);
                if (row == null) rows.Add(form); else foreach (var kv in form) row[kv.Key] = kv.Value;
                Save();
                return (200, "OK");
            case "rankget.php":
                if (elem < 0) return (200, "NG");
                var sb = new StringBuilder("OK$");
                foreach (var r in Ordered(elem).Take(BoardSize))
                    sb.Append(string.Join(",", new[] { "pno", "pname", "plv", "pgold", "ptime", "pgen" }.Select(f => Get(r, f))))
                      .Append('@').Append(Get(r, "peq")).Append('#');
                return (200, sb.ToString());
            case "prankget.php":
                var board = elem < 0 ? new List<Dictionary<string, string>>() : Ordered(elem);
                int place = board.FindIndex(r => Get(r, "pno") == Get(query, "pno")) + 1;
                return (200, place == 0 ? "NG" : $"{place};{board.Count}");
            case "codecheck.php":
                return (200, codes.Contains(Get(query, "code")) ? "OK" : "NG");
            default:
                return (404, "Not Found");
        }
    }

    static string Get(Dictionary<string, string> d, string k) => d.TryGetValue(k, out var v) ? v : "";

    List<Dictionary<string, string>> Ordered(int elem) =>
        rows.OrderByDescending(r => Number(Get(r, ElemColumn[elem]))).ToList();   // stable: ties keep post order

    static decimal Number(string s) =>
        decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;

    void Save()
    {
        if (dataFile == null) return;
        string tmp = dataFile + ".tmp";
        File.WriteAllText(tmp, JsonSerializer.Serialize(rows, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
        File.Move(tmp, dataFile, true);
    }
}
