/*
 * Turns a page's content stream into calls on a render device. Render builds the page-to-pixel
 * matrix and starts the device page. RunContent then reads the operators, drops those short of
 * operands and hands each to Execute, which updates the graphics state, builds the path and paints
 * through Paint or the partial hooks. Save and Restore keep the state stack and the device's own
 * save stack in step, and the floor set by each RunContent stops nested content from popping its
 * caller's levels. Forked renderers share the colour-space, image and active-form caches but start
 * with their own stack, path and marked-content list.
 */
using PdfEngine.Core.Content;
using PdfEngine.Core.Document;
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Graphics.ColorSpaces;

namespace PdfEngine.Core.Rendering;

/// <summary>
///  Interprets a page's content stream onto an <see cref="IRenderDevice"/>. One instance runs one page (or, forked,
///  one offscreen group, mask or pattern cell); text, patterns and transparency live in their own partial files.
/// </summary>
public sealed partial class PageRenderer
{
    private const int MaxFormDepth = 16;

    /// <summary>
    /// Least operand count for each listed operator. RunContent skips an operator with fewer, which
    /// is what lets Execute index o[0], o[1] or o[2] directly for d, Tj, ', " and BDC. Operators
    /// not listed run with whatever operands they got.
    /// </summary>
    private static readonly Dictionary<string, int> Arity = new()
    {
        ["m"] = 2, ["l"] = 2, ["c"] = 6, ["v"] = 4, ["y"] = 4, ["re"] = 4, ["cm"] = 6, ["w"] = 1, ["J"] = 1, ["j"] = 1,
        ["M"] = 1, ["d"] = 2, ["g"] = 1, ["G"] = 1, ["rg"] = 3, ["RG"] = 3, ["k"] = 4, ["K"] = 4, ["gs"] = 1, ["cs"] = 1,
        ["CS"] = 1, ["Do"] = 1, ["sh"] = 1, ["BMC"] = 1, ["BDC"] = 2, ["Tf"] = 2, ["Td"] = 2, ["TD"] = 2, ["Tm"] = 6,
        ["Tc"] = 1, ["Tw"] = 1, ["Tz"] = 1, ["TL"] = 1, ["Ts"] = 1, ["Tr"] = 1, ["Tj"] = 1, ["TJ"] = 1, ["'"] = 1, ["\""] = 3,
    };

    private readonly PdfDocument _document;
    private readonly IRenderDevice _device;
    private readonly RenderOptions _options;
    private readonly Dictionary<PdfObject, ColorSpace> _colorSpaces;
    private readonly Dictionary<PdfStream, RenderImage> _images;
    private readonly HashSet<PdfStream> _activeForms;
    /// <summary>
    /// States saved by q; each push is matched by a device Save.
    /// </summary>
    private readonly Stack<GraphicsState> _stack = new();
    /// <summary>
    /// One entry per open marked-content sequence, true when it hides. _hiddenCount is the number
    /// of true entries, so nested hiding sections show again only when the last of them closes.
    /// </summary>
    private readonly List<bool> _marked = [];
    private Dictionary<PdfDictionary, bool>? _ocgStates;
    private GraphicsState _gs = new();
    private PdfDictionary _resources = new();
    private PdfPath _path = new();
    /// <summary>
    /// Set by W or W*, and taken by the next painting operator, which clips with the path after
    /// painting it.
    /// </summary>
    private FillRule? _pendingClip;
    /// <summary>
    /// Current point and start of the current subpath, in the user-space numbers the operators
    /// carry.
    /// </summary>
    private double _curX, _curY, _startX, _startY;
    /// <summary>
    /// _floor is the stack depth when the running content began; Q never pops below it.
    /// </summary>
    private int _floor, _formDepth, _hiddenCount;

