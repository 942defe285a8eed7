/*
 * Declares the dual, Automation-style counterpart of the engine-control interface, which callers
 * can reach through its vtable or through IDispatch using the listed dispatch ids. Strings travel
 * as BSTRs, collections come back as interface pointers, and optional arguments go as VARIANTs. C#
 * cannot declare parameterized properties, so global dictation, engine parameters and recognition
 * parameters appear as get_/set_ methods that share one dispatch id, and dispatch clients see each
 * pair as a single property with get and put.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DNSTools {
    /// <summary>
    /// With no InterfaceType attribute the runtime treats the interface as dual, so both member
    /// order and each DispId must stay in step with the server's type information.
    /// </summary>
    [ComImport]
    [Guid("de2db780-be83-11d1-a572-006008aac4e2")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDgnEngineControlAuto {
       /// <summary>
       /// Flags is an object marshaled as a VARIANT and marked optional, so callers may leave it
       /// out.
       /// </summary>
       [DispId(1)]
       void Register([Optional, In, MarshalAs(UnmanagedType.Struct)] object Flags);

       [DispId(2)]
       void UnRegister([In] bool LockServer);

       [DispId(3)]
       DgnStrings Speakers {
          [return: MarshalAs(UnmanagedType.Interface)]
          [DispId(3)]
          get;
       }

       [DispId(4)]
       string Speaker {
          [return: MarshalAs(UnmanagedType.BStr)]
          [DispId(4)]
          get;
          [param: In]
          [param: MarshalAs(UnmanagedType.BStr)]
          [DispId(4)]
          set;
       }

       [DispId(5)]
       void SpeakerCreate([In, MarshalAs(UnmanagedType.BStr)] string SpeakerName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SpeakerBasedOn);

       [DispId(6)]
       void SpeakerDelete([In, MarshalAs(UnmanagedType.BStr)] string SpeakerName);

       [DispId(7)]
       void SpeakerSave();

       /// <summary>
       /// The indexer is exposed under the name Topics and takes a speaker name as its key,
       /// returning a DgnStrings collection.
       /// </summary>
       [DispId(8)]
       [IndexerName("Topics")]
       DgnStrings this[[In, MarshalAs(UnmanagedType.BStr)] string Speaker] {
          [return: MarshalAs(UnmanagedType.Interface)]
          [DispId(8)]
          get;
       }

       [DispId(9)]
       string Topic {
          [return: MarshalAs(UnmanagedType.BStr)]
          [DispId(9)]
          get;
          [param: In]
          [param: MarshalAs(UnmanagedType.BStr)]
          [DispId(9)]
          set;
       }

       [DispId(10)]
       void TopicCreate([In, MarshalAs(UnmanagedType.BStr)] string Speaker, [In, MarshalAs(UnmanagedType.BStr)] string Topic, [In, MarshalAs(UnmanagedType.BStr)] string TopicBasedOn);

       [DispId(11)]
       void TopicDelete([In, MarshalAs(UnmanagedType.BStr)] string Speaker, [In, MarshalAs(UnmanagedType.BStr)] string Topic);

       [DispId(12)]
       DgnStrings BaseSpeakerModels {
          [return: MarshalAs(UnmanagedType.Interface)]
          [DispId(12)]
          get;
       }

       [DispId(13)]
       DgnStrings BaseTopicModels {
          [return: MarshalAs(UnmanagedType.Interface)]
          [DispId(13)]
          get;
       }

       [DispId(14)]
       IDgnSpeechEngines SpeechEngines {
          [return: MarshalAs(UnmanagedType.Interface)]
          [DispId(14)]
          get;
       }

       /// <summary>
       /// FHidden only hides the member from type-library browsers, and the member remains
       /// callable.
       /// </summary>
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(15)]
       void VocabularyBuilder([In, MarshalAs(UnmanagedType.BStr)] string CommandLine);

       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(16)]
       void AudioSetupWizard([In, MarshalAs(UnmanagedType.BStr)] string CommandLine);

       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(17)]
       void GeneralTraining([In, MarshalAs(UnmanagedType.BStr)] string CommandLine);

       /// <summary>
       /// A plain bool on a COM interface member is marshaled as VARIANT_BOOL.
       /// </summary>
       [DispId(18)]
       bool AudioSetupComplete {
          [DispId(18)]
          get;
       }

       [DispId(19)]
       bool SpeakerCalibrated {
          [DispId(19)]
          get;
       }

       [DispId(20)]
       int SpeakerTrainingTime {
          [TypeLibFunc(TypeLibFuncFlags.FHidden)]
          [DispId(20)]
          get;
       }

       [DispId(21)]
       void GetToolsVersion([In, Out] ref short MajorNum, [In, Out] ref short MinorNum, [In, Out] ref short BuildNum);

       [DispId(22)]
       void GetEngineVersion([In, Out] ref short MajorNum, [In, Out] ref short MinorNum, [In, Out] ref short BuildNum);

       [DispId(23)]
       IDgnSpeechEngine SpeechEngine {
          [return: MarshalAs(UnmanagedType.Interface)]
          [DispId(23)]
          get;
       }

       /// <summary>
       /// Get and set share DispId 24, so dispatch callers see one property indexed by the optional
       /// window-handle VARIANT, and the setter's last argument, Enable, is the value being put.
       /// </summary>
       [SpecialName]
       [DispId(24)]
       bool get_GlobalDictation([In, Optional, MarshalAs(UnmanagedType.Struct)] object hWndApp);

       [SpecialName]
       [DispId(24)]
       void set_GlobalDictation([In, Optional, MarshalAs(UnmanagedType.Struct)] object hWndApp, [In] bool Enable);

       /// <summary>
       /// The parent window handle is passed as a 32-bit int rather than as a pointer-sized value.
       /// </summary>
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(25)]
       void NewCommandWizard([In] int hWndParent);

       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(26)]
       void EditCommandWizard([In] int hWndParent);

       [DispId(27)]
       bool SpeakerModified {
          [DispId(27)]
          get;
       }

       [DispId(28)]
       void EngineSelect([In, MarshalAs(UnmanagedType.Interface)] IDgnSpeechEngine Engine);

       [DispId(29)]
       [return: MarshalAs(UnmanagedType.BStr)]
       string GetWindowModuleFileName([In] int hWnd);

       [DispId(30)]
       void SpeakerTopicSelect([In, MarshalAs(UnmanagedType.BStr)] string Speaker, [In, MarshalAs(UnmanagedType.BStr)] string Topic);

       /// <summary>
       /// Only a setter is declared for DispId 31, with the window class as the index and Enable as
       /// the value.
       /// </summary>
       [SpecialName]
       [DispId(31)]
       void set_GlobalDictationWindowClassSet([In, MarshalAs(UnmanagedType.BStr)] string WindowClass, [In] bool Enable);

       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(1000)]
       void LogMessage([In, MarshalAs(UnmanagedType.BStr)] string MessageString);

       [DispId(1001)]
       object ISRCentral {
          [TypeLibFunc(TypeLibFuncFlags.FHidden)]
          [return: MarshalAs(UnmanagedType.IUnknown)]
          [DispId(1001)]
          get;
       }

       /// <summary>
       /// Read and write share DispId 1002 with three string index arguments, and the setter adds
       /// the new value as a fourth and final argument, following the put-property convention that
       /// the value comes last.
       /// </summary>
       [SpecialName]
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(1002)]
       [return: MarshalAs(UnmanagedType.BStr)]
       string get_EngineParam([In, MarshalAs(UnmanagedType.BStr)] string RegName, [In, MarshalAs(UnmanagedType.BStr)] string UserOrAppName, [In, MarshalAs(UnmanagedType.BStr)] string ValueName);

       [SpecialName]
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(1002)]
       void set_EngineParam([In, MarshalAs(UnmanagedType.BStr)] string RegName, [In, MarshalAs(UnmanagedType.BStr)] string UserOrAppName, [In, MarshalAs(UnmanagedType.BStr)] string ValueName, [In, MarshalAs(UnmanagedType.BStr)] string Value);

       /// <summary>
       /// Follows the same pattern with a single name index, so the setter passes Name and then
       /// Value on DispId 1003.
       /// </summary>
       [SpecialName]
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(1003)]
       [return: MarshalAs(UnmanagedType.BStr)]
       string get_RecogParam([In, MarshalAs(UnmanagedType.BStr)] string Name);

       [SpecialName]
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(1003)]
       void set_RecogParam([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);
    }
}
