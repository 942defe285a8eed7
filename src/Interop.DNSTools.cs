/*
 * Declares managed views of COM interfaces for controlling a speech engine, so managed code can
 * call them through runtime-callable wrappers. Each engine-control contract comes in an A form,
 * whose strings marshal as ANSI (LPStr), and a W form, whose strings marshal as UTF-16 (LPWStr);
 * otherwise the signatures match slot for slot. The Obsolete2 interfaces restate every base method
 * before adding four language getters, because an IUnknown-based interface's vtable comes from
 * declaration order. Handle structs and enums fix the native layout of parameters, and three
 * dispatch-only interfaces describe objects reached through IDispatch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DNSTools {
	#region Interfaces and definitions

	/// <summary>
	/// Extends IDgnEngineControlObsoleteA under its own IID. COM interop does not carry inherited
	/// members into a derived IUnknown-based vtable, so the first 23 methods repeat the base in the
	/// same order and the four language getters take the slots after them. Inserting, removing or
	/// reordering any declaration shifts every later slot and calls the wrong native function.
	/// ComConversionLoss marks that some type information was lost when the type library was
	/// converted.
	/// </summary>
	[ComImport, Guid("1BFE3D90-AE74-11D4-A71E-00105AC979CC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden), ComConversionLoss]
	public interface IDgnEngineControlObsolete2A : IDgnEngineControlObsoleteA  {
		/// <summary>
		/// Returns a raw native pointer and a size rather than a managed array, so the caller reads
		/// the block with Marshal; the declaration leaves its layout and the unit of pdwSize to the
		/// native side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseSpeakerModelsGet([Out] out IntPtr ppModels, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseTopicModelsGet([Out] out IntPtr ppModels, out uint pdwSize);
		/// <summary>
		/// Each part is a 16-bit short passed [In, Out], so the caller's starting values are sent
		/// to the engine and the engine's values are copied back into the same variables.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ToolsVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);
		/// <summary>
		/// The window handle goes by reference as the wire-form struct named by the wireHWND alias,
		/// and the returned ANSI file name is converted into a managed string by the marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WindowModuleFileNameGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWnd, [Out, MarshalAs(UnmanagedType.LPStr)] out string ppszFileName);
		/// <summary>
		/// The flag is a 32-bit int rather than a bool, so callers test it against zero instead of
		/// relying on the marshaler to convert it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GlobalDictationGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In, Out] ref int pbEnabled);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GlobalDictationSet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In] int bEnabled);
		/// <summary>
		/// riid is passed by reference as a 16-byte GUID, and the sink goes as a bare IUnknown
		/// pointer, so the runtime supplies an IUnknown for whatever managed or COM object is
		/// given; dwFlags passes through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Register([In] uint dwFlags, [In] ref Guid riid, [In, MarshalAs(UnmanagedType.IUnknown)] object pNotifySinkUnk);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerCreate([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeakerName, [In, MarshalAs(UnmanagedType.LPStr)] string pszSpeakerBasedOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerModifiedGet([In, Out] ref int pbModified);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerTopicSelect([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicCreate([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopicBasedOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicDelete([In, MarshalAs(UnmanagedType.LPStr)] string pszReserved, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);
		/// <summary>
		/// The marshaler builds a managed string from the ANSI buffer the engine returns; a null
		/// native pointer comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicGet([Out, MarshalAs(UnmanagedType.LPStr)] out string ppTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicSet([In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);
		/// <summary>
		/// Follows the same pointer-and-size pattern as the model getters, with the speaker name
		/// converted to ANSI on the way in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicsGet([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [Out] out IntPtr ppTopics, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnRegister([In] int bLockServer);
		/// <summary>
		/// DgnEngineUIConstants has no named members, so values are written as casts from int; the
		/// int underlying type keeps the argument four bytes wide.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineUIGet([In, Out] ref DgnEngineUIConstants pEngineUI);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineUISet([In] DgnEngineUIConstants EngineUI);
		/// <summary>
		/// One managed string becomes one NUL-terminated ANSI buffer; dwNumWords, dwSize and
		/// dwParam are passed through unchanged and are not derived from that string by the
		/// marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RecognitionMimic([In] uint dwNumWords, [In, MarshalAs(UnmanagedType.LPStr)] string pWords, [In] uint dwSize, [In] uint dwParam);
		/// <summary>
		/// In/out object reference: a non-null object in the variable goes in as an interface
		/// pointer, and the pointer that comes back is wrapped in a runtime-callable wrapper, or
		/// null if the engine returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ISRCentralGet([In, Out, MarshalAs(UnmanagedType.IUnknown)] ref object ppUnk);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerTrainedGet([In] uint dwReserved, [In, Out] ref int pbTrained);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineRunningGet([In, Out] ref int pbRunning);
		/// <summary>
		/// Unlike the other list getters, ppLangs goes in by value, so the callee receives the
		/// caller's pointer and cannot replace the variable; only pdwSize is written back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LanguagesGet([Out] IntPtr ppLangs, out uint pdwSize);
		/// <summary>
		/// The language comes back through a ref enum with no named members, so the result is read
		/// as its int value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerLanguageGet([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [In, Out] ref DgnLanguageConstants pLang);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseSpeakerModelLanguageGet([In, MarshalAs(UnmanagedType.LPStr)] string pszBaseSpeakerModel, [In, Out] ref DgnLanguageConstants pLang);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseTopicModelLanguageGet([In, MarshalAs(UnmanagedType.LPStr)] string pszBaseTopicModel, [In, Out] ref DgnLanguageConstants pLang);
	}
	
	/// <summary>
	/// Mirrors IDgnEngineControlObsolete2A slot for slot under a different IID, with every string
	/// parameter as LPWStr so names pass as UTF-16 without code-page conversion.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("1BFE3D91-AE74-11D4-A71E-00105AC979CC"), TypeLibType(TypeLibTypeFlags.FHidden), ComConversionLoss]
	public interface IDgnEngineControlObsolete2W : IDgnEngineControlObsoleteW {
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseSpeakerModelsGet([Out] out IntPtr ppModels, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseTopicModelsGet([Out] out IntPtr ppModels, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ToolsVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);
		/// <summary>
		/// The returned file name is read as UTF-16, so characters outside the ANSI code page
		/// survive here, unlike in the A form.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WindowModuleFileNameGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWnd, [Out, MarshalAs(UnmanagedType.LPWStr)] out string ppszFileName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GlobalDictationGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In, Out] ref int pbEnabled);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GlobalDictationSet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In] int bEnabled);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Register([In] uint dwFlags, [In] ref Guid riid, [In, MarshalAs(UnmanagedType.IUnknown)] object pNotifySinkUnk);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerCreate([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeakerName, [In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeakerBasedOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerModifiedGet([In, Out] ref int pbModified);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerTopicSelect([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPWStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicCreate([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPWStr)] string pszTopic, [In, MarshalAs(UnmanagedType.LPWStr)] string pszTopicBasedOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicDelete([In, MarshalAs(UnmanagedType.LPWStr)] string pszReserved, [In, MarshalAs(UnmanagedType.LPWStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicGet([Out, MarshalAs(UnmanagedType.LPWStr)] out string ppTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicSet([In, MarshalAs(UnmanagedType.LPWStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicsGet([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeaker, [Out] out IntPtr ppTopics, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnRegister([In] int bLockServer);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineUIGet([In, Out] ref DgnEngineUIConstants pEngineUI);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineUISet([In] DgnEngineUIConstants EngineUI);
		/// <summary>
		/// Same counts as the A form; the words string now occupies two bytes per UTF-16 code unit
		/// in the native buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RecognitionMimic([In] uint dwNumWords, [In, MarshalAs(UnmanagedType.LPWStr)] string pWords, [In] uint dwSize, [In] uint dwParam);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ISRCentralGet([In, Out, MarshalAs(UnmanagedType.IUnknown)] ref object ppUnk);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerTrainedGet([In] uint dwReserved, [In, Out] ref int pbTrained);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineRunningGet([In, Out] ref int pbRunning);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LanguagesGet([Out] IntPtr ppLangs, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerLanguageGet([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeaker, [In, Out] ref DgnLanguageConstants pLang);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseSpeakerModelLanguageGet([In, MarshalAs(UnmanagedType.LPWStr)] string pszBaseSpeakerModel, [In, Out] ref DgnLanguageConstants pLang);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseTopicModelLanguageGet([In, MarshalAs(UnmanagedType.LPWStr)] string pszBaseTopicModel, [In, Out] ref DgnLanguageConstants pLang);
	}
	
	/// <summary>
	/// Base ANSI interface: its 23 methods fill the slots after IUnknown's three in the order
	/// written, which is the same order IDgnEngineControlObsolete2A repeats.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden), Guid("8CE9DAE0-ED14-11D2-8EAC-0060080D713A")]
	public interface IDgnEngineControlObsoleteA {
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseSpeakerModelsGet([Out] out IntPtr ppModels, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseTopicModelsGet([Out] out IntPtr ppModels, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ToolsVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WindowModuleFileNameGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWnd, [Out, MarshalAs(UnmanagedType.LPStr)] out string ppszFileName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GlobalDictationGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In, Out] ref int pbEnabled);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GlobalDictationSet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In] int bEnabled);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Register([In] uint dwFlags, [In] ref Guid riid, [In, MarshalAs(UnmanagedType.IUnknown)] object pNotifySinkUnk);
		/// <summary>
		/// Both names are converted to the system ANSI code page on the way in, so characters
		/// outside it may be replaced; the W interfaces avoid that conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerCreate([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeakerName, [In, MarshalAs(UnmanagedType.LPStr)] string pszSpeakerBasedOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerModifiedGet([In, Out] ref int pbModified);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerTopicSelect([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicCreate([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopicBasedOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicDelete([In, MarshalAs(UnmanagedType.LPStr)] string pszReserved, [In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicGet([Out, MarshalAs(UnmanagedType.LPStr)] out string ppTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicSet([In, MarshalAs(UnmanagedType.LPStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicsGet([In, MarshalAs(UnmanagedType.LPStr)] string pszSpeaker, [Out] out IntPtr ppTopics, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnRegister([In] int bLockServer);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineUIGet([In, Out] ref DgnEngineUIConstants pEngineUI);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineUISet([In] DgnEngineUIConstants EngineUI);
		/// <summary>
		/// Matches the RecognitionMimic declaration in IDgnEngineControlObsolete2A, so a caller
		/// holding either interface builds the same arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RecognitionMimic([In] uint dwNumWords, [In, MarshalAs(UnmanagedType.LPStr)] string pWords, [In] uint dwSize, [In] uint dwParam);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ISRCentralGet([In, Out, MarshalAs(UnmanagedType.IUnknown)] ref object ppUnk);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerTrainedGet([In] uint dwReserved, [In, Out] ref int pbTrained);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineRunningGet([In, Out] ref int pbRunning);
	}
	
	/// <summary>
	/// Base UTF-16 interface with the same 23 methods in the same order as
	/// IDgnEngineControlObsoleteA; IDgnEngineControlObsolete2W repeats them before its own
	/// additions.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden), Guid("8CE9DAE1-ED14-11D2-8EAC-0060080D713A")]
	public interface IDgnEngineControlObsoleteW {
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseSpeakerModelsGet([Out] out IntPtr ppModels, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BaseTopicModelsGet([Out] out IntPtr ppModels, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ToolsVersionGet([In, Out] ref short psMajorNum, [In, Out] ref short psMinorNum, [In, Out] ref short psBuildNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WindowModuleFileNameGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWnd, [Out, MarshalAs(UnmanagedType.LPWStr)] out string ppszFileName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GlobalDictationGet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In, Out] ref int pbEnabled);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GlobalDictationSet([In, ComAliasName("DNSTools.wireHWND")] ref _RemotableHandle hWndApp, [In] int bEnabled);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Register([In] uint dwFlags, [In] ref Guid riid, [In, MarshalAs(UnmanagedType.IUnknown)] object pNotifySinkUnk);
		/// <summary>
		/// Names go to the engine as UTF-16 pointers valid only for the duration of the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerCreate([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeakerName, [In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeakerBasedOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerModifiedGet([In, Out] ref int pbModified);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerTopicSelect([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPWStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicCreate([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeaker, [In, MarshalAs(UnmanagedType.LPWStr)] string pszTopic, [In, MarshalAs(UnmanagedType.LPWStr)] string pszTopicBasedOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicDelete([In, MarshalAs(UnmanagedType.LPWStr)] string pszReserved, [In, MarshalAs(UnmanagedType.LPWStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicGet([Out, MarshalAs(UnmanagedType.LPWStr)] out string ppTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicSet([In, MarshalAs(UnmanagedType.LPWStr)] string pszTopic);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TopicsGet([In, MarshalAs(UnmanagedType.LPWStr)] string pszSpeaker, [Out] out IntPtr ppTopics, out uint pdwSize);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnRegister([In] int bLockServer);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineUIGet([In, Out] ref DgnEngineUIConstants pEngineUI);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineUISet([In] DgnEngineUIConstants EngineUI);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RecognitionMimic([In] uint dwNumWords, [In, MarshalAs(UnmanagedType.LPWStr)] string pWords, [In] uint dwSize, [In] uint dwParam);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ISRCentralGet([In, Out, MarshalAs(UnmanagedType.IUnknown)] ref object ppUnk);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpeakerTrainedGet([In] uint dwReserved, [In, Out] ref int pbTrained);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EngineRunningGet([In, Out] ref int pbRunning);
	}
	
	/// <summary>
	/// Wire form of a window handle used through the wireHWND alias: a 4-byte int followed by a
	/// 4-byte union, 8 bytes in all with Pack = 4. Methods take it by reference, so the native side
	/// receives a pointer to this struct rather than a plain handle value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct _RemotableHandle {
		public int fContext;
		/// <summary>
		/// Union member; changing its type or size would change the struct's 8-byte layout that
		/// native code expects.
		/// </summary>
		public __MIDL_IWinTypes_0009 u;
	}
	
	/// <summary>
	/// Explicit layout with both fields at offset 0, so the struct is 4 bytes and writing hInproc
	/// or hRemote overwrites the other.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 4)]
	public struct __MIDL_IWinTypes_0009 {
		/// <summary>
		/// hInproc and hRemote are two names for the same four bytes; which one applies depends on
		/// the surrounding struct, not on this union.
		/// </summary>
		[FieldOffset(0)] public int hInproc;
		[FieldOffset(0)] public int hRemote;
	}
	
	/// <summary>
	/// Empty enum whose int underlying type fixes its native size; all values are supplied as
	/// casts, for example (DgnEngineUIConstants)someInt.
	/// </summary>
	public enum DgnEngineUIConstants {
	}
	
	/// <summary>
	/// Same pattern as DgnEngineUIConstants: no named members, int-sized, and filled or read
	/// through ref parameters in the language getters.
	/// </summary>
	public enum DgnLanguageConstants {
	}
	
	/// <summary>
	/// Declared with the IID of IDispatch and as a dispatch-only interface, so calls go through
	/// IDispatch::Invoke rather than vtable slots, and member order here does not bind to native
	/// slots.
	/// </summary>
	[ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DgnStrings {
		/// <summary>
		/// Read-only count obtained through IDispatch on each access.
		/// </summary>
		int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Index is passed as given; whether the object counts from zero or one is decided by the
		/// object, not by this declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Item([In] int Index);
	}
	
	/// <summary>
	/// Collection counterpart of DgnStrings, using the same IDispatch IID; Item yields each element
	/// as an IDgnSpeechEngine wrapper.
	/// </summary>
	[ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDgnSpeechEngines {
		int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The returned dispatch object is wrapped as IDgnSpeechEngine, which declares no members
		/// of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		IDgnSpeechEngine Item([In] int Index);
	}
	
	/// <summary>
	/// Has no members, so it serves only as a typed reference; any call on the object must be made
	/// late-bound through IDispatch, for example with dynamic.
	/// </summary>
	[ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDgnSpeechEngine {
	}

	#endregion
}