    private PageRenderer(PdfDocument document, IRenderDevice device, RenderOptions options,
        Dictionary<PdfObject, ColorSpace>? colorSpaces = null, Dictionary<PdfStream, RenderImage>? images = null,
        HashSet<PdfStream>? activeForms = null)
    {
        _document = document;
        _device = device;
        _options = options;
        // Caches are keyed by object identity, so two distinct but equal objects get separate
        // entries.
        _colorSpaces = colorSpaces ?? new(ReferenceEqualityComparer.Instance);
        _images = images ?? new(ReferenceEqualityComparer.Instance);
        _activeForms = activeForms ?? new(ReferenceEqualityComparer.Instance);
    }

    /// <summary>
    ///  Renders <paramref name="page"/>: BeginPage at the crop box × Dpi / 72 (sideways pages swapped) on white, the
    ///  content, the annotations' appearances when asked, then EndPage.
    /// </summary>
    public static RenderResult Render(PdfPage page, IRenderDevice device, RenderOptions options)
    {
        var crop = page.CropBox;
        // Rotate is brought into 0..359 and down to a multiple of 90: -90 gives 270, 100 gives 90
        // and 450 gives 90.
        int rotate = (page.Rotate % 360 + 360) % 360 / 90 * 90;
        // At 144 Dpi, s is 2, so a 612 × 792 crop box becomes 1224 × 1584 pixels.
        double s = options.Dpi / 72, w = crop.Width * s, h = crop.Height * s;
        // Crop box to pixels with y down, then turned clockwise by /Rotate inside the rotated page's pixel box.
        var baseMatrix = new Matrix(s, 0, 0, -s, -s * crop.X1, s * crop.Y2).Multiply(rotate switch
        {
            90 => new Matrix(0, 1, -1, 0, h, 0),
            180 => new Matrix(-1, 0, 0, -1, w, h),
            270 => new Matrix(0, -1, 1, 0, 0, w),
            _ => Matrix.Identity,
        });
        // With rotate 90 the second matrix sends pixel (x, y) to (h − y, x), so the unrotated
        // top-left corner lands at (h, 0), the top-right of a device page h wide.
        bool sideways = rotate is 90 or 270;
        device.BeginPage(Pixels(sideways ? h : w), Pixels(sideways ? w : h), new RgbColor(1, 1, 1));
        var renderer = new PageRenderer(page.Document, device, options);
        // The base matrix is the starting CTM, so every cm composes onto it.
        renderer._gs.Ctm = renderer._gs.PatternBase = baseMatrix;
        renderer.RunContent(page.GetContentBytes(), page.Resources);
        // Annotations run after the content, and RunContent has already closed the q levels and
        // marked content that the content left open.
        if (options.RenderAnnotations) renderer.DrawAnnotations(page, baseMatrix);
        device.EndPage();
        return new RenderResult(baseMatrix);
    }

    /// <summary>
    /// Math.Round rounds halves to even, so 2.5 gives 2. The floor of one pixel keeps an empty crop
    /// box from giving a zero-size page.
    /// </summary>
    private static int Pixels(double v) => Math.Max(1, (int)Math.Round(v));

    /// <summary>A renderer for another device (an offscreen group, mask or pattern cell) sharing this page's caches,
    /// starting from a copy of the current graphics state.</summary>
    private PageRenderer Fork(IRenderDevice device) => new(_document, device, _options, _colorSpaces, _images, _activeForms)
    {
        _gs = _gs.Clone(), _resources = _resources, _formDepth = _formDepth, _ocgStates = _ocgStates,
    };

    /// <summary>True inside marked content that optional content hides: nothing may be painted, state still changes.</summary>
    private bool Hidden => _hiddenCount > 0;

    // Extension points filled by the text and pattern/transparency parts.

