// Stand-in for System.Speech.Synthesis: Mono has no System.Speech, and the operating system's
// speech engine and sound card are not rebuilt here. It holds only the members Tris calls. It
// "speaks" by writing each non-empty phrase to standard output, a line each behind "[voce] ", so
// a run shows what a blind player would hear. It offers one installed voice, of culture it-IT, or
// of the culture named by the environment variable SPEECH_VOICE_CULTURE when that is set.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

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
        /// Each phrase is written at once, so nothing is ever left queued.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            if (!String.IsNullOrEmpty(textToSpeak))
            {
                Console.WriteLine(OutputPrefix + textToSpeak);
            }
        }

        public void SpeakAsync(string textToSpeak)
        {
            Speak(textToSpeak);
        }

        public void SpeakAsyncCancelAll()
        {
        }
    }
}
