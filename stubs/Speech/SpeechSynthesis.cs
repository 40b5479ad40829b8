// Stand-in for System.Speech.Synthesis, which Mono does not have. Only the members SpeakText.cs
// calls are here; the text is spoken by espeak-ng (Debian's package of that name).
using System.Diagnostics;
using System.Text;

namespace System.Speech.Synthesis
{
    public enum VoiceGender { NotSet, Male, Female, Neutral }

    public enum VoiceAge { NotSet, Child = 10, Teen = 15, Adult = 30, Senior = 65 }

    public class PromptBuilder
    {
        readonly StringBuilder text = new StringBuilder();

        public void ClearContent() { text.Length = 0; }

        public void AppendText(string textToSpeak) { text.Append(textToSpeak).Append(' '); }

        public override string ToString() { return text.ToString().Trim(); }
    }

    public class SpeechSynthesizer
    {
        string voice = "en";

        /// <summary>espeak-ng's words per minute for Rate 0; each step of Rate (-10..10) adds 10%.</summary>
        public int Rate { get; set; }

        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age)
        {
            voice = gender == VoiceGender.Female ? "en+f3" : "en";
        }

        /// <summary>Speaks the prompt and returns when espeak-ng has finished.</summary>
        public void Speak(PromptBuilder prompt)
        {
            int wordsPerMinute = (int)(175 * (1 + Rate / 10.0));
            ProcessStartInfo psi = new ProcessStartInfo("espeak-ng", "-v " + voice + " -s " + wordsPerMinute + " --stdin")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                CreateNoWindow = true
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(prompt.ToString());
                p.StandardInput.Close();
                p.WaitForExit();
            }
        }
    }
}