    /// <summary>Tj, ', " (a string) and TJ (an array), after the text state they imply is set; called even when
    /// <see cref="Hidden"/>, so the pen still advances.</summary>
    partial void ShowText(PdfObject operand);
    partial void BeginText();
    /// <summary>ET: where clip render modes apply the collected glyph outlines.</summary>
    partial void EndText();
    /// <summary>After gs applied LW, LC, LJ, ML, D, CA, ca and Font: BM, SMask and the rest.</summary>
    partial void ApplyExtGState(PdfDictionary extGState);
    partial void FillPattern(PdfPath path, FillRule rule, PdfObject pattern);
    partial void StrokePattern(PdfPath path, PdfObject pattern);
    /// <summary>The sh operator with the resolved shading dictionary or stream.</summary>
    partial void PaintShading(PdfObject shading);
    /// <summary>Before an image is drawn with DrawImage at <paramref name="imageToDevice"/>; set handled to draw it otherwise.</summary>
    partial void DrawImageHook(RenderImage image, Matrix imageToDevice, ref bool handled);
    /// <summary>A form XObject after its matrix and BBox clip are applied; set handled to draw it otherwise (groups).</summary>
    partial void DrawFormHook(PdfStream form, ref bool handled);

    /// <summary>Runs content with <paramref name="resources"/>; the graphics-state stack and marked content it leaves
    /// open are closed at its end.</summary>
    private void RunContent(byte[] content, PdfDictionary resources)
    {
        // The caller's resources, floor and marked-content depth are saved so that nested content,
        // such as a form, restores them when it ends.
        var (savedResources, savedFloor, marked) = (_resources, _floor, _marked.Count);
        _resources = resources;
        // From here on, Q can only undo saves made by this content.
        _floor = _stack.Count;
        foreach (var op in ContentReader.Read(content))
        {
            // Short operators are dropped whole, so their missing operands never reach Execute.
            if (Arity.TryGetValue(op.Operator, out int n) && op.Operands.Count < n) continue;
            // A bad operand or object spoils one operator, not the page.
            try { Execute(op.Operator, op.Operands); }
            catch (PdfException) { }
        }
        while (_stack.Count > _floor) Restore();
        while (_marked.Count > marked) EndMarked();
        (_resources, _floor) = (savedResources, savedFloor);
    }

    /// <summary>
    /// A missing or non-numeric operand reads as 0 rather than throwing.
    /// </summary>
    private static double Num(IReadOnlyList<PdfObject> o, int i) => i < o.Count && o[i].Resolve() is PdfNumber n ? n.Value : 0;

    /// <summary>
    /// Six numbers starting at position at, in the a b c d e f order of cm and Tm.
    /// </summary>
    private static Matrix ToMatrix(IReadOnlyList<PdfObject> o, int at = 0) =>
        new(Num(o, at), Num(o, at + 1), Num(o, at + 2), Num(o, at + 3), Num(o, at + 4), Num(o, at + 5));

    /// <summary>
    /// Only a direct name operand is looked up, in the named subdictionary of the current
    /// resources; anything else gives null.
    /// </summary>
    private PdfObject? Resource(string category, IReadOnlyList<PdfObject> o, int i = 0) =>
        i < o.Count && o[i] is PdfName name ? _resources.GetDict(category)?.Get(name.Value) : null;

