/*
 * Speaks text with a new speech synthesizer for each call, preferring an adult female voice at
 * normal rate, either on the caller's thread or on a new thread.
 */
using System.Speech.Synthesis;
using System.Threading;

namespace ZalleDor
{
    class SpeakText
    {
        public void Speak(string t, bool synchronously)
        {
            if (synchronously)
                SpeakSynchronously(t);
            else
                SpeakASynchronously(t);
        }

        public void SpeakSynchronously(string t)
        {
            PromptBuilder pb = new PromptBuilder();
            SpeechSynthesizer ss = new SpeechSynthesizer();
            // Any exception from voice selection or speaking is swallowed, so nothing is spoken
            // and no error reaches the caller.
            try
            {
                ss.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult);
                ss.Rate = 0;
                pb.ClearContent();
                pb.AppendText(t);
                ss.Speak(pb);
            }
            catch { }
        }

        public void SpeakASynchronously(string t)
        {
            // Each call starts its own thread, so overlapping calls can speak at the same time.
            Thread th = new Thread(() => SpeakSynchronously(t));
            th.Start();
        }
    }
}
