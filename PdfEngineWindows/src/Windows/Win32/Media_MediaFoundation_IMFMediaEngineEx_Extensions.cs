/*
 * Adapts the extended media engine interface for managed callers: string arguments arrive as
 * SafeHandle objects holding BSTR pointers, GUIDs are passed by reference, and out results land in
 * the caller's variables. Each input handle has a reference added around the single native call
 * and released in finally, so it stays open during the call even if it is disposed elsewhere. Two
 * methods return native resources wrapped in new handle objects created with the ownership flag
 * set, and those objects then carry responsibility for releasing the resources.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Media_MediaFoundation_IMFMediaEngineEx_Extensions
{
    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.SetSource(Windows.Win32.Foundation.BSTR)" />
    internal static void SetSource(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, global::System.Runtime.InteropServices.SafeHandle pUrl)
    {
        // The flag is set only once DangerousAddRef succeeds, so the finally block releases the
        // URL handle exactly when a reference was taken.
        bool pUrlAddRef = false;
        try
        {
            Windows.Win32.Foundation.BSTR __pUrl_local;
            if (pUrl is not null)
            {
                pUrl.DangerousAddRef(ref pUrlAddRef);
                __pUrl_local = (Windows.Win32.Foundation.BSTR)(pUrl.DangerousGetHandle());
            }
            else
            {
                // Throwing here leaves the flag false, so nothing is released, and a null URL
                // never reaches the engine.
                throw new global::System.ArgumentNullException(nameof(pUrl));
            }

            // The raw BSTR was read from the handle while the reference is held, so the string
            // cannot be freed during the call.
            @this.SetSource(__pUrl_local);
        }
        finally
        {
            if (pUrlAddRef)
            {
                pUrl.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.GetCurrentSource(Windows.Win32.Foundation.BSTR*)" />
    internal static unsafe void GetCurrentSource(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, out SysFreeStringSafeHandle ppUrl)
    {
        Windows.Win32.Foundation.BSTR __ppUrl_local;
        // The engine writes the current source into this local through its address.
        @this.GetCurrentSource(&__ppUrl_local);
        // Passing true marks the new handle as owning the returned string, so the caller should
        // dispose ppUrl when done instead of freeing the pointer directly.
        ppUrl = new SysFreeStringSafeHandle((nint)__ppUrl_local, true);
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.CanPlayType(Windows.Win32.Foundation.BSTR, Windows.Win32.Media.MediaFoundation.MF_MEDIA_ENGINE_CANPLAY*)" />
    internal static unsafe void CanPlayType(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, global::System.Runtime.InteropServices.SafeHandle type, out Windows.Win32.Media.MediaFoundation.MF_MEDIA_ENGINE_CANPLAY pAnswer)
    {
        bool typeAddRef = false;
        try
        {
            // The out answer is pinned inside the try, so the return below leaves both the fixed
            // block and the try, and the finally block still releases the type handle whether
            // CanPlayType returns or throws.
            fixed (Windows.Win32.Media.MediaFoundation.MF_MEDIA_ENGINE_CANPLAY* pAnswer_1 = &pAnswer)
            {
                Windows.Win32.Foundation.BSTR __type_local;
                if (type is not null)
                {
                    type.DangerousAddRef(ref typeAddRef);
                    __type_local = (Windows.Win32.Foundation.BSTR)(type.DangerousGetHandle());
                }
                else
                {
                    // This is thrown while the answer is already pinned but before any reference
                    // exists, so the finally block skips DangerousRelease.
                    throw new global::System.ArgumentNullException(nameof(type));
                }

                @this.CanPlayType(__type_local, pAnswer_1);
                return;
            }
        }
        finally
        {
            if (typeAddRef)
            {
                type.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.SetSourceFromByteStream(Windows.Win32.Media.MediaFoundation.IMFByteStream, Windows.Win32.Foundation.BSTR)" />
    internal static void SetSourceFromByteStream(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, Windows.Win32.Media.MediaFoundation.IMFByteStream pByteStream, global::System.Runtime.InteropServices.SafeHandle pURL)
    {
        // Only the URL is reference-counted; the byte stream interface is passed through as is,
        // and a null URL throws before the engine is called.
        bool pURLAddRef = false;
        try
        {
            Windows.Win32.Foundation.BSTR __pURL_local;
            if (pURL is not null)
            {
                pURL.DangerousAddRef(ref pURLAddRef);
                __pURL_local = (Windows.Win32.Foundation.BSTR)(pURL.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(pURL));
            }

            @this.SetSourceFromByteStream(pByteStream, __pURL_local);
        }
        finally
        {
            if (pURLAddRef)
            {
                pURL.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.GetPresentationAttribute(System.Guid*, out Windows.Win32.System.Com.StructuredStorage.PROPVARIANT)" />
    internal static unsafe void GetPresentationAttribute(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, in global::System.Guid guidMFAttribute, out Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue)
    {
        // The attribute GUID is pinned just for the call, and the PROPVARIANT result is written
        // into pvValue.
        fixed (global::System.Guid* guidMFAttribute_1 = &guidMFAttribute)
        {
            @this.GetPresentationAttribute(guidMFAttribute_1, out pvValue);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.GetStreamAttribute(uint, System.Guid*, out Windows.Win32.System.Com.StructuredStorage.PROPVARIANT)" />
    internal static unsafe void GetStreamAttribute(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, uint dwStreamIndex, in global::System.Guid guidMFAttribute, out Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue)
    {
        // This works like GetPresentationAttribute, with dwStreamIndex selecting the stream whose
        // attribute is read.
        fixed (global::System.Guid* guidMFAttribute_1 = &guidMFAttribute)
        {
            @this.GetStreamAttribute(dwStreamIndex, guidMFAttribute_1, out pvValue);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.GetStreamSelection(uint, Windows.Win32.Foundation.BOOL*)" />
    internal static unsafe void GetStreamSelection(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, uint dwStreamIndex, out Windows.Win32.Foundation.BOOL pEnabled)
    {
        // Pinning the out BOOL lets the engine write whether the indexed stream is selected
        // directly into the caller's variable.
        fixed (Windows.Win32.Foundation.BOOL* pEnabled_1 = &pEnabled)
        {
            @this.GetStreamSelection(dwStreamIndex, pEnabled_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.IsProtected(Windows.Win32.Foundation.BOOL*)" />
    internal static unsafe void IsProtected(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, out Windows.Win32.Foundation.BOOL pProtected)
    {
        fixed (Windows.Win32.Foundation.BOOL* pProtected_1 = &pProtected)
        {
            @this.IsProtected(pProtected_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.GetStereo3DFramePackingMode(Windows.Win32.Media.MediaFoundation.MF_MEDIA_ENGINE_S3D_PACKING_MODE*)" />
    internal static unsafe void GetStereo3DFramePackingMode(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, out Windows.Win32.Media.MediaFoundation.MF_MEDIA_ENGINE_S3D_PACKING_MODE packMode)
    {
        // Enum out values are pinned the same way as the BOOL results, so the packing mode is
        // written straight into packMode.
        fixed (Windows.Win32.Media.MediaFoundation.MF_MEDIA_ENGINE_S3D_PACKING_MODE* packMode_1 = &packMode)
        {
            @this.GetStereo3DFramePackingMode(packMode_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.GetStereo3DRenderMode(Windows.Win32.Media.MediaFoundation.MF3DVideoOutputType*)" />
    internal static unsafe void GetStereo3DRenderMode(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, out Windows.Win32.Media.MediaFoundation.MF3DVideoOutputType outputType)
    {
        fixed (Windows.Win32.Media.MediaFoundation.MF3DVideoOutputType* outputType_1 = &outputType)
        {
            @this.GetStereo3DRenderMode(outputType_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.GetVideoSwapchainHandle(Windows.Win32.Foundation.HANDLE*)" />
    internal static unsafe void GetVideoSwapchainHandle(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, out Microsoft.Win32.SafeHandles.SafeFileHandle phSwapchain)
    {
        Windows.Win32.Foundation.HANDLE __phSwapchain_local;
        // The engine writes the swap-chain handle into this local through its address before the
        // handle is wrapped.
        @this.GetVideoSwapchainHandle(&__phSwapchain_local);
        // Passing true makes the SafeFileHandle own the handle, so disposing or finalising it
        // closes the handle; the caller should not also close the raw value.
        phSwapchain = new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)__phSwapchain_local, true);
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx.GetRealTimeMode(Windows.Win32.Foundation.BOOL*)" />
    internal static unsafe void GetRealTimeMode(this Windows.Win32.Media.MediaFoundation.IMFMediaEngineEx @this, out Windows.Win32.Foundation.BOOL pfEnabled)
    {
        // The out BOOL is pinned the same way as in IsProtected, and the engine writes into it
        // whether real-time mode is enabled.
        fixed (Windows.Win32.Foundation.BOOL* pfEnabled_1 = &pfEnabled)
        {
            @this.GetRealTimeMode(pfEnabled_1);
        }
    }
}