    private void Execute(string op, IReadOnlyList<PdfObject> o)
    {
        switch (op)
        {
            case "m":
                // m sets both the current point and the start that h returns to.
                _path.MoveTo(_curX = _startX = Num(o, 0), _curY = _startY = Num(o, 1));
                break;
            case "l":
                // StartIfEmpty turns a segment with no open subpath into one that starts at the
                // current point.
                StartIfEmpty();
                _path.LineTo(_curX = Num(o, 0), _curY = Num(o, 1));
                break;
            case "c":
                StartIfEmpty();
                _path.CurveTo(Num(o, 0), Num(o, 1), Num(o, 2), Num(o, 3), _curX = Num(o, 4), _curY = Num(o, 5));
                break;
            case "v":
                StartIfEmpty();
                // Arguments run left to right, so the first control point reads the old current
                // point before _curX and _curY move to the end point.
                _path.CurveTo(_curX, _curY, Num(o, 0), Num(o, 1), _curX = Num(o, 2), _curY = Num(o, 3));
                break;
            case "y":
                StartIfEmpty();
                // The last two arguments read _curX and _curY after they were set, so the second
                // control point equals the end point.
                _path.CurveTo(Num(o, 0), Num(o, 1), _curX = Num(o, 2), _curY = Num(o, 3), _curX, _curY);
                break;
            case "h":
                // After h the current point is the subpath start, even when the path is empty.
                if (!_path.IsEmpty) _path.Close();
                (_curX, _curY) = (_startX, _startY);
                break;
            case "re":
                // The rectangle's corner becomes both the current point and the subpath start.
                _path.Rect(_curX = _startX = Num(o, 0), _curY = _startY = Num(o, 1), Num(o, 2), Num(o, 3));
                break;
            case "S": Paint(null, true); break;
            // s, b and b* close the subpath through h before painting.
            case "s": Execute("h", o); Paint(null, true); break;
            case "f" or "F": Paint(FillRule.NonZeroWinding, false); break;
            case "f*": Paint(FillRule.EvenOdd, false); break;
            case "B": Paint(FillRule.NonZeroWinding, true); break;
            case "B*": Paint(FillRule.EvenOdd, true); break;
            case "b": Execute("h", o); Paint(FillRule.NonZeroWinding, true); break;
            case "b*": Execute("h", o); Paint(FillRule.EvenOdd, true); break;
            // n paints nothing but still ends the path, which is how W n sets a clip.
            case "n": Paint(null, false); break;
            case "W": _pendingClip = FillRule.NonZeroWinding; break;
            case "W*": _pendingClip = FillRule.EvenOdd; break;

            case "q": Save(); break;
            // An unmatched Q is ignored instead of popping the caller's state.
            case "Q": if (_stack.Count > _floor) Restore(); break;
            // The new matrix is applied before the old CTM, so 2 0 0 2 0 0 cm doubles user units
            // within the current space.
            case "cm": _gs.Ctm = ToMatrix(o).Multiply(_gs.Ctm); break;
            case "w": _gs.Stroke = _gs.Stroke with { LineWidth = Num(o, 0) }; break;
            // The operand is truncated and then held to 0..2: 1.7 gives 1 and 5 gives 2.
            case "J": _gs.Stroke = _gs.Stroke with { Cap = (LineCap)Math.Clamp((int)Num(o, 0), 0, 2) }; break;
            case "j": _gs.Stroke = _gs.Stroke with { Join = (LineJoin)Math.Clamp((int)Num(o, 0), 0, 2) }; break;
            case "M": _gs.Stroke = _gs.Stroke with { MiterLimit = Num(o, 0) }; break;
            case "d": SetDash(o[0], o[1]); break;
            case "gs": if (Resource("ExtGState", o) is PdfDictionary extGState) SetExtGState(extGState); break;

            case "g": SetColor(false, ColorSpace.Gray, o); break;
            case "G": SetColor(true, ColorSpace.Gray, o); break;
            case "rg": SetColor(false, ColorSpace.Rgb, o); break;
            case "RG": SetColor(true, ColorSpace.Rgb, o); break;
            case "k": SetColor(false, ColorSpace.Cmyk, o); break;
            case "K": SetColor(true, ColorSpace.Cmyk, o); break;
            case "cs" or "CS":
                // An unknown space leaves the colour unchanged; a known one takes its initial
                // colour.
                if (ColorSpace.Parse(o[0], _resources, _colorSpaces) is { } space) SetColor(op == "CS", space, null);
                break;
            // sc and scn read components in whichever space cs last set.
            case "sc" or "scn": SetColor(false, _gs.FillSpace, o); break;
            case "SC" or "SCN": SetColor(true, _gs.StrokeSpace, o); break;

            case "Do": DrawXObject(Resource("XObject", o) as PdfStream); break;
            // Inline images and shadings are skipped under hidden marked content, while state
            // operators still run.
            case "BI": if (!Hidden && o[0] is PdfStream inline) DrawImage(inline, true); break;
            case "sh": if (!Hidden && Resource("Shading", o) is { } shading) PaintShading(shading); break;
            case "BMC": BeginMarked(false); break;
            case "BDC":
                // Properties come either by name from the Properties resources or as an inline
                // dictionary.
                var props = o[1] is PdfName ? Resource("Properties", o, 1) : o[1].Resolve();
                // Only an OC tag can hide. Any other tag still pushes an entry, so its EMC
                // balances.
                BeginMarked(o[0] is PdfName { Value: "OC" } && !IsVisible(props));
                break;
            // An EMC with nothing open is ignored.
            case "EMC": if (_marked.Count > 0) EndMarked(); break;

            case "BT":
                // BT resets both text matrices, so each text object starts at the user-space
                // origin.
                _gs.TextMatrix = _gs.TextLineMatrix = Matrix.Identity;
                BeginText();
                break;
            case "ET": EndText(); break;
            case "Tf":
                _gs.Font = Resource("Font", o) as PdfDictionary;
                _gs.FontSize = Num(o, 1);
                break;
            case "Tc": _gs.CharSpacing = Num(o, 0); break;
            case "Tw": _gs.WordSpacing = Num(o, 0); break;
            case "Tz": _gs.HorizontalScaling = Num(o, 0); break;
            case "TL": _gs.Leading = Num(o, 0); break;
            case "Ts": _gs.Rise = Num(o, 0); break;
            case "Tr": _gs.RenderMode = (int)Num(o, 0); break;
            case "Td": NextLine(Num(o, 0), Num(o, 1)); break;
            case "TD":
                // TD also sets the leading to minus its ty, so 0 -14 TD makes each later T* step
                // down 14.
                _gs.Leading = -Num(o, 1);
                NextLine(Num(o, 0), Num(o, 1));
                break;
            // Tm replaces the matrices outright and is not combined with the current ones.
            case "Tm": _gs.TextMatrix = _gs.TextLineMatrix = ToMatrix(o); break;
            case "T*": NextLine(0, -_gs.Leading); break;
            case "Tj" or "TJ": ShowText(o[0]); break;
            case "'":
                NextLine(0, -_gs.Leading);
                ShowText(o[0]);
                break;
            case "\"":
                (_gs.WordSpacing, _gs.CharSpacing) = (Num(o, 0), Num(o, 1));
                NextLine(0, -_gs.Leading);
                ShowText(o[2]);
                break;
        }
    }

