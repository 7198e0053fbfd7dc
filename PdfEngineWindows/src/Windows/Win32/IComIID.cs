/*
 * Declares an interface whose implementers supply a static read-only reference to a Guid.
 */
#pragma warning disable

namespace Windows.Win32;

internal interface IComIID
{
    /// <summary>
    /// Static abstract, so it is reached through a generic type parameter rather than an instance.
    /// </summary>
    internal static abstract ref readonly global::System.Guid Guid { get; }
}
