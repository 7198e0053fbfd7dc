/*
 * Serves a browser as a native messaging host that merges PDFs fetched from URLs into one saved
 * file. RunAsync first checks the caller against the allow lists read from the registered
 * manifests. It then reads length-prefixed JSON requests from stdin one at a time and writes one
 * framed reply to each. A convert request downloads its URLs in parallel into a per-process work
 * folder under per-file and total byte caps, appends those that load in request order, saves the
 * result, and reports its path, title, page count and failed URLs. Request errors become error
 * replies that carry the request id, and the work folder is deleted after each conversion and when
 * the loop ends.
 */
using System.Buffers.Binary;
using System.Text.Json;
using System.Text.Json.Nodes;
using PdfEngine.Core;
using PdfEngine.Core.Document;
using PdfEngine.Windows;

namespace PdfEngine.NativeHost;

public static class Program
{
    /// <summary>
    /// One client serves every download. It has no timeout of its own because the conversion's
    /// cancellation token bounds each request.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = Timeout.InfiniteTimeSpan };

    // A browser starts one host per connection; a work folder per process lets the sweep remove
    // it whole without touching another instance's downloads.
    public static Task<int> Main(string[] args) =>
        RunAsync(args, Console.OpenStandardInput(), Console.OpenStandardOutput(), new HostOptions
        {
            WorkDir = Path.Combine(Path.GetTempPath(), $"DaldaVan.BrowserHost-{Environment.ProcessId}"),
            // Not verified: a Documents folder that does not exist yet is created on the first save.
            DefaultSaveDir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments,
                Environment.SpecialFolderOption.DoNotVerify),
        });

    /// <summary>
    /// Serves framed requests until stdin closes or stays silent for <see cref="HostOptions.IdleTimeout"/>.
    /// <paramref name="chromiumManifestDir"/> defaults to <see cref="BrowserIntegration.DefaultManifestDir"/>.
    /// </summary>
    public static async Task<int> RunAsync(string[] args, Stream stdin, Stream stdout, HostOptions options,
        string? chromiumManifestDir = null)
    {
        var caller = CallerValidation.Parse(args);
        // Each allowed origin in the manifest is reduced to an extension id, and entries that do
        // not parse are dropped.
        var chromiumIds = AllowList(Path.Combine(chromiumManifestDir ?? BrowserIntegration.DefaultManifestDir,
                BrowserIntegration.ManifestFileName(BrowserFamily.Chrome)), "allowed_origins")
            .Select(origin => CallerValidation.Parse([origin])?.ExtensionId).OfType<string>();
        // Firefox names the manifest it launched the host from; only that file's list vouches for its ids.
        var firefoxIds = caller is { IsFirefox: true } ? AllowList(args[0], "allowed_extensions") : [];
        // A refused caller gets one error reply with a null id and exit code 1, and no request is
        // read.
        if (!CallerValidation.IsAllowed(caller, chromiumIds, firefoxIds))
        {
            await WriteAsync(stdout, Error(null, new HostRequestException("caller-refused",
                $"Caller {caller?.ToString() ?? "(none)"} is not admitted by the registered manifest.")), options);
            return 1;
        }
        try
        {
            // Requests are served one at a time, with each reply written before the next read. Any
            // exception other than a request error leaves the loop and ends the host after the
            // sweep.
            while (await ReadAsync(stdin, options.IdleTimeout) is { } message)
                await WriteAsync(stdout, await HandleAsync(message, options), options);
        }
        finally { Sweep(options); }
        return 0;
    }

    // Null when stdin closes (also mid-frame) or no message starts within the idle timeout.
    private static async Task<byte[]?> ReadAsync(Stream stdin, TimeSpan idle)
    {
        // The frame head is the body length as four little-endian bytes.
        var head = new byte[4];
        try
        {
            // WaitAsync bounds only the wait for a header; a header cut short by the end of the
            // stream gives null.
            if (await stdin.ReadAtLeastAsync(head, 4, throwOnEndOfStream: false).AsTask().WaitAsync(idle) < 4)
                return null;
        }
        catch (TimeoutException) { return null; }
        // Once a header has arrived, the body is read with no idle limit.
        var body = new byte[BinaryPrimitives.ReadUInt32LittleEndian(head)];
        return await stdin.ReadAtLeastAsync(body, body.Length, throwOnEndOfStream: false) == body.Length ? body : null;
    }

    // A browser that stops reading would block the host forever; past the deadline it gives up.
    private static async Task WriteAsync(Stream stdout, JsonObject message, HostOptions options)
    {
        // A 27-byte JSON body goes out as 31 bytes, starting 1B 00 00 00.
        var json = JsonSerializer.SerializeToUtf8Bytes(message);
        var frame = new byte[4 + json.Length];
        BinaryPrimitives.WriteInt32LittleEndian(frame, json.Length);
        json.CopyTo(frame, 4);
        try
        {
            // Task.Run lets WaitAsync give up on a write that never completes; the stuck write
            // itself is left running.
            await Task.Run(async () => { await stdout.WriteAsync(frame); await stdout.FlushAsync(); })
                .WaitAsync(options.WriteTimeout);
        }
        catch (TimeoutException)
        {
            // The timeout is not turned into an error reply, so it ends the request loop.
            throw new TimeoutException($"The browser did not take a response within {options.WriteTimeout}.");
        }
    }

    private static async Task<JsonObject> HandleAsync(byte[] message, HostOptions options)
    {
        JsonNode? id = null;
        try
        {
            var request = ParseObject(message);
            // The id is copied because a JSON node can have only one parent and it goes into the
            // reply. It is read first so that later errors echo it, while a message that is not a
            // JSON object is answered with a null id.
            id = request["id"]?.DeepClone();
            var action = Text(request["action"]);
            if (action != "convert")
                throw BadRequest($"Unknown action '{action}'.");
            var urls = (request["urls"] as JsonArray ?? throw BadRequest("The request has no \"urls\" list."))
                .Select(u => Text(u) ?? throw BadRequest("Each URL must be a non-empty string.")).ToList();
            if (urls.Count > options.MaxUrls)
                throw new HostRequestException("too-many-urls",
                    $"{urls.Count} URLs are more than the {options.MaxUrls} a request may carry.");
            var pdf = await ConvertAsync(urls, Text(request["title"]), options);
            // Without a savePath, each character that is invalid in a file name is replaced by an
            // underscore, so a/b becomes a_b. A relative path is resolved against the process's
            // current directory.
            var path = Path.GetFullPath(Text(request["savePath"])
                ?? Path.Combine(options.DefaultSaveDir, string.Join('_', pdf.Title.Split(Path.GetInvalidFileNameChars())) + ".pdf"));
            try
            {
                // Missing folders on the way, such as an unverified Documents folder, are created
                // here.
                Directory.CreateDirectory(Path.GetDirectoryName(path)!);
                await File.WriteAllBytesAsync(path, pdf.Pdf);
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                throw new HostRequestException("save-failed", $"Cannot write '{path}': {e.Message}");
            }
            return new JsonObject
            {
                ["id"] = id, ["ok"] = true, ["path"] = path, ["title"] = pdf.Title, ["pageCount"] = pdf.PageCount,
                ["failures"] = new JsonArray([.. pdf.Failures.Select(f => JsonValue.Create(f))]),
            };
        }
        catch (HostRequestException e) { return Error(id, e); }
    }

    private static async Task<ConvertedPdf> ConvertAsync(List<string> urls, string? title, HostOptions options)
    {
        // An earlier sweep may have removed the folder, so it is created again for each request.
        Directory.CreateDirectory(options.WorkDir);
        // One deadline covers the downloads and the combine together.
        using var cts = new CancellationTokenSource(options.ConversionTimeout);
        // Results are stored by URL position, so the merge keeps request order whatever order the
        // downloads finish in.
        var files = new string?[urls.Count];
        // A one-element array gives the parallel downloads a shared counter that Interlocked.Add
        // can update by reference.
        var transferred = new long[1];
        try
        {
            await Parallel.ForEachAsync(Enumerable.Range(0, urls.Count),
                new ParallelOptions { MaxDegreeOfParallelism = options.MaxTransfers, CancellationToken = cts.Token },
                async (i, ct) => files[i] = await DownloadAsync(urls[i], options, transferred, ct));
            // The core cannot be cancelled; past the deadline the request is answered and the
            // combine is left to finish unobserved.
            return await Task.Run(() => Combine(urls, files, title), cts.Token).WaitAsync(cts.Token);
        }
        catch (OperationCanceledException) when (cts.IsCancellationRequested)
        {
            // The when filter turns only this conversion's own deadline into a timeout reply.
            throw new HostRequestException("timeout",
                $"The conversion did not finish within {options.ConversionTimeout}.");
        }
        finally { Sweep(options); }
    }

    // The downloaded file, or null for a source that is not http(s), unreachable, or past a cap.
    private static async Task<string?> DownloadAsync(string url, HostOptions options, long[] transferred,
        CancellationToken ct)
    {
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || uri.Scheme is not ("http" or "https"))
            return null;
        // A random name keeps parallel downloads from sharing a file.
        var file = Path.Combine(options.WorkDir, $"{Guid.NewGuid():N}.pdf");
        try
        {
            // Reading only the headers first lets the body be streamed and cut off at the cap.
            using var response = await Http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, ct);
            // A non-success status throws HttpRequestException, which is caught below and gives
            // null.
            response.EnsureSuccessStatusCode();
            // An absent Content-Length compares false, so such a response is still streamed and
            // checked as its bytes arrive.
            if (response.Content.Headers.ContentLength > options.MaxDownloadBytes)
                return null;
            await using var source = await response.Content.ReadAsStreamAsync(ct);
            await using var target = File.Create(file);
            var buffer = new byte[81920];
            // length counts this file's bytes and transferred counts every download in the
            // request. Passing either cap abandons the file, and the sweep removes its partial
            // copy.
            long length = 0;
            for (int n; (n = await source.ReadAsync(buffer, ct)) > 0;)
            {
                // Bytes count against the total as they arrive, so a source that overruns still used them.
                if ((length += n) > options.MaxDownloadBytes
                    || Interlocked.Add(ref transferred[0], n) > options.MaxTransferBytes)
                    return null;
                await target.WriteAsync(buffer.AsMemory(0, n), ct);
            }
            return file;
        }
        catch (Exception e) when (e is HttpRequestException or IOException) { return null; }
    }

    private static ConvertedPdf Combine(List<string> urls, string?[] files, string? title)
    {
        var combined = PdfDocument.Create();
        var failures = new List<string>();
        // Sources are appended in request order. A missing download, or a PdfException while
        // loading or appending, records the URL as a failure and moves on.
        for (var i = 0; i < urls.Count; i++)
        {
            try
            {
                if (files[i] is not { } file) { failures.Add(urls[i]); continue; }
                var document = PdfDocument.Load(File.ReadAllBytes(file));
                combined.AppendPages(document);
                // Every source before this one failed, so this is the first document.
                if (i == failures.Count)
                    title ??= NonEmpty(document.Title);
            }
            catch (PdfException) { failures.Add(urls[i]); }
        }
        // The request is refused only when every source failed.
        if (failures.Count == urls.Count)
            throw new HostRequestException("nothing-converted", $"None of the {urls.Count} sources is a PDF that could be loaded.");
        // Without a title from the request or the first loaded document, the first URL's unescaped
        // file name is used: the path /docs/My%20Report.pdf gives My Report. With no file name the
        // host is used, and a string that is not an absolute URI is used as it stands. This uses
        // the first URL even when that source failed.
        title ??= Uri.TryCreate(urls[0], UriKind.Absolute, out var uri)
            ? NonEmpty(Path.GetFileNameWithoutExtension(Uri.UnescapeDataString(uri.AbsolutePath))) ?? uri.Host
            : urls[0];
        return new ConvertedPdf(combined.Save(), title, combined.PageCount, failures);
    }

    // A missing or unreadable manifest admits nobody.
    private static List<string> AllowList(string manifest, string key)
    {
        try
        {
            using var doc = JsonDocument.Parse(File.ReadAllBytes(manifest));
            // Null entries in the list become empty strings.
            return [.. doc.RootElement.GetProperty(key).EnumerateArray().Select(e => e.GetString() ?? "")];
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or JsonException
            or KeyNotFoundException or InvalidOperationException)
        {
            return [];
        }
    }

    private static JsonObject ParseObject(byte[] message)
    {
        // Valid JSON that is not an object, such as an array, is also a bad request.
        try { return JsonNode.Parse(message) as JsonObject ?? throw BadRequest("A request must be a JSON object."); }
        catch (JsonException e) { throw BadRequest($"The message is not JSON: {e.Message}"); }
    }

    private static void Sweep(HostOptions options)
    {
        // Removing the folder whole also clears partial files left by abandoned downloads.
        if (Directory.Exists(options.WorkDir))
            Directory.Delete(options.WorkDir, recursive: true);
    }

    private static JsonObject Error(JsonNode? id, HostRequestException e) =>
        new() { ["id"] = id, ["ok"] = false, ["errorCode"] = e.Code, ["error"] = e.Message };

    private static HostRequestException BadRequest(string message) => new("bad-request", message);

    /// <summary>
    /// Only JSON string values count; numbers, objects and blank strings give null.
    /// </summary>
    private static string? Text(JsonNode? node) =>
        NonEmpty(node is JsonValue value && value.TryGetValue(out string? text) ? text : null);

    private static string? NonEmpty(string? text) => string.IsNullOrWhiteSpace(text) ? null : text;
}
