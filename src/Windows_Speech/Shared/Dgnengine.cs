/*
 * Declares the vtable-bound COM interface that queries and steers the speech engine. It covers
 * version numbers, speaker and topic creation and selection, per-window global dictation,
 * notification-sink registration, UI state, mimicked recognition, and readiness flags such as
 * running, trained, calibrated and audio setup complete. Callers cast a COM object to it and call
 * the methods directly. Because PreserveSig is not set, a failing HRESULT from any void method
 * surfaces as an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DNSTools {
    /// <summary>
    /// Native slot positions follow declaration order after the base interface, so inserting,
    /// removing or reordering members makes every later call reach the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("5B88D052-5114-454A-A34C-2F646BA2CAF8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IDgnEngineControlA : IDgnEngineControlObsolete2A {
        /// <summary>
        /// Returns a raw native pointer and a size rather than marshaled data, so the caller has to
        /// read the block itself using pdwSize.
        /// </summary>
        void BaseSpeakerModelsGet(out nint ppModels, out uint pdwSize);

        void BaseTopicModelsGet(out nint ppModels, out uint pdwSize);

        /// <summary>
        /// Each ref short is sent in and then overwritten on return with one component of the
        /// version number.
        /// </summary>
        void EngineVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);

        void ToolsVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);

        /// <summary>
        /// The window handle travels by reference as a remotable handle struct, and the ANSI file
        /// name that comes back is converted into a managed string.
        /// </summary>
        void WindowModuleFileNameGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWnd, [MarshalAs(UnmanagedType.LPStr)] out string ppszFileName);

        /// <summary>
        /// Flags such as pbEnabled are 32-bit ints instead of bool, so callers compare them against
        /// 0 rather than relying on bool marshaling.
        /// </summary>
        void GlobalDictationGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In, Out] ref int pbEnabled);
	
        void GlobalDictationSet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In] int bEnabled);

        void Register([In] uint dwFlags, [In] ref Guid riid, [In, MarshalAs(UnmanagedType.IUnknown)] object pNotifySinkUnk);

        void SpeakerCreate([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeakerName, [In, MarshalAs(UnmanagedType.LPStr)] string pszSpeakerBasedOn);

        void SpeakerModifiedGet([In, Out] ref int pbModified);

        void SpeakerTopicSelect([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);

        void TopicCreate([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopicBasedOn);

        void TopicDelete([In, MarshalAs(UnmanagedType.LPStr)] string pszReserved, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);

        void TopicGet([MarshalAs(UnmanagedType.LPStr)] out string ppTopic);

        void TopicSet([In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);

        void TopicsGet([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, out nint ppTopics, out uint pdwSize);

        void UnRegister([In] int bLockServer);

        void EngineUIGet([In, Out] ref DgnEngineUIConstants pEngineUI);

        void EngineUISet([In] DgnEngineUIConstants EngineUI);

        void RecognitionMimic([In] uint dwNumWords, [In, MarshalAs(UnmanagedType.LPStr)] string pWords, [In] uint dwSize, [In] uint dwParam);

        void ISRCentralGet([In, Out, MarshalAs(UnmanagedType.IUnknown)] ref object ppUnk);

        void SpeakerTrainedGet([In] uint dwReserved, [In, Out] ref int pbTrained);

        void EngineRunningGet([In, Out] ref int pbRunning);

        void LanguagesGet([Out] nint ppLangs, out uint pdwSize);

        void SpeakerLanguageGet([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [In, Out] ref DgnLanguageConstants pLang);

        void BaseSpeakerModelLanguageGet([In, MarshalAs(UnmanagedType.LPStr)] string pszBaseSpeakerModel, [In, Out] ref DgnLanguageConstants pLang);

        void BaseTopicModelLanguageGet([In, MarshalAs(UnmanagedType.LPStr)] string pszBaseTopicModel, [In, Out] ref DgnLanguageConstants pLang);

        void AudioSetupCompleteGet([In, Out] ref int pbComplete);

        void SpeakerCalibratedGet([In, Out] ref int pbCalibrated);
    }
}
