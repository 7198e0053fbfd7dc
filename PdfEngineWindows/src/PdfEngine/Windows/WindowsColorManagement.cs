/*
 * Connects the engine's color management to Windows ICM by turning ICC profiles into sampled
 * lookup tables. Install registers three hooks: a DeviceCmyk transform built from the CMYK profile
 * FindCmykProfile picks, a factory that maps an embedded profile to sRGB, and a factory that maps
 * RGB to a CMYK output profile. Each builder opens its profiles from pinned memory buffers and
 * creates an ICM transform. It then lets the table builder sample that transform through Translate
 * or TranslateToCmyk, and releases the transform and profiles in reverse order. The ICM handles
 * live only for one build call.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using PdfEngine.Core.Graphics.ColorSpaces;
using Windows.Win32;
using Windows.Win32.UI.ColorSystem;

namespace PdfEngine.Windows;

/// <summary>
/// Wires the engine's color management to Windows' built-in Image Color
/// Management (ICM via mscms.dll). Profile -> sRGB transforms are built with
/// CreateMultiProfileTransform and baked into sampled tables
/// (LutColorTransform.Build). DeviceCmyk is derived from a CMYK profile in the
/// color directory: a preferred one where it exists, else the first installed
/// CMYK profile.
/// </summary>
public static partial class WindowsColorManagement
{
    /// <summary>
    /// Win32 values for OpenColorProfile and CreateMultiProfileTransform: profiles are opened
    /// read-only from in-memory buffers, and transforms ask for best quality with relative
    /// colorimetric rendering.
    /// </summary>
    const uint ProfileMemBuffer = 2;
    const uint ProfileRead = 1;
    const uint FileShareRead = 1;
    const uint OpenExisting = 3;
    const uint BestMode = 3;
    const uint UseRelativeColorimetric = 0x20000;

    /// <summary>
    /// Makes Install run its work once per process; it is set before the work, so a failed attempt
    /// is not retried.
    /// </summary>
    static bool s_installed;

    public static bool IsActive { get; private set; }
    /// <summary>
    /// Path of the profile behind DeviceCmyk; stays null when no CMYK profile was found or ICM
    /// could not build a transform from it.
    /// </summary>
    public static string? CmykProfilePath { get; private set; }

    public static void Install()
    {
        if (s_installed)
            return;
        s_installed = true;

        try
        {
            // A missing or unusable CMYK profile only leaves DeviceCmyk as it was; the two
            // factories below are still registered.
            string? cmykProfile = FindCmykProfile();
            if (cmykProfile is not null)
            {
                var transform = BuildCmykTransform(cmykProfile);
                if (transform is not null)
                {
                    ColorManagement.DeviceCmyk = transform;
                    CmykProfilePath = cmykProfile;
                }
            }
            ColorManagement.ProfileTransformFactory = BuildProfileTransform;
            CmykOutputTransforms.Factory = BuildOutputTransform;
            IsActive = true;
            ColorManagement.Description =
                "Windows ICM" + (CmykProfilePath is null ? "" : $" (CMYK: {Path.GetFileName(CmykProfilePath)})");
        }
        catch (Exception)
        {
            // Assignments made before the exception stay in place; only IsActive reports the
            // failure.
            IsActive = false;
        }
    }

    /// <summary>
    /// Builds a baked CMYK profile -> sRGB transform with ICM from a profile file.
    /// </summary>
    public static IColorTransform? BuildCmykTransform(string profilePath)
    {
        try
        {
            byte[] profile = File.ReadAllBytes(profilePath);
            // Component count 4 means BuildTransform returns null unless the profile header
            // declares CMYK; read errors end in the catch as null.
            return BuildTransform(profile, 4);
        }
        catch (Exception) { return null; }
    }

    /// <summary>ProfileTransformFactory ABI: raw ICC bytes + component count to an n -> sRGB transform.</summary>
    public static IColorTransform? BuildProfileTransform(byte[] profile, int components)
    {
        try
        {
            // Failures come back as null so the caller can fall back; a header color space that
            // does not match components, e.g. an RGB profile asked for 4, also gives null.
            return BuildTransform(profile, components);
        }
        catch (Exception) { return null; }
    }

    /// <summary>
    /// Builds a sampled RGB -> CMYK output transform with ICM, from the embedded
    /// RGB source profile (or the sRGB profile when absent) to the CMYK output
    /// profile, relative colorimetric. Returns null if the output profile is not
    /// a usable CMYK profile or ICM cannot build the transform.
    /// </summary>
    public static unsafe ICmykOutputTransform? BuildOutputTransform(byte[]? cmykOutputProfile, byte[]? sourceRgbProfile)
    {
        try
        {
            // A null output profile throws inside IsCmykProfile and reaches the catch below, so it
            // also returns null; 132 bytes is the 128-byte ICC header plus the tag count.
            if (!IsCmykProfile(cmykOutputProfile!) || cmykOutputProfile!.Length < 132)
                return null;

            // Without an embedded RGB profile the source is the sRGB profile file from the color
            // directory; if that file is missing, the read throws and the catch returns null.
            byte[] source = sourceRgbProfile ?? File.ReadAllBytes(
                Path.Combine(ColorDirectory(), "sRGB Color Space Profile.icm"));
            if (source.Length < 132 || Encoding.ASCII.GetString(source, 16, 4) != "RGB ")
                return null;

            nint inputProfile = 0, outputProfile = 0, transform = 0;

            // Both buffers stay pinned until the profiles are closed, because the profiles were
            // opened from these memory addresses.
            fixed (byte* sourcePtr = source)
            fixed (byte* outputPtr = cmykOutputProfile)
            {
                PROFILE inputDescriptor = new()
                {
                    dwType = ProfileMemBuffer,
                    pProfileData = sourcePtr,
                    cbDataSize = (uint)source.Length
                };
                PROFILE outputDescriptor = new()
                {
                    dwType = ProfileMemBuffer,
                    pProfileData = outputPtr,
                    cbDataSize = (uint)cmykOutputProfile.Length
                };

                inputProfile = PInvoke.OpenColorProfile(
                    &inputDescriptor,
                    ProfileRead,
                    FileShareRead,
                    OpenExisting);
                if (inputProfile == 0)
                    return null;
                try
                {
                    outputProfile = PInvoke.OpenColorProfile(
                        &outputDescriptor,
                        ProfileRead,
                        FileShareRead,
                        OpenExisting);
                    if (outputProfile == 0)
                        return null;
                    try
                    {
                        nint* profiles = stackalloc nint[2] { inputProfile, outputProfile };
                        uint* intents = stackalloc uint[1] { 1 }; // relative colorimetric
                        transform = PInvoke.CreateMultiProfileTransform(
                            profiles, 2, intents, 1,
                            BestMode | UseRelativeColorimetric,
                            0);
                        if (transform == 0)
                            return null;
                        try
                        {
                            // The description only labels the table; a profile without a readable
                            // desc or mluc tag gets a fixed label.
                            string outDesc = ProfileDescription(cmykOutputProfile) ?? "CMYK output profile";
                            // The sampler captures the transform handle, which the finally block
                            // deletes once Build returns, so Build must do all its sampling before
                            // returning and must not keep the delegate.
                            return LutCmykTransform.Build(
                                input => TranslateToCmyk(transform, input),
                                $"Windows ICM, {(sourceRgbProfile is { } ? ProfileDescription(sourceRgbProfile) ?? "embedded RGB profile" : "sRGB")} to {outDesc}, relative colorimetric");
                        }
                        finally
                        {
                            PInvoke.DeleteColorTransform(transform);
                        }
                    }
                    finally
                    {
                        PInvoke.CloseColorProfile(outputProfile);
                    }
                }
                finally
                {
                    PInvoke.CloseColorProfile(inputProfile);
                }
            }
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>Translates RGB samples (0..1) to CMYK bytes with the given transform.</summary>
    static unsafe byte[] TranslateToCmyk(nint transform, float[] input)
    {
        int width = input.Length / 3;
        var src = new byte[width * 3];
        // Input is packed RGB floats, and a trailing partial triple is ignored. Each channel is
        // clamped to 0..1, scaled to 0..255 and written in BGR order. For example, (1, 0, 0.5)
        // becomes bytes 128, 0, 255, because Math.Round takes 127.5 to the even 128.
        for (int i = 0; i < width; i++)
        {
            src[i * 3] = (byte)Math.Round(Math.Clamp(input[i * 3 + 2], 0f, 1f) * 255f);
            src[i * 3 + 1] = (byte)Math.Round(Math.Clamp(input[i * 3 + 1], 0f, 1f) * 255f);
            src[i * 3 + 2] = (byte)Math.Round(Math.Clamp(input[i * 3], 0f, 1f) * 255f);
        }
        var dst = new byte[width * 4];

        // Pixels go to TranslateBitmapBits as one-row bitmaps of at most 4096 pixels; 10000 pixels
        // take three calls of 4096, 4096 and 1808, with source offsets stepping 3 bytes and
        // destination offsets 4 bytes per pixel.
        const int chunk = 4096;
        int chunks = (width + chunk - 1) / chunk;
        fixed (byte* srcPtr = src)
        fixed (byte* dstPtr = dst)
            for (int ci = 0; ci < chunks; ci++)
            {
                int offset = ci * chunk, n = Math.Min(chunk, width - offset);
                // A failed call throws instead of leaving a partial table; inside
                // BuildOutputTransform the exception reaches its catch and yields null.
                if (!PInvoke.TranslateBitmapBits(transform,
                        srcPtr + offset * 3, BMFORMAT.BM_RGBTRIPLETS, (uint)n, 1, 0,
                        dstPtr + offset * 4, BMFORMAT.BM_CMYKQUADS, 0, null, default))
                    throw new InvalidOperationException("TranslateBitmapBits failed");
            }

        // This undoes ICM's quad layout into the engine's component order, the inverse of the
        // reversal Translate applies to CMYK input.
        for (int j = 0; j < width; j++) // reverse each quad's byte order
        {
            (dst[j * 4], dst[j * 4 + 3]) = (dst[j * 4 + 3], dst[j * 4]);
            (dst[j * 4 + 1], dst[j * 4 + 2]) = (dst[j * 4 + 2], dst[j * 4 + 1]);
        }

        return dst;
    }

    /// <summary>Description tag of an ICC profile (desc or mluc).</summary>
    static string? ProfileDescription(byte[] icc)
    {
        try
        {
            // ICC integers are big-endian. The tag count sits at byte 128, and each 12-byte entry
            // after it holds a signature, an offset and a size. The loop stops at the tag count or
            // at the end of the buffer, whichever comes first.
            int tagCount = (icc[128] << 24) | (icc[129] << 16) | (icc[130] << 8) | icc[131];
            for (int i = 0; i < tagCount && 132 + i * 12 + 12 <= icc.Length; i++)
            {
                int entry = 132 + i * 12;
                if (icc[entry] != (byte)'d' || icc[entry + 1] != (byte)'e'
                    || icc[entry + 2] != (byte)'s' || icc[entry + 3] != (byte)'c')
                    continue;
                int offset = (icc[entry + 4] << 24) | (icc[entry + 5] << 16) | (icc[entry + 6] << 8) | icc[entry + 7];
                string type = Encoding.ASCII.GetString(icc, offset, 4);
                // In a desc tag the ASCII count at offset 8 includes a terminating null, hence
                // length - 1; a count of 0 gives an empty string.
                if (type == "desc")
                {
                    int length = (icc[offset + 8] << 24) | (icc[offset + 9] << 16) | (icc[offset + 10] << 8) | icc[offset + 11];
                    return Encoding.ASCII.GetString(icc, offset + 12, Math.Max(0, length - 1)).Trim();
                }
                // For mluc only the first record is read: its UTF-16BE byte length at offset 20
                // and its string offset at 24, counted from the tag start.
                if (type == "mluc")
                {
                    int length = (icc[offset + 20] << 24) | (icc[offset + 21] << 16) | (icc[offset + 22] << 8) | icc[offset + 23];
                    int pos = (icc[offset + 24] << 24) | (icc[offset + 25] << 16) | (icc[offset + 26] << 8) | icc[offset + 27];
                    return Encoding.BigEndianUnicode.GetString(icc, offset + pos, length).Trim();
                }
            }
        }
        catch (IndexOutOfRangeException) { }
        catch (ArgumentException) { }
        // Offsets past the end of the buffer surface as the caught exceptions and end here as
        // null, the same as a profile with no description tag.
        return null;
    }

    public static string? FindCmykProfile()
    {
        string dir = ColorDirectory();
        // These names are checked by existence only, in this order, and win over any other file
        // without their header being read.
        string[] preferred = ["RSWOP.icm", "USWebCoatedSWOP.icc", "CoatedFOGRA39.icc",
            "JapanColor2001Coated.icc", "WebCoatedFOGRA28.icc"];
        foreach (string name in preferred)
        {
            string path = Path.Combine(dir, name);
            if (File.Exists(path))
                return path;
        }
        try
        {
            // As a fallback, the first .icm or .icc file in enumeration order whose header says
            // CMYK is used, and each candidate is read whole. I/O or permission failures end the
            // scan with null.
            foreach (string file in Directory.EnumerateFiles(dir))
            {
                if (!file.EndsWith(".icm", StringComparison.OrdinalIgnoreCase)
                    && !file.EndsWith(".icc", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (IsCmykProfile(File.ReadAllBytes(file)))
                    return file;
            }
        }
        catch (IOException) { }
        catch (UnauthorizedAccessException) { }
        return null;
    }

    /// <summary>
    /// Bytes 16..19 of the ICC header hold the data color space; anything of 20 bytes or fewer is
    /// rejected.
    /// </summary>
    static bool IsCmykProfile(byte[] icc) =>
        icc.Length > 20 && icc[16] == 'C' && icc[17] == 'M' && icc[18] == 'Y' && icc[19] == 'K';

    static unsafe LutColorTransform? BuildTransform(byte[] icc, int n)
    {
        if (icc.Length < 132) // 128-byte header, at least one tag count
            return null;
        string space = Encoding.ASCII.GetString(icc, 16, 4);
        // Lab shares the count 3 with RGB, so a request for 3 components accepts either; unknown
        // spaces map to 0 and never match.
        int expected = space switch
        {
            "GRAY" => 1,
            "RGB " => 3,
            "CMYK" => 4,
            "Lab " => 3,
            _ => 0
        };
        // The header color space must match n; e.g. a GRAY profile asked for 3 components returns
        // null.
        if (expected != n)
            return null;

        nint input = 0, output = 0, transform = 0;
        fixed (byte* iccPtr = icc)
        {
            var inputDescriptor = new PROFILE
            {
                dwType = ProfileMemBuffer,
                pProfileData = iccPtr,
                cbDataSize = (uint)icc.Length
            };
            input = PInvoke.OpenColorProfile(
                &inputDescriptor,
                ProfileRead,
                FileShareRead,
                OpenExisting);
            if (input == 0)
                return null;

            try
            {
                // The output side is always the sRGB profile from the color directory; without
                // that file no transform is built.
                string srgbPath = Path.Combine(ColorDirectory(), "sRGB Color Space Profile.icm");
                if (!File.Exists(srgbPath))
                    return null;
                byte[] srgb = File.ReadAllBytes(srgbPath);
                fixed (byte* srgbPtr = srgb)
                {
                    var outputDescriptor = new PROFILE
                    {
                        dwType = ProfileMemBuffer,
                        pProfileData = srgbPtr,
                        cbDataSize = (uint)srgb.Length
                    };
                    output = PInvoke.OpenColorProfile(
                        &outputDescriptor,
                        ProfileRead,
                        FileShareRead,
                        OpenExisting);
                    if (output == 0)
                        return null;
                    try
                    {
                        nint* profiles = stackalloc nint[2] { input, output };
                        uint* intents = stackalloc uint[2] { 1, 1 }; // relative colorimetric
                        transform = PInvoke.CreateMultiProfileTransform(
                            profiles, 2, intents, 2,
                            BestMode | UseRelativeColorimetric,
                            0);
                        if (transform == 0)
                            return null;
                        try
                        {
                            // As in BuildOutputTransform, the handle captured by the sampler is
                            // deleted once Build returns, so all sampling must happen inside
                            // Build.
                            return LutColorTransform.Build(n, samples => Translate(transform, samples, n));
                        }
                        finally
                        {
                            PInvoke.DeleteColorTransform(transform);
                        }
                    }
                    finally
                    {
                        PInvoke.CloseColorProfile(output);
                    }
                }
            }
            finally
            {
                PInvoke.CloseColorProfile(input);
            }
        }
    }

    static unsafe byte[] Translate(nint transform, float[] input, int n)
    {
        // Samples arrive packed n per pixel; src keeps only whole pixels, so leftover values are
        // dropped, and each value is scaled from 0..1 to 0..255 as in TranslateToCmyk.
        int pixels = input.Length / n;
        var src = new byte[pixels * n];
        for (int i = 0; i < src.Length; i++)
            src[i] = (byte)Math.Round(Math.Clamp(input[i], 0f, 1f) * 255f);

        // our RGB inputs are RGB triples, but the transform takes BGR order
        if (n == 3)
            for (int j = 0; j < pixels; j++)
                (src[j * 3], src[j * 3 + 2]) = (src[j * 3 + 2], src[j * 3]);

        // reverse each quad's byte order for ICM
        if (n == 4)
            for (int j = 0; j < pixels; j++)
            {
                (src[j * 4], src[j * 4 + 3]) = (src[j * 4 + 3], src[j * 4]);
                (src[j * 4 + 1], src[j * 4 + 2]) = (src[j * 4 + 2], src[j * 4 + 1]);
            }

        var dst = new byte[pixels * 3]; // sRGB out
        // Any n other than 1 or 3 is sent as CMYK quads; BuildTransform only passes 1, 3 or 4.
        BMFORMAT format = n switch
        {
            1 => BMFORMAT.BM_GRAY,
            3 => BMFORMAT.BM_RGBTRIPLETS,
            _ => BMFORMAT.BM_CMYKQUADS
        };

        // Same 4096-pixel chunking as TranslateToCmyk, with source offsets stepping n bytes per
        // pixel and output offsets 3.
        const int Chunk = 4096;
        int chunks = (pixels + Chunk - 1) / Chunk;
        fixed (byte* srcPtr = src)
        fixed (byte* dstPtr = dst)
            for (int ci = 0; ci < chunks; ci++)
            {
                int offset = ci * Chunk;
                int count = Math.Min(Chunk, pixels - offset);
                if (!PInvoke.TranslateBitmapBits(
                        transform,
                        srcPtr + offset * n, format, (uint)count, 1, 0,
                        dstPtr + offset * 3, BMFORMAT.BM_RGBTRIPLETS, 0, null, default))
                    throw new InvalidOperationException("TranslateBitmapBits failed");
            }

        // After the swap every pixel comes back as 3 bytes in R, G, B order, whatever n is.
        for (int j = 0; j < pixels; j++) // ICM sRGB is BGR
            (dst[j * 3], dst[j * 3 + 2]) = (dst[j * 3 + 2], dst[j * 3]);

        return dst;
    }
}
