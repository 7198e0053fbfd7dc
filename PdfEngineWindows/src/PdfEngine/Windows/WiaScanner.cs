/*
 * Enumerates and drives image scanners through the Windows Image Acquisition COM objects, using
 * late binding with dynamic. Devices and Scan each create their own device manager through Create,
 * so the calls share no state, and Devices returns an empty or partial list on any failure. Scan
 * connects to the device whose ID matches and chooses feeder or flatbed. It then sets intent,
 * resolution and scan area on the first item and transfers pages as byte arrays until the feeder
 * empties, the caller stops it or MaxPages is reached.
 */
using System.Runtime.InteropServices;

namespace PdfEngine.Windows;

public static class WiaScanner
{
    const string BmpFormat = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}";
    const int WiaDeviceTypeScanner = 1;
    const int PropertyIntent = 6146;
    const int PropertyHorizontalResolution = 6147;
    const int PropertyVerticalResolution = 6148;
    const int PropertyXPos = 6149;
    const int PropertyYPos = 6150;
    const int PropertyXExtent = 6151;
    const int PropertyYExtent = 6152;
    const int PropertyDocumentHandlingCapabilities = 3086;
    const int PropertyDocumentHandlingStatus = 3087;
    const int PropertyDocumentHandlingSelect = 3088;
    const int CapabilityFeeder = 0x00000001;
    const int StatusFeedReady = 0x00000001;
    const int SelectFeeder = 0x1;
    const int SelectFlatbed = 0x2;

    public static bool IsAvailable
    {
        // This only checks that the ProgID is registered and creates no object, so a registered
        // install that cannot start still reports true.
        get { try { return Type.GetTypeFromProgID("WIA.DeviceManager") is not null; } catch (Exception) { return false; } }
    }

    public static IReadOnlyList<ScannerInfo> Devices
    {
        get
        {
            var list = new List<ScannerInfo>();
            try
            {
                var manager = Create("WIA.DeviceManager");
                if (manager is null) return list;
                var infos = manager.DeviceInfos;
                int count = infos.Count;
                // The COM collection is indexed from 1, so the loop runs from 1 to Count
                // inclusive.
                for (int i = 1; i <= count; i++)
                {
                    var info = infos[i];
                    if ((int)info.Type == WiaDeviceTypeScanner)
                    {
                        string id = info.DeviceID;
                        string name = id;
                        // If the Name property is missing or cannot be read, the device ID stands
                        // in as the display name.
                        try { name = (string)info.Properties["Name"].Value; } catch (Exception) { }
                        list.Add(new ScannerInfo(id, name));
                    }
                }
            }
            catch (Exception) { }
            return list;
        }
    }

    public static List<byte[]> Scan(string deviceId, ScanOptions options, Action<int>? progress = null, Func<bool>? continueScanning = null)
    {
        var pages = new List<byte[]>();
        var manager = Create("WIA.DeviceManager") ?? throw new InvalidOperationException("Windows Image Acquisition is not available");
        var infos = manager.DeviceInfos;
        dynamic? device = null;
        int count = infos.Count;
        for (int i = 1; i <= count; i++)
        {
            var info = infos[i];
            if ((string)info.DeviceID == deviceId) { device = info.Connect(); break; }
        }
        if (device is null) throw new InvalidOperationException("scanner not found: " + deviceId);

        bool useFeeder = false;
        // The feeder is used only when it was requested, the capability bit is set and the status
        // reports feed-ready. Any failure here falls back to the flatbed without selecting it
        // explicitly.
        try
        {
            int capabilities = (int)device.Properties[PropertyDocumentHandlingCapabilities.ToString()].Value;
            useFeeder = options.UseFeeder && (capabilities & CapabilityFeeder) != 0;
            if (useFeeder)
            {
                int status = (int)device.Properties[PropertyDocumentHandlingStatus.ToString()].Value;
                useFeeder = (status & StatusFeedReady) != 0;
                Set(device, PropertyDocumentHandlingSelect, useFeeder ? SelectFeeder : SelectFlatbed);
            }
        }
        catch (Exception) { useFeeder = false; }

        // Extents are in pixels, truncated by the int cast: for example, 8.5 inches at 300 dpi
        // gives 2550.
        var item = device.Items[1];
        Set(item, PropertyIntent, (int)options.ColorMode);
        Set(item, PropertyHorizontalResolution, options.Dpi);
        Set(item, PropertyVerticalResolution, options.Dpi);
        Set(item, PropertyXPos, 0);
        Set(item, PropertyYPos, 0);
        Set(item, PropertyXExtent, (int)(options.PaperWidthInches * options.Dpi));
        Set(item, PropertyYExtent, (int)(options.PaperHeightInches * options.Dpi));

        int page = 0;
        // page is incremented before the compare, so this makes at most MaxPages transfers, and a
        // MaxPages of 0 or less yields no pages.
        while (page++ < options.MaxPages)
        {
            dynamic image;
            try { image = item.Transfer(BmpFormat); }
            catch (COMException) when (useFeeder && pages.Count > 0) { break; }
            byte[] data = (byte[])image.FileData.BinaryData;
            pages.Add(data);
            progress?.Invoke(pages.Count);
            // The flatbed always yields a single page.
            if (!useFeeder) break;
            try
            {
                // Feed-ready is checked again after each page, and a failed read ends the batch
                // instead of throwing.
                if (((int)device.Properties[PropertyDocumentHandlingStatus.ToString()].Value & StatusFeedReady) == 0) break;
            }
            catch (Exception) { break; }
            // The callback is asked after each page, so returning false stops the scan before the
            // next transfer.
            if (continueScanning is not null && !continueScanning()) break;
        }
        return pages;
    }

    static void Set(dynamic owner, int propertyId, int value)
    {
        // Write failures are swallowed, so a setting the device rejects is simply left unchanged.
        try { owner.Properties[propertyId.ToString()].Value = value; } catch (Exception) { }
    }

    static dynamic? Create(string progId)
    {
        var type = Type.GetTypeFromProgID(progId);
        // Null means only that the ProgID is unregistered, while errors from creating the instance
        // propagate to the caller.
        return type is null ? null : Activator.CreateInstance(type);
    }
}