    private void StartIfEmpty()
    {
        // A Close as the last command means the next segment needs a fresh MoveTo at the current
        // point, which h has set back to the subpath start.
        if (_path.IsEmpty || _path.Commands[^1] == PathCommand.Close) _path.MoveTo(_startX = _curX, _startY = _curY);
    }

    /// <summary>
    /// The translation is applied in the line matrix's space. With the line start at (72, 700) and
    /// identity scale, 0 -14 Td moves it to (72, 686), and the text matrix restarts there.
    /// </summary>
    private void NextLine(double tx, double ty) => _gs.TextMatrix = _gs.TextLineMatrix = Matrix.Translation(tx, ty).Multiply(_gs.TextLineMatrix);

    private void Paint(FillRule? fill, bool stroke)
    {
        // Hidden content and empty paths draw nothing, yet the clip and path reset below still
        // run.
        if (!Hidden && !_path.IsEmpty)
        {
            if (fill is { } rule)
            {
                // Fill comes before stroke. Under a pattern space, a pattern that did not resolve
                // paints nothing.
                if (_gs.FillSpace is not PatternSpace) _device.FillPath(_path, _gs.Ctm, rule, _gs.FillColor, _gs.FillAlpha);
                else if (_gs.FillPattern is { } pattern) FillPattern(_path, rule, pattern);
            }
            if (stroke)
            {
                if (_gs.StrokeSpace is not PatternSpace) _device.StrokePath(_path, _gs.Ctm, _gs.Stroke, _gs.StrokeColor, _gs.StrokeAlpha);
                else if (_gs.StrokePattern is { } pattern) StrokePattern(_path, pattern);
            }
        }
        // The clip takes the path after it is painted, so the painting itself is not clipped by
        // it.
        if (_pendingClip is { } clip) _device.Clip(_path, _gs.Ctm, clip);
        _pendingClip = null;
        // Each painting operator ends the path, but the current point is not reset.
        _path = new PdfPath();
    }

