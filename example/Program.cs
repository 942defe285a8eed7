/*
 * Takes a speaker, topic and words from the command line, creates and selects that speaker and
 * topic, then feeds the words in as a mimicked recognition. One engine object is used through
 * three interfaces, and the program prints the speakers, topics, current topic, language, last
 * recognition and versions. It ends by unregistering the object it registered.
 */
using System;
using DNSTools;

// With fewer than two arguments, the program prints usage and exits with code 1.
if (args.Length < 2) {
	Console.WriteLine("usage: dotnet run --project example -- SPEAKER TOPIC [WORDS...]");
	return 1;
}
string speaker = args[0], topic = args[1];
string[] words = args[2..];

// The stand-in for Dragon's engine control object; from here on it is reached through the library's interfaces.
var engine = new DgnEngineControl();
IDgnEngineControlA control = engine;
IDgnEngineControlObsolete2W wide = engine;
IDgnEngineControlAuto auto = engine;

auto.Register();
// Item counts from 1, as the loops below do, so this picks the first base model.
control.SpeakerCreate(speaker, auto.BaseSpeakerModels.Item(1));
control.TopicCreate(speaker, topic, auto.BaseTopicModels.Item(1));
control.SpeakerTopicSelect(speaker, topic);
// The words go into one NUL-separated buffer, and the next call gets the word count and the
// character length: "a" and "bc" give "a\0bc", count 2, length 4.
string wordList = string.Join("\0", words);
control.RecognitionMimic((uint)words.Length, wordList, (uint)wordList.Length, 0);

DgnStrings speakers = auto.Speakers, topics = auto[speaker];
for (int i = 1; i <= speakers.Count; i++) Console.WriteLine("speaker: " + speakers.Item(i));
for (int i = 1; i <= topics.Count; i++) Console.WriteLine("topic of " + speaker + ": " + topics.Item(i));
control.TopicGet(out string topicA);
wide.TopicGet(out string topicW);
Console.WriteLine("current speaker: " + auto.Speaker + ", topic: " + topicA + " (A), " + topicW + " (W)");
DgnLanguageConstants language = 0;
// Language is passed by ref, so it prints as 0 if the call leaves it unset.
control.SpeakerLanguageGet(speaker, ref language);
Console.WriteLine("language of " + speaker + ": " + (int)language);
// The stand-in keeps the last mimicked recognition, which Dragon would hand to the registered sink.
Console.WriteLine("recognized: " + string.Join(" ", engine.LastRecognition));
short major = 0, minor = 0, build = 0;
control.EngineVersionGet(ref major, ref minor, ref build);
Console.WriteLine("engine version: " + major + "." + minor + "." + build);
// These variables are reused, so the engine version values are overwritten here.
auto.GetToolsVersion(ref major, ref minor, ref build);
Console.WriteLine("tools version: " + major + "." + minor + "." + build);
auto.UnRegister(false);
return 0;
