/*
 * Draws form XObjects and annotation appearances as nested content runs, and decides
 * optional-content visibility for both. Both paths end in DrawForm, which composes the form matrix
 * onto the CTM, clips to the BBox and runs the content between Save and Restore. Group states are
 * read from the catalog once, on first use, and cached for the rest of the render.
 */
using PdfEngine.Core.Document;
using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Rendering;

// Form XObjects, annotation appearances and optional content.
public sealed partial class PageRenderer
{
    private void DrawXObject(PdfStream? xobject)
    {
        if (xobject is null || Hidden || !IsVisible(xobject.Dictionary.Get("OC"))) return;
        switch (xobject.Dictionary.GetName("Subtype"))
        {
            case "Image": DrawImage(xobject, false); break;
            case "Form": DrawForm(xobject, FormMatrix(xobject)); break;
        }
    }

    private static Matrix FormMatrix(PdfStream form) =>
        form.Dictionary.GetArray("Matrix") is { Count: 6 } m ? ToMatrix(m.Items) : Matrix.Identity;

    /// <summary>Runs a form (or appearance stream) with <paramref name="formMatrix"/> and its BBox clip inside q/Q.</summary>
    private void DrawForm(PdfStream form, Matrix formMatrix)
    {
        // Add fails for a form already being drawn, so a form that invokes itself, directly or
        // through others, is cut off here; the finally releases the entry.
        if (_formDepth >= MaxFormDepth || !_activeForms.Add(form)) return;
        Save();
        try
        {
            // Multiplied on the left, the form matrix applies before the CTM, so the BBox below is
            // clipped in form space.
            _gs.Ctm = formMatrix.Multiply(_gs.Ctm);
            if (form.Dictionary.GetArray("BBox") is { Count: 4 } b && b.ToNumbers() is var n)
            {
                var clip = new PdfPath();
                clip.Rect(n[0], n[1], n[2] - n[0], n[3] - n[1]);
                _device.Clip(clip, _gs.Ctm, FillRule.NonZeroWinding);
            }
            bool handled = false;
            DrawFormHook(form, ref handled);
            // Returning here still runs the finally, which restores the state and the active
            // entry.
            if (handled) return;
            var content = form.GetDecodedData();
            _formDepth++;
            RunContent(content, form.Dictionary.GetDict("Resources") ?? _resources);
            _formDepth--;
        }
        finally
        {
            Restore();
            _activeForms.Remove(form);
        }
    }

    private void DrawAnnotations(PdfPage page, Matrix baseMatrix)
    {
        var annots = page.Dictionary.GetArray("Annots");
        for (int i = 0; i < (annots?.Count ?? 0); i++)
        {
            if (annots!.GetDict(i) is not { } annot || annot.GetArray("Rect") is not { Count: 4 } r) continue;
            int flags = annot.GetInt("F") ?? 0;
            // Hidden (2) always; Print (4) needed when printing; NoView (32) skipped otherwise.
            if ((flags & 2) != 0 || (_options.OptionalContentEvent == "Print" ? (flags & 4) == 0 : (flags & 32) != 0)) continue;
            if (!IsVisible(annot.Get("OC"))) continue;
            var normal = annot.GetDict("AP")?.Get("N");
            // A dictionary of appearance streams needs AS to choose one; without it nothing draws.
            var form = normal as PdfStream ?? (normal is PdfDictionary states && annot.GetName("AS") is { } state ? states.GetStream(state) : null);
            if (form is null) continue;
            // The appearance's BBox, through its Matrix, is fitted onto Rect (PDF 32000-1, 12.5.5).
            var matrix = FormMatrix(form);
            var bbox = form.Dictionary.GetArray("BBox") is { Count: 4 } b && b.ToNumbers() is var n ? new PdfRect(n[0], n[1], n[2], n[3]) : default;
            var box = matrix.TransformRect(bbox);
            // An empty box would make the scales below divide by zero.
            if (box.IsEmpty) continue;
            var rect = r.ToNumbers() is var rn ? new PdfRect(rn[0], rn[1], rn[2], rn[3]) : default;
            // Maps the transformed box onto Rect: BBox [0 0 100 50], an identity Matrix and Rect
            // [200 300 250 325] give sx = sy = 0.5 and offset (200, 300).
            double sx = rect.Width / box.Width, sy = rect.Height / box.Height;
            // A fresh state holding only the base matrix keeps colours and the CTM left by the
            // page or the previous annotation from carrying over.
            _gs = new GraphicsState { Ctm = baseMatrix };
            DrawForm(form, matrix.Multiply(new Matrix(sx, 0, 0, sy, rect.X1 - box.X1 * sx, rect.Y1 - box.Y1 * sy)));
        }
    }

    /// <summary>Whether an optional-content group or membership dictionary (or none) is shown for the event.</summary>
    private bool IsVisible(PdfObject? oc)
    {
        if (oc?.Resolve() is not PdfDictionary d) return true;
        if (d.GetName("Type") != "OCMD") return GroupOn(d);
        var groups = d.Get("OCGs") switch
        {
            PdfArray a => Enumerable.Range(0, a.Count).Select(a.GetDict).OfType<PdfDictionary>().ToList(),
            PdfDictionary g => [g],
            _ => [],
        };
        if (groups.Count == 0) return true;
        // AllOn needs every group on, AnyOff needs one off and AllOff needs none on; anything
        // else, including no P, acts as AnyOn.
        return d.GetName("P") switch
        {
            "AllOn" => groups.All(GroupOn),
            "AnyOff" => !groups.All(GroupOn),
            "AllOff" => !groups.Any(GroupOn),
            _ => groups.Any(GroupOn),
        };
    }

    private bool GroupOn(PdfDictionary group)
    {
        _ocgStates ??= ReadGroupStates();
        // Groups are matched by instance, and one absent from the table counts as on.
        return _ocgStates.GetValueOrDefault(group, true);
    }

    /// <summary>The default configuration's states, then its usage application for the render's event.</summary>
    private Dictionary<PdfDictionary, bool> ReadGroupStates()
    {
        var states = new Dictionary<PdfDictionary, bool>(ReferenceEqualityComparer.Instance);
        var props = _document.Catalog.GetDict("OCProperties");
        var config = props?.GetDict("D");
        IEnumerable<PdfDictionary> Groups(PdfArray? a) => Enumerable.Range(0, a?.Count ?? 0).Select(i => a!.GetDict(i)).OfType<PdfDictionary>();
        // Only BaseState OFF turns the listed groups off by default; OFF is applied after ON, so a
        // group in both ends up off.
        bool baseOn = config?.GetName("BaseState") != "OFF";
        foreach (var g in Groups(props?.GetArray("OCGs"))) states[g] = baseOn;
        foreach (var g in Groups(config?.GetArray("ON"))) states[g] = true;
        foreach (var g in Groups(config?.GetArray("OFF"))) states[g] = false;
        foreach (var app in Groups(config?.GetArray("AS")))
        {
            if (app.GetName("Event") != _options.OptionalContentEvent) continue;
            var categories = app.GetArray("Category");
            foreach (var g in Groups(app.GetArray("OCGs")))
                for (int c = 0; c < (categories?.Count ?? 0); c++)
                {
                    string? category = categories!.GetName(c);
                    // Each matching category sets the group from its Usage entry, e.g.
                    // Usage/Print/PrintState, overriding the ON and OFF arrays; a later category
                    // overrides an earlier one.
                    if (category is "View" or "Print" or "Export"
                        && g.GetDict("Usage")?.GetDict(category)?.GetName(category + "State") is { } state)
                        states[g] = state == "ON";
                }
        }
        return states;
    }
}
