/*
 * Builds a DirectWrite font face from a DeviceFont's TrueType table bytes and caches either that
 * face or a failure for each font. TryGetFace checks the font's box without a lock, then rechecks
 * under the box's own lock before calling EnsureFactory. EnsureFactory creates the shared factory
 * and registers one in-memory loader, once, under a global lock. A failed factory setup marks the
 * whole process unavailable, so every later call returns false at once.
 */
using System.Runtime.InteropServices;
using PdfEngine.Core.Rendering;
using Windows.Win32;
using Windows.Win32.Graphics.DirectWrite;
using Windows.Win32.System.Com;

namespace PdfEngine.Windows;

/// <summary>
/// Shared DirectWrite plumbing: a lazily created factory with a process-wide in-memory font
/// loader, and a per-<see cref="DeviceFont"/> cached <see cref="IDWriteFontFace"/> built from
/// the font's table bytes.
/// </summary>
internal static unsafe class DirectWriteFonts
{
    private static readonly object s_lock = new();
    /// <summary>
    /// ConditionalWeakTable compares keys by reference and lets a box be collected along with its
    /// font instance.
    /// </summary>
    private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<DeviceFont, FaceBox> s_faces = new();

    private static IDWriteFactory5? s_factory;
    private static IDWriteInMemoryFontFileLoader? s_loader;
    /// <summary>
    /// Set when factory creation fails and never cleared, so DirectWrite setup is not retried.
    /// </summary>
    private static bool s_unavailable;

    private sealed class FaceBox
    {
        public IDWriteFontFace? Face;
        public bool Failed;
    }

    /// <summary>The COM face for <paramref name="font"/>'s table bytes, or <c>false</c>.</summary>
    public static bool TryGetFace(DeviceFont font, out IDWriteFontFace? face)
    {
        face = null;
        if (s_unavailable)
        {
            return false;
        }

        // GetValue hands every caller the same box for a given font, so they all lock on the same
        // object.
        var box = s_faces.GetValue(font, static _ => new FaceBox());
        if (box.Failed)
        {
            return false;
        }

        if (box.Face != null)
        {
            face = box.Face;
            return true;
        }

        // Another thread may have built the face, or failed, while this one waited, so both fields
        // are read again here.
        lock (box)
        {
            if (box.Failed)
            {
                return false;
            }

            if (box.Face != null)
            {
                face = box.Face;
                return true;
            }

            try
            {
                if (!EnsureFactory())
                {
                    // No factory means no face for this font either, so this font is not retried.
                    box.Failed = true;
                    return false;
                }

                byte[] bytes = font.TrueType;
                IDWriteFontFile? file;
                fixed (byte* ptr = bytes)
                {
                    s_loader!.CreateInMemoryFontFileReference(s_factory!, ptr, (uint)bytes.Length, null, out file);
                }

                IDWriteFontFile[] files = { file! };
                s_factory!.CreateFontFace(
                    DWRITE_FONT_FACE_TYPE.DWRITE_FONT_FACE_TYPE_TRUETYPE,
                    1,
                    files,
                    0,
                    DWRITE_FONT_SIMULATIONS.DWRITE_FONT_SIMULATIONS_NONE,
                    out IDWriteFontFace? created);
                box.Face = created;
                face = created;
                return true;
            }
            catch (Exception ex) when (ex is COMException or ArgumentException or InvalidCastException or EntryPointNotFoundException)
            {
                // The failure is cached for this font, so a font whose bytes DirectWrite rejects
                // is not parsed again on each call.
                box.Failed = true;
                return false;
            }
        }
    }

    private static bool EnsureFactory()
    {
        if (s_factory != null)
        {
            return true;
        }

        lock (s_lock)
        {
            if (s_factory != null)
            {
                return true;
            }

            // A previous caller already failed to create the factory.
            if (s_unavailable)
            {
                return false;
            }

            try
            {
                Guid iid = typeof(IDWriteFactory5).GUID;
                PInvoke.DWriteCreateFactory(
                        DWRITE_FACTORY_TYPE.DWRITE_FACTORY_TYPE_SHARED,
                        in iid,
                        out object unk)
                    .ThrowOnFailure();
                var factory = (IDWriteFactory5)unk;

                factory.CreateInMemoryFontFileLoader(out IDWriteInMemoryFontFileLoader loader);
                // A loader must be registered with the factory before
                // CreateInMemoryFontFileReference in TryGetFace can hand out references that use it.
                factory.RegisterFontFileLoader(loader);

                s_loader = loader;
                // The factory is stored after the loader because a non-null factory is what lets
                // callers skip the lock and use s_loader.
                s_factory = factory;
                return true;
            }
            catch (Exception ex) when (ex is COMException or InvalidCastException or EntryPointNotFoundException)
            {
                s_unavailable = true;
                return false;
            }
        }
    }
}
