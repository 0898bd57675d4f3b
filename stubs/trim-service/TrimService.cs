// A stand-in for the TRIM optimization service, not the real service: the three endpoints the program calls,
// on 127.0.0.1. It optimizes nothing; it reads the uploaded .xlsx and steps through its element rows.
// Run: dotnet run --project stubs/trim-service -- <port>   (then TRIM_BASE_ADDRESS=http://127.0.0.1:<port>/)
using System.Net;
using System.Text;
using System.Text.Json;
using ClosedXML.Excel;

namespace Trim;

public sealed class TrimService : IDisposable
{
    private readonly HttpListener listener = new();
    private int polled = -1; // -1: no optimization started

    /// <summary>Cells (as text) of the last uploaded sheet, header row first.</summary>
    public List<string[]> Rows { get; private set; }

    public TrimService(int port)
    {
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        _ = Serve();
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
        using var service = new TrimService(port);
        Console.WriteLine($"TRIM service stand-in on http://127.0.0.1:{port}/");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Dispose() => listener.Close();

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); }
            catch (Exception) { return; }
            lock (this) Answer(context);
        }
    }

    private void Answer(HttpListenerContext context)
    {
        var request = context.Request;
        (int code, object body) answer = (request.HttpMethod, request.Url.AbsolutePath) switch
        {
            ("POST", "/set-trail-elements") => SetTrailElements(new StreamReader(request.InputStream).ReadToEnd()),
            ("POST", "/start-optimization") => Rows == null ? (409, new { detail = "no trail elements set" }) : StartOptimization(),
            ("GET", "/status-optimization") => polled < 0 ? (409, new { detail = "no optimization started" }) : Status(),
            _ => (404, new { detail = "Not Found" }),
        };
        byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer.body));
        context.Response.StatusCode = answer.code;
        context.Response.ContentType = "application/json";
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }

    private (int, object) SetTrailElements(string json)
    {
        try
        {
            using var doc = JsonDocument.Parse(json);
            byte[] file = Convert.FromBase64String(doc.RootElement.GetProperty("file_string").GetString());
            using var book = new XLWorkbook(new MemoryStream(file));
            var used = book.Worksheet(1).RangeUsed();
            Rows = used == null ? new List<string[]>() : used.Rows().Select(r => r.Cells().Select(c => c.GetString()).ToArray()).ToList();
            polled = -1;
            string name = doc.RootElement.TryGetProperty("name", out var n) ? n.GetString() : null;
            return (200, new { message = $"{Math.Max(Rows.Count - 1, 0)} trail elements of '{name}' received" });
        }
        catch (Exception ex)
        {
            return (422, new { detail = new[] { new { loc = "file_string", msg = ex.Message, type = "value_error" } } });
        }
    }

    private (int, object) StartOptimization()
    {
        polled = 0;
        return (200, new { message = $"optimization of {Rows.Count - 1} trail elements started" });
    }

    /// <summary>One element row further per poll, then "completed".</summary>
    private (int, object) Status()
    {
        int elements = Math.Max(Rows.Count - 1, 0);
        if (polled >= elements) return (200, new { status = "completed", data = $"{elements} elements" });
        polled++;
        return (200, new { status = $"running {polled}/{elements}", data = Rows[polled][0] });
    }
}
