using System.ComponentModel;
using System.Runtime.InteropServices;
using Windows.Win32;

namespace PdfEngine.Windows;

public static partial class WindowsColorManagement
{
    /// <summary>The system colour folder where ICM keeps installed profiles.</summary>
    static unsafe string ColorDirectory()
    {
        // The first call fails with the size needed, in bytes including the terminating null.
        uint size = 0;
        PInvoke.GetColorDirectory(null, null, &size);
        if (size == 0)
            throw new Win32Exception(Marshal.GetLastWin32Error(), "GetColorDirectory gave no size");
        var buffer = new char[size / sizeof(char)];
        fixed (char* p = buffer)
            if (!PInvoke.GetColorDirectory(null, p, &size))
                throw new Win32Exception(Marshal.GetLastWin32Error(), "GetColorDirectory failed");
        return new string(buffer).TrimEnd('\0');
    }
}
