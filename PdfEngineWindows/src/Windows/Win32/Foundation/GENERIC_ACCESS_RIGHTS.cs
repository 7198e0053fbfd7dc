#pragma warning disable

namespace Windows.Win32.Foundation;

/// <summary>Specifies access rights in a generic format that is applicable to any type of object.</summary>
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum GENERIC_ACCESS_RIGHTS : uint
{
    /// <summary>Read access.</summary>
    GENERIC_READ = 0x80000000,

    /// <summary>Write access.</summary>
    GENERIC_WRITE = 0x40000000,

    /// <summary>Execute access.</summary>
    GENERIC_EXECUTE = 0x20000000,

    /// <summary>All possible access rights.</summary>
    GENERIC_ALL = 0x10000000,
}
