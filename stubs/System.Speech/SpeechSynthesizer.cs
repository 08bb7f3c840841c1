// Stand-in for System.Speech.Synthesis: Mono has no System.Speech, and the operating system's
// speech engine and sound card are not rebuilt here. It holds only the members Tris calls. It
// "speaks" by writing each non-empty phrase to standard output, a line each behind "[voce] ", so
// a run shows what a blind player would hear; its own thread does that in the order the phrases
// are queued, as an engine speaks in the background. It offers one installed voice, of culture
// it-IT, or of the culture named by the environment variable SPEECH_VOICE_CULTURE when that is
// set.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal VoiceInfo(string name, CultureInfo culture)
        {
            Name = name;
            Culture = culture;
        }

        public string Name { get; private set; }

        public CultureInfo Culture { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    public class SpeechSynthesizer
    {
        private const string OutputPrefix = "[voce] ";

        /// <summary>
        /// Phrases waiting for the speaking thread, and how many were queued and how many are done
        /// (spoken or cancelled) so far, as tickets for Speak.
        /// </summary>
        private readonly Queue<string> phrases = new Queue<string>();
        private int queued = 0;
        private int done = 0;
        private Thread speaker;

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            CultureInfo culture = new CultureInfo(Environment.GetEnvironmentVariable("SPEECH_VOICE_CULTURE") ?? "it-IT");
            List<InstalledVoice> voices = new List<InstalledVoice>();
            voices.Add(new InstalledVoice(new VoiceInfo("Voce di prova " + culture.Name, culture)));
            return voices.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            foreach (InstalledVoice voice in GetInstalledVoices())
            {
                if (voice.VoiceInfo.Name == name)
                {
                    return;
                }
            }
            throw new ArgumentException("Voce non installata: " + name, "name");
        }

        public void SetOutputToDefaultAudioDevice()
        {
        }

        /// <summary>
        /// Queues the phrase behind those already queued and returns at once.
        /// </summary>
        public void SpeakAsync(string textToSpeak)
        {
            lock (phrases)
            {
                phrases.Enqueue(textToSpeak);
                queued++;
                if (speaker == null)
                {
                    speaker = new Thread(SpeakQueued);
                    speaker.IsBackground = true;
                    speaker.Start();
                }
                Monitor.PulseAll(phrases);
            }
        }

        /// <summary>
        /// Queues the phrase and returns once it and all those before it are done.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            lock (phrases)
            {
                SpeakAsync(textToSpeak);
                int ticket = queued;
                while (done < ticket)
                {
                    Monitor.Wait(phrases);
                }
            }
        }

        public void SpeakAsyncCancelAll()
        {
            lock (phrases)
            {
                done += phrases.Count;
                phrases.Clear();
                Monitor.PulseAll(phrases);
            }
        }

        private void SpeakQueued()
        {
            while (true)
            {
                string text;
                lock (phrases)
                {
                    while (phrases.Count == 0)
                    {
                        Monitor.Wait(phrases);
                    }
                    text = phrases.Dequeue();
                }
                if (text.Length > 0)
                {
                    Console.WriteLine(OutputPrefix + text);
                }
                lock (phrases)
                {
                    done++;
                    Monitor.PulseAll(phrases);
                }
            }
        }
    }
}
