using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Rendering;

public sealed record RenderOptions
{
    public double Dpi { get; init; } = 72;

    /// <summary>The optional-content usage event: "View", "Print" or "Export".</summary>
    public string OptionalContentEvent { get; init; } = "View";

    public bool RenderAnnotations { get; init; } = true;
}

/// <param name="BaseMatrix">Maps the page's user space to device pixels.</param>
public sealed record RenderResult(Matrix BaseMatrix);
