using PdfEngine.Core.Graphics;
using PdfEngine.Core.Graphics.ColorSpaces;

namespace PdfEngine.Core.Rendering;

internal sealed partial class GraphicsState
{
    public BlendMode BlendMode;

    /// <summary>The default space of the page or form whose content runs: what pattern matrices map into.</summary>
    public Matrix PatternBase = Matrix.Identity;
}

// Blend modes, soft masks and transparency groups.
public sealed partial class PageRenderer
{
    partial void ApplyExtGState(PdfDictionary extGState)
    {
        if (extGState.Get("BM") is { } bm) _gs.BlendMode = ReadBlendMode(bm);
        // A mask is device state at this save level: /None cannot lift one pushed here, only Q does.
        if (extGState.Get("SMask") is PdfDictionary mask) PushSoftMask(mask);
    }

    private static BlendMode ReadBlendMode(PdfObject bm)
    {
        // An array lists modes by preference; the first one known wins.
        foreach (var item in bm is PdfArray a ? a.Items : [bm])
            if (item.Resolve() is PdfName { Value: var name })
            {
                if (name == "Compatible") return BlendMode.Normal;
                if (Enum.GetNames<BlendMode>().Contains(name)) return Enum.Parse<BlendMode>(name);
            }
        return BlendMode.Normal;
    }

    /// <summary>Renders the mask's group at device size and pushes its luminosity over BC (or its alpha) as the
    /// device's soft mask; a transfer function other than the identity is not applied.</summary>
    private void PushSoftMask(PdfDictionary mask)
    {
        if (mask.GetStream("G") is not { } group) return;
        using var offscreen = _device.CreateOffscreen(_device.Width, _device.Height);
        // The group starts from the initial state, in the coordinates current when gs set the mask.
        var renderer = Fork(offscreen);
        renderer._gs = new GraphicsState { Ctm = _gs.Ctm };
        renderer.DrawForm(group, FormMatrix(group));
        var px = offscreen.ToImage().Pixels;
        bool alpha = mask.GetName("S") == "Alpha";
        double backdrop = 0;
        if (!alpha && mask.GetArray("BC") is { } bc)
        {
            var space = ColorSpace.Parse(group.Dictionary.GetDict("Group")?.Get("CS"), group.Dictionary.GetDict("Resources") ?? _resources, _colorSpaces)
                        ?? (bc.Count == 1 ? ColorSpace.Gray : bc.Count == 4 ? ColorSpace.Cmyk : ColorSpace.Rgb);
            var c = RgbOf(space, bc.ToNumbers());
            backdrop = 0.3 * c.R + 0.59 * c.G + 0.11 * c.B;
        }
        for (int i = 0; i < px.Length; i += 4)
        {
            // Premultiplied colour plus the uncovered share of the backdrop is the group composited over BC.
            byte v = alpha ? px[i + 3] : (byte)Math.Clamp(0.3 * px[i + 2] + 0.59 * px[i + 1] + 0.11 * px[i] + (255 - px[i + 3]) * backdrop + 0.5, 0, 255);
            px[i] = px[i + 1] = px[i + 2] = px[i + 3] = v;
        }
        _device.PushSoftMask(new RenderImage(_device.Width, _device.Height, px, premultiplied: true));
    }

    partial void DrawFormHook(PdfStream form, ref bool handled)
    {
        _gs.PatternBase = _gs.Ctm;
        if (form.Dictionary.GetDict("Group")?.GetName("S") != "Transparency" || _gs.BlendMode == BlendMode.Normal && _gs.FillAlpha >= 1) return;
        handled = true;
        // The group comes back as one image, so its content starts without the mode and alpha it is drawn with.
        using var offscreen = _device.CreateOffscreen(_device.Width, _device.Height);
        var renderer = Fork(offscreen);
        (renderer._gs.BlendMode, renderer._gs.FillAlpha, renderer._gs.StrokeAlpha) = (BlendMode.Normal, 1, 1);
        renderer._formDepth++;
        renderer.RunContent(form.GetDecodedData(), form.Dictionary.GetDict("Resources") ?? _resources);
        Blit(offscreen.ToImage(), new Matrix(_device.Width, 0, 0, -_device.Height, 0, _device.Height), _gs.FillAlpha);
    }

    partial void DrawImageHook(RenderImage image, Matrix imageToDevice, ref bool handled)
    {
        Blit(image, imageToDevice, _gs.FillAlpha);
        handled = true;
    }

    /// <summary>Draws an image over the unit square of <paramref name="imageToDevice"/> under the current blend mode.</summary>
    private void Blit(RenderImage image, Matrix imageToDevice, float alpha)
    {
        if (_gs.BlendMode == BlendMode.Normal) _device.DrawImage(image, imageToDevice, alpha);
        else _device.CompositeImage(image, imageToDevice, _gs.BlendMode, alpha);
    }
}
