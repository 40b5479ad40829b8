/*
 * Tests the CW keyer, the voice keyer and the speech output. The setup forms are filled through
 * their controls and saved with Done. The static settings are then overwritten and read back with
 * the Load methods, so only values that went through the file can pass. Sending is checked through
 * a label's text, a Python Winkey script on a pseudo-terminal, and generated silent WAV files. The
 * tests share static state on CW, Winkey and PhoneWaves, and each test sets what it uses. WaitFor
 * pumps the message loop, so timers and playback events can fire on this thread while it polls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    // The serial tests open pseudo-terminals, which Mono can do only with stubs/SerialShim loaded:
    // build it and export LD_PRELOAD before dotnet test (see RequireSerialShim).
    public class CWPhoneTests
    {
        /// <summary>
        /// Walks up from the output folder to the first folder that holds stubs. If there is none,
        /// GetDirectoryName ends at null, and Path.Combine then throws.
        /// </summary>
        internal static string Root()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d);
            return d;
        }

        /// <summary>
        /// Points the settings path at a new empty folder, so the forms' Done saves land where the
        /// test reads them back.
        /// </summary>
        static string TempSettings()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            MainWorker.userPathSettings = dir;
            return dir;
        }

        internal static void RequireSerialShim()
        {
            // /proc/self/maps lists the files mapped into this process, so the shim appears there
            // only if LD_PRELOAD loaded it.
            if (!File.ReadAllText("/proc/self/maps").Contains("serialshim"))
                throw new InvalidOperationException("Mono cannot open a pty as a serial port without the shim. Run the tests with it: "
                    + "sh stubs/SerialShim/build.sh /tmp/serialshim.so && export LD_PRELOAD=/tmp/serialshim.so");
        }

        internal static Process Start(string file, string args)
        {
            // Both output streams are redirected so the test can read what the script prints.
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        static void WaitFor(Func<bool> done, string what)
        {
            Stopwatch s = Stopwatch.StartNew();
            while (!done())
            {
                // The limit is 30 s in all. Between checks, DoEvents runs pending UI messages and
                // the 5 ms sleep keeps the loop from spinning.
                Assert.True(s.ElapsedMilliseconds < 30000, "timed out waiting for " + what);
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        [Fact]
        public void CWSetupSavesWhatLoadReadsBack()
        {
            string dir = TempSettings();
            // Every value differs from the resets below, so the final assertion shows each one was
            // saved and loaded.
            CW.KeyingOption = 2; CW.timerOption = 3; CW.WordsPerMinute = 27; CW.RepeatDelay = 1.5;
            CW.F1String = "CQ TEST $ TEST"; CW.LinearKeydownEnabled = true; CW.LinearLead = 33;
            Winkey.WK_Weight = 55;
            // The form is shown before its controls are changed, and Done then saves what they
            // hold.
            frmCW f = new frmCW();
            f.Show();
            ((TextBox)f.Controls.Find("txtF3", true)[0]).Text = "TU $ * %";
            ((RadioButton)f.Controls.Find("rbKeying3", true)[0]).Checked = true;
            ((Button)f.Controls.Find("btnDone", true)[0]).PerformClick();

            // The values are overwritten with different ones, so the assertion can pass only if
            // the Load calls restore them from the files.
            CW.KeyingOption = 0; CW.timerOption = 1; CW.WordsPerMinute = 18; CW.RepeatDelay = 0;
            CW.F1String = CW.F3String = ""; CW.LinearKeydownEnabled = false; CW.LinearLead = 0; Winkey.WK_Weight = 0;
            CW.LoadCWSettings(dir + "\\CWSettings.xml");
            Winkey.LoadWinkeySettings(dir + "\\WinkeySettings.xml");
            // KeyingOption is 3 and not the 2 set above, because the rbKeying3 radio button
            // overrode it; the other values are the ones set before the form was opened.
            Assert.Equal(new object[] { (byte)3, (byte)3, 27.0, 1.5, "CQ TEST $ TEST", "TU $ * %", true, 33, (byte)55 },
                new object[] { CW.KeyingOption, CW.timerOption, CW.WordsPerMinute, CW.RepeatDelay, CW.F1String, CW.F3String, CW.LinearKeydownEnabled, CW.LinearLead, Winkey.WK_Weight });
        }

        [Fact]
        public void BackspaceTakesBackTheLastQueuedCharacterAndSendingGoesOn()
        {
            // At timerOption 3 and 60 wpm the first character is still being sent when the label
            // first changes.
            CW.KeyingOption = 0; CW.timerOption = 3; CW.WordsPerMinute = 60; CW.keyboardSending = false;
            Label shown = new Label();
            StringBuilder texts = new StringBuilder();
            // Typed while the first character is being sent, as the keyboard window's keys are.
            shown.TextChanged += (s, e) => { if (texts.Length == 0) CW.SendBuffer("\b", shown); texts.Append(shown.Text).Append('|'); };
            CW.SendBuffer("ABC", shown);
            Assert.Equal("ABC|B||", texts.ToString());
        }

        [Fact]
        public void PhoneSetupPlaysTheMessageAndSavesWhatLoadReadsBack()
        {
            string dir = TempSettings();
            string wav = Path.Combine(dir, "cq.wav");
            // At 8000 Hz, 16 bits and mono, a second of audio is 16000 bytes, so these 1600 bytes
            // play for 0.1 s.
            using (WaveFileWriter w = new WaveFileWriter(wav, new WaveFormat(8000, 16, 1)))
                w.Write(new byte[1600], 0, 1600);
            PhoneWaves.KeyWhilePlaying = 0; PhoneWaves.RepeatDelay = 2.5; PhoneWaves.F1String = "";
            frmPhone f = new frmPhone();
            f.Show();
            ((TextBox)f.Controls.Find("txtF1", true)[0]).Text = wav;
            ((TextBox)f.Controls.Find("txtF12", true)[0]).Text = "RI:TX;";
            Label status = (Label)f.Controls.Find("lblStatus", true)[0];
            ((Button)f.Controls.Find("btnPlay", true)[0]).PerformClick();
            // The status reads Playing as soon as Play is clicked; it returns to Player Status
            // when the playback stops.
            Assert.StartsWith("Playing", status.Text);
            WaitFor(() => status.Text == "Player Status", "the end of the test play");
            ((Button)f.Controls.Find("btnDone", true)[0]).PerformClick();

            PhoneWaves.F1String = PhoneWaves.F12String = ""; PhoneWaves.RepeatDelay = 0;
            PhoneWaves.LoadPhoneSettings(dir + "\\PHSettings.xml");
            // RepeatDelay was never touched on the form, so 2.5 coming back shows the whole
            // settings file was written.
            Assert.Equal(new object[] { wav, "RI:TX;", 2.5 }, new object[] { PhoneWaves.F1String, PhoneWaves.F12String, PhoneWaves.RepeatDelay });
        }

        [Fact]
        public void WinkeyOpensAndKeysTheText()
        {
            RequireSerialShim();
            // The script prints the pseudo-terminal's path as its first line; everything it prints
            // after that is what it keys.
            Process winkey = Start("python3", Path.Combine(Root(), "stubs", "Winkey", "winkey.py"));
            StringBuilder keyed = new StringBuilder();
            try
            {
                CW.comPortName = winkey.StandardOutput.ReadLine();
                // A background thread copies every later character into keyed under a lock,
                // because WaitFor reads keyed on the test thread.
                new System.Threading.Thread(() => { int c; while ((c = winkey.StandardOutput.Read()) >= 0) lock (keyed) keyed.Append((char)c); }) { IsBackground = true }.Start();
                CW.KeyingOption = 3; CW.WordsPerMinute = 40; Winkey.WK_X1mode = 0;
                Assert.Equal("WK Success!", Winkey.OpenWinkey());
                // The keyer's version is read while the port opens; the script reports 23.
                Assert.Equal(23, Winkey.WKVersion);
                // The defaults are sent for the version just read, so a version 23 keyer keeps its X1 mode.
                Assert.Equal(0, Winkey.WK_X1mode);
                // With this call field and an empty RST field, the text "$ *!" is expected to key
                // as K5ABC 5NN.
                CW.CallField = "K5ABC"; CW.RSTSentField = "";
                CW.SendBuffer("$ *!", new Label());
                WaitFor(() => { lock (keyed) return keyed.ToString() == "K5ABC 5NN"; }, "the keyer to key K5ABC 5NN");
            }
            finally
            {
                // Closing the port before killing the script frees the pseudo-terminal even when
                // an assertion fails.
                Winkey.CloseWinkey();
                winkey.Kill();
            }
        }

        [Fact]
        public void VoiceKeyerPlaysF1ToTheEndAndRepeatsIt()
        {
            string wav = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wav");
            using (WaveFileWriter w = new WaveFileWriter(wav, new WaveFormat(8000, 16, 1)))
                w.Write(new byte[4800], 0, 4800); // 0.3 s
            PhoneWaves.F1String = wav; PhoneWaves.RepeatDelay = 0.2; PhoneWaves.KeyWhilePlaying = 0;
            Label status = new Label();
            // F1 starts the message and turns on repeat; the status label becomes visible while it
            // plays.
            PhoneWaves.ProcessPHFKeys("F1", new Form(), status);
            Assert.True(PhoneWaves.PlayingAudioNow && PhoneWaves.RepeatOn && status.Visible);
            // The 0.3 s file must end first and hide the status; after the 0.2 s repeat delay it
            // plays again.
            WaitFor(() => !PhoneWaves.PlayingAudioNow && !status.Visible, "the end of the message");
            WaitFor(() => PhoneWaves.PlayingAudioNow, "the repeat");
            // Stopping during the repeat has to clear both the playing flag and the repeat.
            PhoneWaves.NAudioStop();
            Assert.False(PhoneWaves.PlayingAudioNow || PhoneWaves.RepeatOn);
        }

        [Fact]
        public void SpeakTextSpeaks()
        {
            // Passes if speech returns without throwing; nothing about the sound is checked.
            new SpeakText().Speak("five nine nine", true);
        }
    }
}
