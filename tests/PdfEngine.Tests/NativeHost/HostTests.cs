using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using PdfEngine.Core.Document;
using PdfEngine.NativeHost;
using PdfEngine.Windows;
using Xunit;

namespace PdfEngine.Tests.NativeHost;

public sealed class HostTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("host-tests").FullName;
    private readonly string _firefoxManifest;
    private readonly HostOptions _options;

    public HostTests()
    {
        File.WriteAllText(Path.Combine(_dir, BrowserIntegration.ManifestFileName(BrowserFamily.Chrome)),
            BrowserIntegration.ChromiumManifestJson("host", [BrowserIntegration.DevExtensionId]));
        _firefoxManifest = Path.Combine(_dir, BrowserIntegration.ManifestFileName(BrowserFamily.Firefox));
        File.WriteAllText(_firefoxManifest, BrowserIntegration.FirefoxManifestJson("host", [BrowserIntegration.FirefoxExtensionId]));
        _options = new HostOptions { WorkDir = Path.Combine(_dir, "work"), DefaultSaveDir = Path.Combine(_dir, "out") };
    }

    public void Dispose() => Directory.Delete(_dir, recursive: true);

    [Fact]
    public async Task OnlyCallersTheManifestsAdmitAreServed()
    {
        var refused = new string('a', 32);
        var (code, replies) = await Run([$"chrome-extension://{refused}/"], _options);
        Assert.Equal(1, code);
        Assert.Equal("caller-refused", (string?)replies.Single()["errorCode"]);
        Assert.Contains("chromium:" + refused, (string?)replies[0]["error"]);

        (code, replies) = await Run([_firefoxManifest, BrowserIntegration.FirefoxExtensionId], _options);
        Assert.Equal(0, code);
        Assert.Empty(replies);
    }

    [Fact]
    public async Task ConvertCombinesTheLoadablePdfsInOrderAndListsFailures()
    {
        var port = FreePort();
        using var server = new HttpListener();
        server.Prefixes.Add($"http://127.0.0.1:{port}/");
        server.Start();
        var bodies = new Dictionary<string, byte[]>
        {
            ["/a.pdf"] = Pdf(300, "Alpha"), ["/b.pdf"] = Pdf(400, null), ["/c.pdf"] = "<html>no pdf</html>"u8.ToArray(),
        };
        _ = Task.Run(async () =>
        {
            while (server.IsListening)
            {
                var context = await server.GetContextAsync();
                await context.Response.OutputStream.WriteAsync(bodies[context.Request.Url!.AbsolutePath]);
                context.Response.Close();
            }
        });
        var urls = new[] { "a.pdf", "c.pdf", "b.pdf" }.Select(p => $"http://127.0.0.1:{port}/{p}").ToArray();

        var (code, replies) = await Run([$"chrome-extension://{BrowserIntegration.DevExtensionId}/"], _options,
            new JsonObject { ["id"] = 7, ["action"] = "convert", ["urls"] = new JsonArray([.. urls.Select(u => JsonValue.Create(u))]) });

        Assert.Equal(0, code);
        var reply = replies.Single();
        Assert.Equal(7, (int?)reply["id"]);
        Assert.True((bool?)reply["ok"]);
        Assert.Equal("Alpha", (string?)reply["title"]);
        Assert.Equal(2, (int?)reply["pageCount"]);
        Assert.Equal([urls[1]], reply["failures"]!.AsArray().Select(f => (string?)f));
        Assert.Equal(Path.Combine(_options.DefaultSaveDir, "Alpha.pdf"), (string?)reply["path"]);
        var saved = PdfDocument.Load(File.ReadAllBytes((string)reply["path"]!));
        Assert.Equal([300.0, 400.0], Enumerable.Range(0, saved.PageCount).Select(i => saved.GetPage(i).MediaBox.Width));
        Assert.False(Directory.Exists(_options.WorkDir));
    }

    [Fact]
    public async Task BadRequestsAreAnsweredAndTheHostKeepsServing()
    {
        var tooMany = new JsonObject { ["id"] = "x", ["action"] = "convert", ["urls"] = new JsonArray("http://a/1", "http://a/2") };
        var (code, replies) = await Run([$"chrome-extension://{BrowserIntegration.DevExtensionId}/"],
            new HostOptions { WorkDir = _options.WorkDir, DefaultSaveDir = _options.DefaultSaveDir, MaxUrls = 1 },
            "{not json"u8.ToArray(), new JsonObject { ["id"] = 1, ["action"] = "print" }, tooMany);

        Assert.Equal(0, code);
        Assert.Equal(["bad-request", "bad-request", "too-many-urls"], replies.Select(r => (string?)r["errorCode"]));
        Assert.Equal([null, "1", "x"], replies.Select(r => r["id"]?.ToJsonString().Trim('"')));
        Assert.All(replies, r => Assert.False((bool?)r["ok"]));
    }

    // Runs the host over framed stdin and splits its stdout into the frames it wrote.
    private async Task<(int Code, List<JsonNode> Replies)> Run(string[] args, HostOptions options, params object[] messages)
    {
        var stdin = new MemoryStream();
        foreach (var body in messages.Select(m => m as byte[] ?? Encoding.UTF8.GetBytes(((JsonNode)m).ToJsonString())))
        {
            stdin.Write(BitConverter.GetBytes(body.Length));
            stdin.Write(body);
        }
        stdin.Position = 0;
        var stdout = new MemoryStream();
        var code = await Program.RunAsync(args, stdin, stdout, options, _dir);
        var replies = new List<JsonNode>();
        for (var frames = stdout.ToArray().AsMemory(); frames.Length > 0;)
        {
            var length = BinaryPrimitives.ReadInt32LittleEndian(frames.Span);
            replies.Add(JsonNode.Parse(frames.Span.Slice(4, length))!);
            frames = frames[(4 + length)..];
        }
        return (code, replies);
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // A one-page PDF with a correct xref table, optionally with an Info Title.
    private static byte[] Pdf(int width, string? title)
    {
        var objects = new List<string>
        {
            "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            $"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {width} 200] >>",
        };
        if (title != null)
            objects.Add($"<< /Title ({title}) >>");
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        foreach (var o in objects)
        {
            offsets.Add(pdf.Length);
            pdf.Append($"{offsets.Count} 0 obj\n{o}\nendobj\n");
        }
        var xref = pdf.Length;
        pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
        offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
        pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R{(title != null ? " /Info 4 0 R" : "")} >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }
}
