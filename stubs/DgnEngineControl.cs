// A stand-in for Dragon NaturallySpeaking's engine control object (the DgnEngineControl COM object), for running
// the library where Dragon isn't installed. It keeps its speakers, topics and settings in memory, shows no window
// and recognizes no speech: a mimicked recognition is kept as its last one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DNSTools {
	public class DgnEngineControl : IDgnEngineControlA, IDgnEngineControlObsolete2W, IDgnEngineControlAuto {
		const int E_FAIL = unchecked((int)0x80004005), E_INVALIDARG = unchecked((int)0x80070057);
		const int TrainingSessionMinutes = 15;
		static readonly short[] engineVersion = { 1, 2, 0 }, toolsVersion = { 1, 0, 3 };

		class SpeakerState {
			public string BaseModel;
			public readonly List<string> Topics = new List<string>();
			public bool AudioSetupComplete, Calibrated, Trained;
			public int TrainingTime;
		}

		class DgnSpeechEngine : IDgnSpeechEngine {
		}

		class StringList : DgnStrings {
			readonly string[] items;
			public StringList(IEnumerable<string> items) { this.items = items.ToArray(); }
			public int Count => items.Length;
			public string Item(int Index) => items[CheckIndex(Index, items.Length)];
		}

		class SpeechEngineList : IDgnSpeechEngines {
			readonly IDgnSpeechEngine[] items;
			public SpeechEngineList(IDgnSpeechEngine[] items) { this.items = items; }
			public int Count => items.Length;
			public IDgnSpeechEngine Item(int Index) => items[CheckIndex(Index, items.Length)];
		}

		readonly Dictionary<string, int> baseSpeakerModels = new Dictionary<string, int> { ["US English"] = 0x409, ["French"] = 0x40C, ["US English (Teens)"] = 0x409 };
		readonly Dictionary<string, int> baseTopicModels = new Dictionary<string, int> { ["General English"] = 0x409, ["General French"] = 0x40C };
		readonly Dictionary<string, SpeakerState> speakers = new Dictionary<string, SpeakerState>();
		readonly Dictionary<int, bool> dictationByWindow = new Dictionary<int, bool>();
		readonly Dictionary<string, bool> dictationByWindowClass = new Dictionary<string, bool>();
		readonly Dictionary<(string, string, string), string> engineParams = new Dictionary<(string, string, string), string>();
		readonly Dictionary<string, string> recogParams = new Dictionary<string, string>();
		readonly IDgnSpeechEngine[] speechEngines = { new DgnSpeechEngine(), new DgnSpeechEngine() };
		string currentSpeaker, currentTopic;
		bool modified, running;
		DgnEngineUIConstants engineUI;
		IDgnSpeechEngine selectedEngine;

		public DgnEngineControl() { selectedEngine = speechEngines[0]; }

		// What the engine noted, LogMessage's and the wizards' lines.
		public List<string> Log { get; } = new List<string>();
		// The words of the last mimicked recognition.
		public string[] LastRecognition { get; private set; } = new string[0];
		// The notification sink that Register was given.
		public object Sink { get; private set; }

		static COMException Error(int hr, string message) => new COMException(message, hr);

		static int CheckIndex(int index, int count) {
			if (index < 1 || index > count) throw Error(E_INVALIDARG, "No item " + index + " of " + count);
			return index - 1;
		}

		// A list as the engine hands it out: the names separated and ended by nulls, in memory that the caller frees,
		// sized in characters (bytes for ANSI) without its last null.
		static IntPtr Join(IEnumerable<string> names, bool wide, out uint size) {
			string list = string.Join("\0", names);
			if (wide) { size = (uint)list.Length; return Marshal.StringToCoTaskMemUni(list); }
			IntPtr native = Marshal.StringToCoTaskMemAnsi(list);
			int nulls = list.Count(c => c == '\0');
			for (size = 0; Marshal.ReadByte(native, (int)size) != 0 || nulls-- > 0; size++) { }
			return native;
		}

		static int LanguageOf(Dictionary<string, int> models, string model) {
			if (string.IsNullOrEmpty(model) || !models.TryGetValue(model, out int language)) throw Error(E_INVALIDARG, "No base model " + model);
			return language;
		}

		SpeakerState Find(string speaker) {
			if (string.IsNullOrEmpty(speaker) || !speakers.TryGetValue(speaker, out SpeakerState state)) throw Error(E_INVALIDARG, "No speaker " + speaker);
			return state;
		}

		SpeakerState Current() {
			if (currentSpeaker == null) throw Error(E_FAIL, "No speaker is selected");
			return speakers[currentSpeaker];
		}

		void CheckTopic(SpeakerState speaker, string topic) {
			if (string.IsNullOrEmpty(topic) || !speaker.Topics.Contains(topic)) throw Error(E_INVALIDARG, "No topic " + topic);
		}

		void Select(string speaker, string topic) {
			if (speaker != currentSpeaker) modified = false;
			currentSpeaker = speaker;
			currentTopic = topic;
		}

		bool IsCurrent(SpeakerState speaker) => currentSpeaker != null && speakers[currentSpeaker] == speaker;

		void ChangeCurrent(SpeakerState speaker) {
			if (IsCurrent(speaker)) modified = true;
		}

		static int WindowOf(object hWndApp) => hWndApp == null || hWndApp is Missing ? 0 : Convert.ToInt32(hWndApp);

		static string ModuleFileName(int hWnd) {
			if (hWnd == 0) throw Error(E_INVALIDARG, "No window");
			return Environment.ProcessPath;
		}

		public void BaseSpeakerModelsGet(out IntPtr ppModels, out uint pdwSize) { ppModels = Join(baseSpeakerModels.Keys, false, out pdwSize); }

		void IDgnEngineControlObsoleteW.BaseSpeakerModelsGet(out IntPtr ppModels, out uint pdwSize) { ppModels = Join(baseSpeakerModels.Keys, true, out pdwSize); }

		void IDgnEngineControlObsolete2W.BaseSpeakerModelsGet(out IntPtr ppModels, out uint pdwSize) { ppModels = Join(baseSpeakerModels.Keys, true, out pdwSize); }

		public void BaseTopicModelsGet(out IntPtr ppModels, out uint pdwSize) { ppModels = Join(baseTopicModels.Keys, false, out pdwSize); }

		void IDgnEngineControlObsoleteW.BaseTopicModelsGet(out IntPtr ppModels, out uint pdwSize) { ppModels = Join(baseTopicModels.Keys, true, out pdwSize); }

		void IDgnEngineControlObsolete2W.BaseTopicModelsGet(out IntPtr ppModels, out uint pdwSize) { ppModels = Join(baseTopicModels.Keys, true, out pdwSize); }

		public void EngineVersionGet(ref short psMajorNum, ref short psMinorNum, ref short psBuildNum) {
			psMajorNum = engineVersion[0]; psMinorNum = engineVersion[1]; psBuildNum = engineVersion[2];
		}

		public void ToolsVersionGet(ref short psMajorNum, ref short psMinorNum, ref short psBuildNum) {
			psMajorNum = toolsVersion[0]; psMinorNum = toolsVersion[1]; psBuildNum = toolsVersion[2];
		}

		public void WindowModuleFileNameGet(ref _RemotableHandle hWnd, out string ppszFileName) { ppszFileName = ModuleFileName(hWnd.u.hInproc); }

		public void GlobalDictationGet(ref _RemotableHandle hWndApp, ref int pbEnabled) { pbEnabled = get_GlobalDictation(hWndApp.u.hInproc) ? 1 : 0; }

		public void GlobalDictationSet(ref _RemotableHandle hWndApp, int bEnabled) { set_GlobalDictation(hWndApp.u.hInproc, bEnabled != 0); }

		public void Register(uint dwFlags, ref Guid riid, object pNotifySinkUnk) {
			Sink = pNotifySinkUnk;
			running = true;
		}

		public void SpeakerCreate(string pszSpeakerName, string pszSpeakerBasedOn) {
			if (string.IsNullOrEmpty(pszSpeakerName) || speakers.ContainsKey(pszSpeakerName)) throw Error(E_INVALIDARG, "Bad or existing speaker name " + pszSpeakerName);
			LanguageOf(baseSpeakerModels, pszSpeakerBasedOn);
			speakers.Add(pszSpeakerName, new SpeakerState { BaseModel = pszSpeakerBasedOn });
		}

		public void SpeakerModifiedGet(ref int pbModified) { pbModified = modified ? 1 : 0; }

		public void SpeakerTopicSelect(string pszSpeaker, string pszTopic) {
			CheckTopic(Find(pszSpeaker), pszTopic);
			Select(pszSpeaker, pszTopic);
		}

		public void TopicCreate(string pszSpeaker, string pszTopic, string pszTopicBasedOn) {
			SpeakerState speaker = Find(pszSpeaker);
			if (string.IsNullOrEmpty(pszTopic) || speaker.Topics.Contains(pszTopic)) throw Error(E_INVALIDARG, "Bad or existing topic name " + pszTopic);
			LanguageOf(baseTopicModels, pszTopicBasedOn);
			speaker.Topics.Add(pszTopic);
			ChangeCurrent(speaker);
		}

		public void TopicDelete(string pszReserved, string pszTopic) {
			SpeakerState speaker = string.IsNullOrEmpty(pszReserved) ? Current() : Find(pszReserved);
			CheckTopic(speaker, pszTopic);
			if (IsCurrent(speaker) && pszTopic == currentTopic) throw Error(E_FAIL, "The topic " + pszTopic + " is in use");
			speaker.Topics.Remove(pszTopic);
			ChangeCurrent(speaker);
		}

		public void TopicGet(out string ppTopic) {
			Current();
			ppTopic = currentTopic;
		}

		public void TopicSet(string pszTopic) {
			CheckTopic(Current(), pszTopic);
			currentTopic = pszTopic;
		}

		public void TopicsGet(string pszSpeaker, out IntPtr ppTopics, out uint pdwSize) { ppTopics = Join(Find(pszSpeaker).Topics, false, out pdwSize); }

		void IDgnEngineControlObsoleteW.TopicsGet(string pszSpeaker, out IntPtr ppTopics, out uint pdwSize) { ppTopics = Join(Find(pszSpeaker).Topics, true, out pdwSize); }

		void IDgnEngineControlObsolete2W.TopicsGet(string pszSpeaker, out IntPtr ppTopics, out uint pdwSize) { ppTopics = Join(Find(pszSpeaker).Topics, true, out pdwSize); }

		public void UnRegister(int bLockServer) {
			Sink = null;
			if (bLockServer == 0) running = false;
		}

		public void EngineUIGet(ref DgnEngineUIConstants pEngineUI) { pEngineUI = engineUI; }

		public void EngineUISet(DgnEngineUIConstants EngineUI) { engineUI = EngineUI; }

		public void RecognitionMimic(uint dwNumWords, string pWords, uint dwSize, uint dwParam) {
			Current();
			string[] words = string.IsNullOrEmpty(pWords) ? new string[0] : pWords.TrimEnd('\0').Split('\0');
			if (words.Length != dwNumWords) throw Error(E_INVALIDARG, dwNumWords + " words expected, " + words.Length + " given");
			LastRecognition = words;
		}

		public void ISRCentralGet(ref object ppUnk) { ppUnk = this; }

		public void SpeakerTrainedGet(uint dwReserved, ref int pbTrained) { pbTrained = Current().Trained ? 1 : 0; }

		public void EngineRunningGet(ref int pbRunning) { pbRunning = running ? 1 : 0; }

		public void LanguagesGet(IntPtr ppLangs, out uint pdwSize) {
			int[] languages = baseSpeakerModels.Values.Distinct().ToArray();
			IntPtr array = Marshal.AllocCoTaskMem(languages.Length * sizeof(int));
			Marshal.Copy(languages, 0, array, languages.Length);
			Marshal.WriteIntPtr(ppLangs, array);
			pdwSize = (uint)languages.Length;
		}

		public void SpeakerLanguageGet(string pszSpeaker, ref DgnLanguageConstants pLang) { pLang = (DgnLanguageConstants)baseSpeakerModels[Find(pszSpeaker).BaseModel]; }

		public void BaseSpeakerModelLanguageGet(string pszBaseSpeakerModel, ref DgnLanguageConstants pLang) { pLang = (DgnLanguageConstants)LanguageOf(baseSpeakerModels, pszBaseSpeakerModel); }

		public void BaseTopicModelLanguageGet(string pszBaseTopicModel, ref DgnLanguageConstants pLang) { pLang = (DgnLanguageConstants)LanguageOf(baseTopicModels, pszBaseTopicModel); }

		public void AudioSetupCompleteGet(ref int pbComplete) { pbComplete = AudioSetupComplete ? 1 : 0; }

		public void SpeakerCalibratedGet(ref int pbCalibrated) { pbCalibrated = SpeakerCalibrated ? 1 : 0; }

		public void Register(object Flags) { running = true; }

		public void UnRegister(bool LockServer) { UnRegister(LockServer ? 1 : 0); }

		public DgnStrings Speakers => new StringList(speakers.Keys);

		public string Speaker {
			get => currentSpeaker;
			set => Select(value, Find(value).Topics.FirstOrDefault());
		}

		public void SpeakerCreate(string SpeakerName, object SpeakerBasedOn) {
			SpeakerCreate(SpeakerName, SpeakerBasedOn == null || SpeakerBasedOn is Missing ? baseSpeakerModels.Keys.First() : (string)SpeakerBasedOn);
		}

		public void SpeakerDelete(string SpeakerName) {
			Find(SpeakerName);
			if (SpeakerName == currentSpeaker) throw Error(E_FAIL, "The speaker " + SpeakerName + " is in use");
			speakers.Remove(SpeakerName);
		}

		public void SpeakerSave() {
			Current();
			modified = false;
		}

		public DgnStrings this[string Speaker] => new StringList(Find(Speaker).Topics);

		public string Topic {
			get { TopicGet(out string topic); return topic; }
			set => TopicSet(value);
		}

		public DgnStrings BaseSpeakerModels => new StringList(baseSpeakerModels.Keys);

		public DgnStrings BaseTopicModels => new StringList(baseTopicModels.Keys);

		public IDgnSpeechEngines SpeechEngines => new SpeechEngineList(speechEngines);

		/// <summary>
		/// Only a log line is written here, where Dragon runs its vocabulary builder.
		/// </summary>
		public void VocabularyBuilder(string CommandLine) { Log.Add("VocabularyBuilder ran: " + CommandLine); }

		/// <summary>
		/// No wizard window opens in this stub: the current speaker is just marked as audio-set-up
		/// and calibrated, where Dragon runs its interactive audio setup wizard.
		/// </summary>
		public void AudioSetupWizard(string CommandLine) {
			SpeakerState speaker = Current();
			speaker.AudioSetupComplete = speaker.Calibrated = true;
			ChangeCurrent(speaker);
		}

		public void GeneralTraining(string CommandLine) {
			SpeakerState speaker = Current();
			speaker.Trained = true;
			speaker.TrainingTime += TrainingSessionMinutes;
			ChangeCurrent(speaker);
		}

		public bool AudioSetupComplete => Current().AudioSetupComplete;

		public bool SpeakerCalibrated => Current().Calibrated;

		public int SpeakerTrainingTime => Current().TrainingTime;

		public void GetToolsVersion(ref short MajorNum, ref short MinorNum, ref short BuildNum) { ToolsVersionGet(ref MajorNum, ref MinorNum, ref BuildNum); }

		public void GetEngineVersion(ref short MajorNum, ref short MinorNum, ref short BuildNum) { EngineVersionGet(ref MajorNum, ref MinorNum, ref BuildNum); }

		public IDgnSpeechEngine SpeechEngine => selectedEngine;

		public bool get_GlobalDictation(object hWndApp) => dictationByWindow.TryGetValue(WindowOf(hWndApp), out bool enabled) && enabled;

		public void set_GlobalDictation(object hWndApp, bool Enable) { dictationByWindow[WindowOf(hWndApp)] = Enable; }

		public void NewCommandWizard(int hWndParent) { Log.Add("NewCommandWizard ran"); }

		public void EditCommandWizard(int hWndParent) { Log.Add("EditCommandWizard ran"); }

		public bool SpeakerModified => modified;

		public void EngineSelect(IDgnSpeechEngine Engine) {
			if (!speechEngines.Contains(Engine)) throw Error(E_INVALIDARG, "Not one of this engine control's speech engines");
			selectedEngine = Engine;
		}

		public string GetWindowModuleFileName(int hWnd) => ModuleFileName(hWnd);

		public void set_GlobalDictationWindowClassSet(string WindowClass, bool Enable) {
			if (string.IsNullOrEmpty(WindowClass)) throw Error(E_INVALIDARG, "No window class");
			dictationByWindowClass[WindowClass] = Enable;
		}

		public void LogMessage(string MessageString) { Log.Add(MessageString); }

		public object ISRCentral => this;

		public string get_EngineParam(string RegName, string UserOrAppName, string ValueName) => engineParams.TryGetValue((RegName, UserOrAppName, ValueName), out string value) ? value : "";

		public void set_EngineParam(string RegName, string UserOrAppName, string ValueName, string Value) { engineParams[(RegName, UserOrAppName, ValueName)] = Value; }

		public string get_RecogParam(string Name) => recogParams.TryGetValue(Name, out string value) ? value : "";

		public void set_RecogParam(string Name, string Value) { recogParams[Name] = Value; }
	}
}
