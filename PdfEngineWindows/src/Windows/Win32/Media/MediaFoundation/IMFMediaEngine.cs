/*
 * Declares the Media Foundation media engine as classic COM interfaces. A class factory turns
 * creation flags and an attribute store into an engine. The engine plays a source given by URL, by
 * a source-element list or, in the extended interface, by byte stream. It reports progress by
 * calling back into an application object through a single event method, and errors and buffered,
 * played and seekable ranges come back as small separate objects. Each interface lists its members
 * in native vtable order and the runtime calls them by slot, so reordering, inserting or removing
 * a member shifts every later call onto the wrong native function.
 */
#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>
    /// The getters that return a value rather than an HRESULT keep their native return with
    /// PreserveSig; OnVideoStreamTick answers S_FALSE, a success, when no new frame is ready.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport]
    [Guid("98A1B0BB-03EB-4935-AE7C-93C1FA0E1C93")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFMediaEngine
    {
        /// <summary>
        /// Members without PreserveSig have their HRESULT handled by the runtime: a failing code is
        /// thrown as an exception, and success codes never reach the caller.
        /// </summary>
        void GetError(out IMFMediaError ppError);

        void SetErrorCode(MF_MEDIA_ENGINE_ERR error);

        void SetSourceElements(IMFMediaEngineSrcElements pSrcElements);

        void SetSource(BSTR pUrl);

        /// <summary>
        /// The string comes back through a raw BSTR pointer, so by COM convention the engine
        /// allocates it and the caller must free it; no marshaler does that here.
        /// </summary>
        unsafe void GetCurrentSource(BSTR* ppUrl);

        /// <summary>
        /// PreserveSig getters return the native value directly with no HRESULT, so they cannot
        /// report failure, and this state comes back as a bare number with no enum attached.
        /// </summary>
        [PreserveSig]
        ushort GetNetworkState();

        [PreserveSig]
        MF_MEDIA_ENGINE_PRELOAD GetPreload();

        void SetPreload(MF_MEDIA_ENGINE_PRELOAD Preload);

        void GetBuffered(out IMFMediaTimeRange ppBuffered);

        void Load();

        /// <summary>
        /// The answer is written through the pointer as an MF_MEDIA_ENGINE_CANPLAY value, so pass
        /// the address of a local of that type.
        /// </summary>
        unsafe void CanPlayType(BSTR type, MF_MEDIA_ENGINE_CANPLAY* pAnswer);

        [PreserveSig]
        ushort GetReadyState();

        /// <summary>
        /// BOOL is the 32-bit Win32 boolean, where any nonzero value means true.
        /// </summary>
        [PreserveSig]
        BOOL IsSeeking();

        /// <summary>
        /// Positions on this interface are double seconds, unlike the 100-nanosecond integer
        /// timestamp from OnVideoStreamTick; 2.5 here is 25,000,000 there.
        /// </summary>
        [PreserveSig]
        double GetCurrentTime();

        void SetCurrentTime(double seekTime);

        [PreserveSig]
        double GetStartTime();

        [PreserveSig]
        double GetDuration();

        [PreserveSig]
        BOOL IsPaused();

        [PreserveSig]
        double GetDefaultPlaybackRate();

        void SetDefaultPlaybackRate(double Rate);

        [PreserveSig]
        double GetPlaybackRate();

        void SetPlaybackRate(double Rate);

        void GetPlayed(out IMFMediaTimeRange ppPlayed);

        void GetSeekable(out IMFMediaTimeRange ppSeekable);

        [PreserveSig]
        BOOL IsEnded();

        [PreserveSig]
        BOOL GetAutoPlay();

        void SetAutoPlay(BOOL AutoPlay);

        [PreserveSig]
        BOOL GetLoop();

        void SetLoop(BOOL Loop);

        void Play();

        void Pause();

        [PreserveSig]
        BOOL GetMuted();

        void SetMuted(BOOL Muted);

        [PreserveSig]
        double GetVolume();

        void SetVolume(double Volume);

        [PreserveSig]
        BOOL HasVideo();

        [PreserveSig]
        BOOL HasAudio();

        /// <summary>
        /// Either pointer may be null to skip that dimension; each value is written into storage
        /// the caller owns.
        /// </summary>
        unsafe void GetNativeVideoSize([Optional] uint* cx, [Optional] uint* cy);

        unsafe void GetVideoAspectRatio([Optional] uint* cx, [Optional] uint* cy);

        void Shutdown();

        /// <summary>
        /// The destination is passed as IUnknown so that any surface object can be given. pSrc
        /// picks part of the frame in normalized coordinates and may be null for the whole frame.
        /// pDst is the required target rectangle, and pBorderClr is an optional MFARGB color.
        /// </summary>
        unsafe void TransferVideoFrame([MarshalAs(UnmanagedType.IUnknown)] object pDstSurf, [Optional] MFVideoNormalizedRect* pSrc, RECT* pDst, [Optional] MFARGB* pBorderClr);

        /// <summary>
        /// pPts is a presentation time in 100-nanosecond units, so 10,000,000 means one second.
        /// </summary>
        void OnVideoStreamTick(out long pPts);
    }

    /// <summary>
    /// All IMFMediaEngine slots are redeclared with new ahead of its own, in native order,
    /// because classic COM interop lays out only what an interface declares itself.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.1")]
    [ComImport]
    [Guid("83015EAD-B1E6-40D0-A98A-37145FFE1AD1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFMediaEngineEx : IMFMediaEngine
    {
        new void GetError(out IMFMediaError ppError);

        new void SetErrorCode(MF_MEDIA_ENGINE_ERR error);

        new void SetSourceElements(IMFMediaEngineSrcElements pSrcElements);

        new void SetSource(BSTR pUrl);

        new unsafe void GetCurrentSource(BSTR* ppUrl);

        [PreserveSig]
        new ushort GetNetworkState();

        [PreserveSig]
        new MF_MEDIA_ENGINE_PRELOAD GetPreload();

        new void SetPreload(MF_MEDIA_ENGINE_PRELOAD Preload);

        new void GetBuffered(out IMFMediaTimeRange ppBuffered);

        new void Load();

        new unsafe void CanPlayType(BSTR type, MF_MEDIA_ENGINE_CANPLAY* pAnswer);

        [PreserveSig]
        new ushort GetReadyState();

        [PreserveSig]
        new BOOL IsSeeking();

        [PreserveSig]
        new double GetCurrentTime();

        new void SetCurrentTime(double seekTime);

        [PreserveSig]
        new double GetStartTime();

        [PreserveSig]
        new double GetDuration();

        [PreserveSig]
        new BOOL IsPaused();

        [PreserveSig]
        new double GetDefaultPlaybackRate();

        new void SetDefaultPlaybackRate(double Rate);

        [PreserveSig]
        new double GetPlaybackRate();

        new void SetPlaybackRate(double Rate);

        new void GetPlayed(out IMFMediaTimeRange ppPlayed);

        new void GetSeekable(out IMFMediaTimeRange ppSeekable);

        [PreserveSig]
        new BOOL IsEnded();

        [PreserveSig]
        new BOOL GetAutoPlay();

        new void SetAutoPlay(BOOL AutoPlay);

        [PreserveSig]
        new BOOL GetLoop();

        new void SetLoop(BOOL Loop);

        new void Play();

        new void Pause();

        [PreserveSig]
        new BOOL GetMuted();

        new void SetMuted(BOOL Muted);

        [PreserveSig]
        new double GetVolume();

        new void SetVolume(double Volume);

        [PreserveSig]
        new BOOL HasVideo();

        [PreserveSig]
        new BOOL HasAudio();

        new unsafe void GetNativeVideoSize([Optional] uint* cx, [Optional] uint* cy);

        new unsafe void GetVideoAspectRatio([Optional] uint* cx, [Optional] uint* cy);

        new void Shutdown();

        new unsafe void TransferVideoFrame([MarshalAs(UnmanagedType.IUnknown)] object pDstSurf, [Optional] MFVideoNormalizedRect* pSrc, RECT* pDst, [Optional] MFARGB* pBorderClr);

        new void OnVideoStreamTick(out long pPts);

        /// <summary>
        /// This is the first slot that belongs to the extended interface; every member from here
        /// down must keep its native order after the inherited slots above.
        /// </summary>
        void SetSourceFromByteStream(IMFByteStream pByteStream, BSTR pURL);

        /// <summary>
        /// The PROPVARIANT's type depends on StatisticID, and by COM convention the caller owns its
        /// contents afterwards and must clear it.
        /// </summary>
        void GetStatistics(MF_MEDIA_ENGINE_STATISTIC StatisticID, out PROPVARIANT pStatistic);

        /// <summary>
        /// Each of the three pointers is optional and may be null.
        /// </summary>
        unsafe void UpdateVideoStream([Optional] MFVideoNormalizedRect* pSrc, [Optional] RECT* pDst, [Optional] MFARGB* pBorderClr);

        [PreserveSig]
        double GetBalance();

        void SetBalance(double balance);

        [PreserveSig]
        BOOL IsPlaybackRateSupported(double rate);

        void FrameStep(BOOL Forward);

        void GetResourceCharacteristics(out uint pCharacteristics);

        /// <summary>
        /// The attribute key is passed by address, so pass the address of a local Guid; the
        /// returned PROPVARIANT belongs to the caller.
        /// </summary>
        unsafe void GetPresentationAttribute(Guid* guidMFAttribute, out PROPVARIANT pvValue);

        void GetNumberOfStreams(out uint pdwStreamCount);

        unsafe void GetStreamAttribute(uint dwStreamIndex, Guid* guidMFAttribute, out PROPVARIANT pvValue);

        unsafe void GetStreamSelection(uint dwStreamIndex, BOOL* pEnabled);

        /// <summary>
        /// SetStreamSelection only records a choice; ApplyStreamSelections commits every recorded
        /// choice together, so call it after the last change.
        /// </summary>
        void SetStreamSelection(uint dwStreamIndex, BOOL Enabled);

        void ApplyStreamSelections();

        unsafe void IsProtected(BOOL* pProtected);

        void InsertVideoEffect([MarshalAs(UnmanagedType.IUnknown)] object pEffect, BOOL fOptional);

        void InsertAudioEffect([MarshalAs(UnmanagedType.IUnknown)] object pEffect, BOOL fOptional);

        void RemoveAllEffects();

        /// <summary>
        /// The time is in seconds on the media timeline. When it is reached, the engine raises the
        /// timeline-marker event through IMFMediaEngineNotify, and CancelTimelineMarkerTimer clears
        /// a pending timer.
        /// </summary>
        void SetTimelineMarkerTimer(double timeToFire);

        void GetTimelineMarkerTimer(out double pTimeToFire);

        void CancelTimelineMarkerTimer();

        [PreserveSig]
        BOOL IsStereo3D();

        unsafe void GetStereo3DFramePackingMode(MF_MEDIA_ENGINE_S3D_PACKING_MODE* packMode);

        void SetStereo3DFramePackingMode(MF_MEDIA_ENGINE_S3D_PACKING_MODE packMode);

        unsafe void GetStereo3DRenderMode(MF3DVideoOutputType* outputType);

        void SetStereo3DRenderMode(MF3DVideoOutputType outputType);

        void EnableWindowlessSwapchainMode(BOOL fEnable);

        unsafe void GetVideoSwapchainHandle(HANDLE* phSwapchain);

        void EnableHorizontalMirrorMode(BOOL fEnable);

        void GetAudioStreamCategory(out uint pCategory);

        void SetAudioStreamCategory(uint category);

        void GetAudioEndpointRole(out uint pRole);

        void SetAudioEndpointRole(uint role);

        unsafe void GetRealTimeMode(BOOL* pfEnabled);

        void SetRealTimeMode(BOOL fEnable);

        /// <summary>
        /// Works like SetCurrentTime, but the seek mode can let an approximate seek land near
        /// seekTime rather than exactly on it.
        /// </summary>
        void SetCurrentTimeEx(double seekTime, MF_MEDIA_ENGINE_SEEK_MODE seekMode);

        void EnableTimeUpdateTimer(BOOL fEnableTimer);
    }

    /// <summary>
    /// Implemented by the application; the engine calls it from its own worker thread.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport]
    [Guid("FEE7C112-E776-42B5-9BBF-0048524E2BD5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFMediaEngineNotify
    {
        /// <summary>
        /// The event arrives as a raw uint to compare with MF_MEDIA_ENGINE_EVENT values. param1 is
        /// pointer-sized and param2 is 32-bit, and what they hold depends on the event; for the
        /// error event they are the MF_MEDIA_ENGINE_ERR code and the HRESULT.
        /// </summary>
        void EventNotify(uint @event, nuint param1, uint param2);
    }

    /// <summary>
    /// Creates an engine: pAttr carries the configuration the engine reads when it is created, and
    /// the other two methods make standalone range and error objects.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport]
    [Guid("4D645ACE-26AA-4688-9BE1-DF3516990B93")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFMediaEngineClassFactory
    {
        /// <summary>
        /// dwFlags takes MF_MEDIA_ENGINE_CREATEFLAGS values OR-ed together and cast to uint;
        /// audio-only plus forced mute is 0x1 | 0x4 = 0x5.
        /// </summary>
        void CreateInstance(uint dwFlags, IMFAttributes pAttr, out IMFMediaEngine ppPlayer);

        void CreateTimeRange(out IMFMediaTimeRange ppTimeRange);

        void CreateError(out IMFMediaError ppError);
    }

    /// <summary>
    /// This is the error object that GetError returns. GetErrorCode gives a bare ushort to cast to
    /// MF_MEDIA_ENGINE_ERR, and GetExtendedErrorCode gives the underlying HRESULT; neither one
    /// throws.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport]
    [Guid("FC0E10D2-AB2A-4501-A951-06BB1075184C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFMediaError
    {
        [PreserveSig]
        ushort GetErrorCode();

        [PreserveSig]
        HRESULT GetExtendedErrorCode();

        void SetErrorCode(MF_MEDIA_ENGINE_ERR error);

        void SetExtendedErrorCode(HRESULT error);
    }

    /// <summary>
    /// A list of start and end intervals in seconds, indexed from zero; when GetLength returns 2,
    /// the valid indexes for GetStart and GetEnd are 0 and 1.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport]
    [Guid("DB71A2FC-078A-414E-9DF9-8C2531B0AA6C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFMediaTimeRange
    {
        [PreserveSig]
        uint GetLength();

        void GetStart(uint index, out double pStart);

        void GetEnd(uint index, out double pEnd);

        [PreserveSig]
        BOOL ContainsTime(double time);

        void AddRange(double startTime, double endTime);

        void Clear();
    }

    /// <summary>
    /// Holds three parallel lists, of URL, type and media strings, that share one index; each
    /// getter returns a BSTR that the caller frees by COM convention.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport]
    [Guid("7A5E5354-B114-4C72-B991-3131D75032EA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFMediaEngineSrcElements
    {
        [PreserveSig]
        uint GetLength();

        unsafe void GetURL(uint index, BSTR* pURL);

        unsafe void GetType(uint index, BSTR* pType);

        unsafe void GetMedia(uint index, BSTR* pMedia);

        void AddElement(BSTR pURL, BSTR pType, BSTR pMedia);

        void RemoveAllElements();
    }
}