    private void Save()
    {
        // The graphics state and the device state are saved as a pair, and Restore pops both.
        _stack.Push(_gs.Clone());
        _device.Save();
    }

    private void Restore()
    {
        // Text matrices survive Q, so a q/Q pair inside a text object does not move the pen back.
        var (tm, tlm) = (_gs.TextMatrix, _gs.TextLineMatrix);
        _gs = _stack.Pop();
        (_gs.TextMatrix, _gs.TextLineMatrix) = (tm, tlm);
        _device.Restore();
    }

    private void SetDash(PdfObject array, PdfObject phase)
    {
        // A dash operand that is not an array leaves the dash unchanged, and a non-numeric phase
        // reads as 0.
        if (array.Resolve() is PdfArray a)
            _gs.Stroke = _gs.Stroke with { DashArray = a.ToNumbers(), DashPhase = (phase.Resolve() as PdfNumber)?.Value ?? 0 };
    }

    private void SetExtGState(PdfDictionary d)
    {
        // Only the keys that are present change state; the others keep their current values.
        if (d.GetNumber("LW") is { } lw) _gs.Stroke = _gs.Stroke with { LineWidth = lw };
        if (d.GetInt("LC") is { } lc) _gs.Stroke = _gs.Stroke with { Cap = (LineCap)Math.Clamp(lc, 0, 2) };
        if (d.GetInt("LJ") is { } lj) _gs.Stroke = _gs.Stroke with { Join = (LineJoin)Math.Clamp(lj, 0, 2) };
        if (d.GetNumber("ML") is { } ml) _gs.Stroke = _gs.Stroke with { MiterLimit = ml };
        if (d.GetArray("D") is { Count: 2 } dash) SetDash(dash[0], dash[1]);
        // Alphas are held to 0..1, so a ca of 1.5 acts as 1.
        if (d.GetNumber("CA") is { } ca) _gs.StrokeAlpha = RgbColor.Clamp01((float)ca);
        if (d.GetNumber("ca") is { } fa) _gs.FillAlpha = RgbColor.Clamp01((float)fa);
        if (d.GetArray("Font") is { Count: 2 } font)
        {
            _gs.Font = font.GetDict(0);
            _gs.FontSize = font.GetNumber(1) ?? 0;
        }
        // This is handled last, so the blend mode and soft mask see the line and alpha values set
        // above.
        ApplyExtGState(d);
    }

    /// <summary>Sets a colour space (operands null: its initial colour) or colour components and pattern name.</summary>
    private void SetColor(bool stroke, ColorSpace space, IReadOnlyList<PdfObject>? operands)
    {
        // Operands that are not numbers, such as a trailing pattern name, are dropped from the
        // components.
        var comps = operands is null ? space.Initial : [.. operands.OfType<PdfNumber>().Select(n => (float)n.Value)];
        // Short lists are padded with zeros, so one number in an RGB space gives (x, 0, 0). Extra
        // numbers are kept.
        if (comps.Length < space.Components) comps = [.. comps, .. new float[space.Components - comps.Length]];
        // A pattern is looked up only when the last operand is a name.
        var pattern = operands is { Count: > 0 } && operands[^1] is PdfName ? Resource("Pattern", operands, operands.Count - 1) : null;
        // The RGB value is worked out once here, so painting can use it directly.
        var color = space.ToRgb(comps);
        if (stroke) (_gs.StrokeSpace, _gs.StrokeComponents, _gs.StrokeColor, _gs.StrokePattern) = (space, comps, color, pattern);
        else (_gs.FillSpace, _gs.FillComponents, _gs.FillColor, _gs.FillPattern) = (space, comps, color, pattern);
    }

    private void BeginMarked(bool hides)
    {
        _marked.Add(hides);
        if (hides) _hiddenCount++;
    }

    private void EndMarked()
    {
        // Undoes the _hiddenCount increment made when this entry was added.
        if (_marked[^1]) _hiddenCount--;
        _marked.RemoveAt(_marked.Count - 1);
    }
}
