/*
 * Drives DgnEngineControl through its ANSI interface, its obsolete wide interface and its
 * automation interface, checking each call against the in-memory state it keeps and the Log,
 * LastRecognition and Sink properties it exposes. WithSpeaker builds the usual starting point,
 * Names reads and frees the null-separated lists the engine hands out, and Window wraps a window
 * number in a _RemotableHandle. Failures are checked by the HRESULT carried in the thrown
 * COMException, through Fails. Each test builds its own engine, so no state passes from one test
 * to another.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace DNSTools.Tests {
	// What a caller does with Dragon, through the library's interfaces, on the stand-in for Dragon's engine control object.
	public class EngineControlTests {
		/// <summary>
		/// These match the codes DgnEngineControl throws: E_INVALIDARG for a bad or unknown name,
		/// index, word count or window, and E_FAIL when no speaker is selected or the named item is
		/// in use.
		/// </summary>
		const int E_FAIL = unchecked((int)0x80004005), E_INVALIDARG = unchecked((int)0x80070057);

		/// <summary>
		/// Assert.Throws wants exactly COMException, not a subclass, and the HRESULT is read back
		/// from ErrorCode, where the exception's constructor put it.
		/// </summary>
		static void Fails(int hr, Action call) {
			Assert.Equal(hr, Assert.Throws<COMException>(call).ErrorCode);
		}

		// Reads and frees a list that the engine handed out: names separated by nulls, sized by the count it gave.
		static string[] Names(IntPtr list, uint size, bool wide = false) {
			// The size counts characters for wide lists and bytes for ANSI ones, without the final
			// null, so Split gives no empty last entry; for example, Mail and Code come as
			// "Mail\0Code" with size 9.
			string names = wide ? Marshal.PtrToStringUni(list, (int)size) : Marshal.PtrToStringAnsi(list, (int)size);
			// The list belongs to the caller to free, and it is copied into a managed string
			// first; once freed here, the same pointer must not be passed to Names again.
			Marshal.FreeCoTaskMem(list);
			return names.Split('\0');
		}

		// An engine with speaker Ann, on the first base models, and her topic Mail selected.
		static DgnEngineControl WithSpeaker() {
			var engine = new DgnEngineControl();
			IDgnEngineControlA control = engine;
			// The model names are read from the engine rather than written out, and the setup
			// takes the first name in each list.
			control.BaseSpeakerModelsGet(out IntPtr speakerModels, out uint speakerSize);
			control.BaseTopicModelsGet(out IntPtr topicModels, out uint topicSize);
			control.SpeakerCreate("Ann", Names(speakerModels, speakerSize)[0]);
			control.TopicCreate("Ann", "Mail", Names(topicModels, topicSize)[0]);
			// Select clears the modified flag when the current speaker changes, and TopicCreate
			// above ran while Ann was not yet current, so every test starting here sees the flag
			// at 0.
			control.SpeakerTopicSelect("Ann", "Mail");
			return engine;
		}

		/// <summary>
		/// The engine reads only u.hInproc from the handle, so that is the only field set.
		/// </summary>
		static _RemotableHandle Window(int hWnd) {
			var handle = new _RemotableHandle();
			handle.u.hInproc = hWnd;
			return handle;
		}

		[Fact]
		public void SpeakersAndTopicsThroughA() {
			IDgnEngineControlA control = WithSpeaker();
			control.BaseTopicModelsGet(out IntPtr topicModels, out uint size);
			string[] topicModelNames = Names(topicModels, size);
			// Two base topic models are listed, so index 1 below names the second one.
			Assert.Equal(2, topicModelNames.Length);
			int modified = -1;
			control.SpeakerModifiedGet(ref modified);
			Assert.Equal(0, modified);
			// Ann is now current, so creating her topic sets the modified flag that is read back
			// at the end.
			control.TopicCreate("Ann", "Code", topicModelNames[1]);
			control.TopicsGet("Ann", out IntPtr topics, out size);
			// Topics keep the order they were created in.
			Assert.Equal(new[] { "Mail", "Code" }, Names(topics, size));
			control.TopicSet("Code");
			control.TopicGet(out string topic);
			Assert.Equal("Code", topic);
			// An empty speaker name means the current speaker, Ann. Mail can be removed only
			// because Code is now the current topic; removing the current topic fails with E_FAIL.
			control.TopicDelete("", "Mail");
			control.TopicsGet("Ann", out topics, out size);
			Assert.Equal(new[] { "Code" }, Names(topics, size));
			control.SpeakerModifiedGet(ref modified);
			Assert.Equal(1, modified);
		}

		[Fact]
		public void SpeakerStateAndLanguagesThroughA() {
			var engine = WithSpeaker();
			IDgnEngineControlA control = engine;
			// Starting at -1 shows that each getter wrote 0 rather than leaving the value
			// untouched.
			int trained = -1, calibrated = -1, audioSetup = -1;
			control.SpeakerTrainedGet(0, ref trained);
			control.SpeakerCalibratedGet(ref calibrated);
			control.AudioSetupCompleteGet(ref audioSetup);
			Assert.Equal((0, 0, 0), (trained, calibrated, audioSetup));
			((IDgnEngineControlAuto)engine).AudioSetupWizard("");
			((IDgnEngineControlAuto)engine).GeneralTraining("");
			// AudioSetupWizard set Ann's audio setup and calibration flags and GeneralTraining set
			// her trained flag, so all three getters now give 1.
			control.SpeakerTrainedGet(0, ref trained);
			control.SpeakerCalibratedGet(ref calibrated);
			control.AudioSetupCompleteGet(ref audioSetup);
			Assert.Equal((1, 1, 1), (trained, calibrated, audioSetup));

			control.BaseSpeakerModelsGet(out IntPtr models, out uint size);
			string[] modelNames = Names(models, size);
			// Each model's language is read through the engine, so the checks below compare
			// languages with one another and never with fixed values.
			var modelLanguages = modelNames.Select(model => { DgnLanguageConstants language = 0; control.BaseSpeakerModelLanguageGet(model, ref language); return language; }).ToArray();
			control.SpeakerCreate("Bob", modelNames[1]);
			DgnLanguageConstants bobs = 0;
			control.SpeakerLanguageGet("Bob", ref bobs);
			// A speaker's language is the language of the base model he was created on, here the
			// second one.
			Assert.Equal(modelLanguages[1], bobs);
			control.BaseTopicModelsGet(out IntPtr topicModels, out size);
			DgnLanguageConstants topicLanguage = 0;
			control.BaseTopicModelLanguageGet(Names(topicModels, size)[0], ref topicLanguage);
			// This holds only while the first topic model and the first speaker model share a
			// language.
			Assert.Equal(modelLanguages[0], topicLanguage);

			// LanguagesGet writes the address of a new array into the slot it is given, so the
			// caller supplies a pointer-sized slot and afterwards frees both the array and the
			// slot.
			IntPtr slot = Marshal.AllocCoTaskMem(IntPtr.Size);
			control.LanguagesGet(slot, out uint count);
			IntPtr array = Marshal.ReadIntPtr(slot);
			var languages = new int[count];
			Marshal.Copy(array, languages, 0, (int)count);
			Marshal.FreeCoTaskMem(array);
			Marshal.FreeCoTaskMem(slot);
			// Both sides apply Distinct to the same models in the same order, so they can be
			// compared as sequences. The next check holds only while two base speaker models share
			// a language.
			Assert.Equal(modelLanguages.Select(language => (int)language).Distinct(), languages);
			Assert.True(languages.Length < modelLanguages.Length);
		}

		[Fact]
		public void EngineInformationAndRegistrationThroughA() {
			var engine = new DgnEngineControl();
			IDgnEngineControlA control = engine;
			short major = 0, minor = 0, build = 0, toolsMajor = 0, toolsMinor = 0, toolsBuild = 0;
			control.EngineVersionGet(ref major, ref minor, ref build);
			control.ToolsVersionGet(ref toolsMajor, ref toolsMinor, ref toolsBuild);
			// The engine and tools versions are kept apart, so a getter that read the wrong one
			// would fail here.
			Assert.NotEqual((major, minor, build), (toolsMajor, toolsMinor, toolsBuild));

			int running = -1;
			control.EngineRunningGet(ref running);
			// A new engine is not running until Register is called.
			Assert.Equal(0, running);
			var sink = new object();
			Guid iid = Guid.Empty;
			control.Register(0, ref iid, sink);
			control.EngineRunningGet(ref running);
			Assert.Equal((1, sink), (running, engine.Sink));
			// With a nonzero lock flag, UnRegister drops the sink but leaves the engine running;
			// with 0, as below, it also stops it.
			control.UnRegister(1);
			control.EngineRunningGet(ref running);
			Assert.Equal((1, null), (running, engine.Sink));
			control.Register(0, ref iid, sink);
			control.UnRegister(0);
			control.EngineRunningGet(ref running);
			Assert.Equal(0, running);

			DgnEngineUIConstants ui = 0;
			// EngineUISet stores the value as given, and EngineUIGet returns it unchanged.
			control.EngineUISet((DgnEngineUIConstants)2);
			control.EngineUIGet(ref ui);
			Assert.Equal((DgnEngineUIConstants)2, ui);
			object central = null;
			control.ISRCentralGet(ref central);
			// ISRCentralGet hands out the engine object itself.
			Assert.Same(engine, central);
		}

		[Fact]
		public void GlobalDictationPerWindowThroughA() {
			IDgnEngineControlA control = new DgnEngineControl();
			_RemotableHandle first = Window(0x100), second = Window(0x200);
			int enabled = -1;
			// Dictation is stored per window number, and a window that was never set reads as off.
			control.GlobalDictationSet(ref first, 1);
			control.GlobalDictationGet(ref second, ref enabled);
			Assert.Equal(0, enabled);
			control.GlobalDictationGet(ref first, ref enabled);
			Assert.Equal(1, enabled);
			control.GlobalDictationSet(ref first, 0);
			control.GlobalDictationGet(ref first, ref enabled);
			Assert.Equal(0, enabled);
			// Any nonzero window gives the running process's own path.
			control.WindowModuleFileNameGet(ref first, out string file);
			Assert.Equal(Environment.ProcessPath, file);
		}

		[Fact]
		public void RecognitionMimicThroughA() {
			// A speaker must be selected, or RecognitionMimic fails with E_FAIL.
			var engine = WithSpeaker();
			((IDgnEngineControlA)engine).RecognitionMimic(3, "send\0the\0mail\0", 15, 0);
			// Trailing nulls are trimmed before the split, so three null-ended words give exactly
			// three entries, as the count of 3 requires.
			Assert.Equal(new[] { "send", "the", "mail" }, engine.LastRecognition);
		}

		[Fact]
		public void UnicodeNamesThroughW() {
			var engine = new DgnEngineControl();
			// Names go in and come out as UTF-16 through this interface, so non-ASCII names
			// survive, and every list is read with wide set.
			IDgnEngineControlObsolete2W wide = engine;
			wide.BaseSpeakerModelsGet(out IntPtr models, out uint size);
			wide.SpeakerCreate("Zoë", Names(models, size, true)[0]);
			wide.BaseTopicModelsGet(out IntPtr topicModels, out size);
			string topicModel = Names(topicModels, size, true)[0];
			wide.TopicCreate("Zoë", "Café 日本", topicModel);
			wide.TopicCreate("Zoë", "Noël", topicModel);
			wide.SpeakerTopicSelect("Zoë", "Café 日本");
			wide.TopicsGet("Zoë", out IntPtr topics, out size);
			Assert.Equal(new[] { "Café 日本", "Noël" }, Names(topics, size, true));
			((IDgnEngineControlA)engine).TopicGet(out string topic);
			// The selection made through the wide interface is the same state that the ANSI
			// interface reads.
			Assert.Equal("Café 日本", topic);
		}

		[Fact]
		public void SpeakersAndTopicsThroughAuto() {
			var engine = new DgnEngineControl();
			IDgnEngineControlAuto auto = engine;
			// With no base model given, SpeakerCreate takes the first listed one, which the
			// language check below confirms.
			auto.SpeakerCreate("Ann");
			// Automation lists count from 1: Item(2) is the second base speaker model, and Item(0)
			// fails, as the last test shows.
			auto.SpeakerCreate("Bob", auto.BaseSpeakerModels.Item(2));
			auto.TopicCreate("Ann", "Mail", auto.BaseTopicModels.Item(1));
			auto.TopicCreate("Ann", "Code", auto.BaseTopicModels.Item(1));
			DgnLanguageConstants anns = 0, first = 0;
			((IDgnEngineControlA)engine).SpeakerLanguageGet("Ann", ref anns);
			((IDgnEngineControlA)engine).BaseSpeakerModelLanguageGet(auto.BaseSpeakerModels.Item(1), ref first);
			Assert.Equal(first, anns);
			DgnStrings speakers = auto.Speakers, topics = auto["Ann"];
			Assert.Equal((2, "Ann", "Bob"), (speakers.Count, speakers.Item(1), speakers.Item(2)));
			Assert.Equal((2, "Mail", "Code"), (topics.Count, topics.Item(1), topics.Item(2)));

			// Setting Speaker also selects that speaker's first topic, Mail; a speaker with no
			// topics would be left with a null topic.
			auto.Speaker = "Ann";
			Assert.Equal(("Ann", "Mail"), (auto.Speaker, auto.Topic));
			auto.Topic = "Code";
			Assert.Equal("Code", auto.Topic);
			// Deleting Mail, which is no longer current, marks Ann as modified, and SpeakerSave
			// clears the flag again.
			auto.TopicDelete("Ann", "Mail");
			Assert.True(auto.SpeakerModified);
			auto.SpeakerSave();
			Assert.False(auto.SpeakerModified);

			// Each wizard sets flags on Ann and marks her modified again; GeneralTraining also
			// adds 15 minutes to her training time.
			auto.AudioSetupWizard("");
			auto.GeneralTraining("");
			Assert.True(auto.AudioSetupComplete && auto.SpeakerCalibrated && auto.SpeakerModified);
			Assert.True(auto.SpeakerTrainingTime > 0);
			// These three calls each add one line to Log, and nothing earlier in this test wrote
			// to it, so it holds 3.
			auto.VocabularyBuilder("/doc");
			auto.NewCommandWizard(0);
			auto.EditCommandWizard(0);
			Assert.Equal(3, engine.Log.Count);

			// Bob can be deleted because he is not the current speaker; deleting Ann would fail
			// with E_FAIL.
			auto.SpeakerDelete("Bob");
			Assert.Equal(1, auto.Speakers.Count);
		}

		[Fact]
		public void EngineCallsThroughAuto() {
			var engine = new DgnEngineControl();
			IDgnEngineControlAuto auto = engine;
			// Each list wraps the engine's own two speech engines, so Item gives the same objects
			// on every call and Assert.Same can compare them; the first one is selected from the
			// start.
			IDgnSpeechEngines engines = auto.SpeechEngines;
			Assert.Same(engines.Item(1), auto.SpeechEngine);
			auto.EngineSelect(engines.Item(2));
			Assert.Same(engines.Item(2), auto.SpeechEngine);

			short major = 0, minor = 0, build = 0, engineMajor = 0, engineMinor = 0, engineBuild = 0;
			auto.GetEngineVersion(ref major, ref minor, ref build);
			((IDgnEngineControlA)engine).EngineVersionGet(ref engineMajor, ref engineMinor, ref engineBuild);
			Assert.Equal((engineMajor, engineMinor, engineBuild), (major, minor, build));

			// Both interfaces key global dictation by the window number, so 0x300 set here reads
			// back through a _RemotableHandle.
			auto.set_GlobalDictation(0x300, true);
			var window = Window(0x300);
			int enabled = 0;
			((IDgnEngineControlA)engine).GlobalDictationGet(ref window, ref enabled);
			Assert.Equal(1, enabled);
			// With no window argument, the window number is 0, which was never set.
			Assert.False(auto.get_GlobalDictation());
			Assert.Equal(Environment.ProcessPath, auto.GetWindowModuleFileName(0x300));

			// An unset parameter reads as an empty string, not an error. Engine parameters are
			// keyed by all three names together, so Bob's Speed stays empty.
			Assert.Equal("", auto.get_EngineParam("Options", "Ann", "Speed"));
			auto.set_EngineParam("Options", "Ann", "Speed", "5");
			auto.set_RecogParam("Accuracy", "high");
			Assert.Equal(("5", "", "high"), (auto.get_EngineParam("Options", "Ann", "Speed"), auto.get_EngineParam("Options", "Bob", "Speed"), auto.get_RecogParam("Accuracy")));

			// Register without flags only marks the engine as running and logs nothing.
			auto.Register();
			auto.LogMessage("started");
			// Single fails unless the LogMessage line is the only entry in Log.
			Assert.Equal("started", engine.Log.Single());
			Assert.Same(engine, auto.ISRCentral);
		}

		[Fact]
		public void WrongArgumentsFailAsComErrors() {
			var engine = WithSpeaker();
			IDgnEngineControlA control = engine;
			IDgnEngineControlAuto auto = engine;
			var noWindow = Window(0);
			// Ann already exists from WithSpeaker, so a second Ann is refused even on a valid
			// model.
			Fails(E_INVALIDARG, () => control.SpeakerCreate("Ann", auto.BaseSpeakerModels.Item(1)));
			Fails(E_INVALIDARG, () => control.SpeakerCreate("Bob", "no model"));
			Fails(E_INVALIDARG, () => control.TopicCreate("Ann", "Mail", auto.BaseTopicModels.Item(1)));
			Fails(E_INVALIDARG, () => control.SpeakerTopicSelect("Ann", "no topic"));
			// An empty speaker name fails the lookup like an unknown one, before any list is
			// built.
			Fails(E_INVALIDARG, () => control.TopicsGet("", out _, out _));
			// Three words against a count of 2 fail, because the counts must match exactly.
			Fails(E_INVALIDARG, () => control.RecognitionMimic(2, "one\0two\0three", 13, 0));
			Fails(E_INVALIDARG, () => control.WindowModuleFileNameGet(ref noWindow, out _));
			// A speech engine from another DgnEngineControl is refused, even though it has the
			// same class.
			Fails(E_INVALIDARG, () => auto.EngineSelect(new DgnEngineControl().SpeechEngine));
			Fails(E_INVALIDARG, () => auto.BaseSpeakerModels.Item(0));
			// Mail is Ann's current topic, so deleting it fails with E_FAIL rather than
			// E_INVALIDARG, because the name itself is valid.
			Fails(E_FAIL, () => control.TopicDelete("", "Mail"));
			Fails(E_FAIL, () => auto.SpeakerDelete("Ann"));
			// A fresh engine has no speaker selected, so calls that need one fail with E_FAIL
			// before their arguments are checked.
			IDgnEngineControlA fresh = new DgnEngineControl();
			Fails(E_FAIL, () => fresh.TopicGet(out _));
			Fails(E_FAIL, () => fresh.RecognitionMimic(0, "", 0, 0));
		}
	}
}
