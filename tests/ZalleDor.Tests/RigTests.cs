/*
 * Drives the rig window frmRigInterface and RigInterface, and checks both what the window shows
 * and what the radio reports. Outside the Flex API case, the radio is a python3 script run on a
 * pty. Rig resets the RigInterface statics and starts the script, reading the port path from its
 * first output line and checking that a SerialPort can open it. It then picks rig and port in the
 * window and clicks to start polling. Shows waits for the window's labels; RadioState waits for
 * the script's printed state after a set command. Wait also serves the network tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    // Rig control through frmRigInterface and RigInterface against the stand-in radio on a pty
    // (stubs/Radio/radio.py), which needs the LD_PRELOAD shim of stubs/SerialShim.
    public class RigTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, so the
        /// call throws a NullReferenceException.
        /// </summary>
        internal static T Get<T>(object o, string field) =>
            (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Polls done about every 20 ms while pumping window messages, for at most ms (30 s by
        /// default); done is checked once more, so a condition met right at the limit still counts.
        /// </summary>
        internal static bool Wait(Func<bool> done, int ms = 30000)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
            return done();
        }

        static string Root()
        {
            // Walks up from the build folder to the first folder holding stubs; if no ancestor has
            // one, d becomes null and Path.Combine throws.
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d);
            return d;
        }

        /// <summary>The stand-in radio, and the rig form polling it with the given rig name.</summary>
        sealed class Rig : IDisposable
        {
            public Process Radio;
            public frmRigInterface Form;
            public RigInterface RFI = new RigInterface();
            /// <summary>
            /// Last line read from the radio's output, kept between RadioState calls, so a state
            /// already reported is matched at once.
            /// </summary>
            string last = "";

            public Rig(string rigName, string radioArgs = "")
            {
                // A fresh temporary folder per rig, so settings the window saves never meet
                // another test's.
                string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(dir);
                MainWorker.userPathSettings = dir;
                // Static options are reset here because tests change them, such as the offset
                // switch the last test turns on.
                RigInterface.pollingRate = 500;
                RigInterface.powerOption = "RTS";
                RigInterface.ModeFromFrequency = RigInterface.DoubleCheckData = RigInterface.AddOffsetToFreqChange = false;
                RigInterface.DontSendModeCommandForFrequencyChange = RigInterface.DontSendCWCommandIfAlreadyOnMode = false;
                RigInterface.ShowUSBorLSB = RigInterface.ChangeRigWhenChangingBandFromSoftware = false;
                RigInterface.RigName = "None";
                RigInterface.ImmediatelySendCommand = true;
                RigInterface.ReturnMode = RigInterface.ReturnFrequency = true;

                string port = "";
                // The Flex API rig needs no serial radio, so port stays empty and the port list is
                // left alone.
                if (rigName != "Flex API")
                {
                    var psi = new ProcessStartInfo("python3", "\"" + Path.Combine(Root(), "stubs", "Radio", "radio.py") + "\" --link /dev/ttyUSB " + radioArgs)
                    { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
                    Radio = Process.Start(psi);
                    // The script prints its pty path first; a null line means it exited before
                    // linking.
                    port = Radio.StandardOutput.ReadLine();
                    Assert.True(port != null, "The stand-in radio did not start (it needs python3 and the right to link /dev/ttyUSB<n>).");
                    // Opens and releases the port once, so a pty that SerialPort cannot open fails
                    // here with instructions rather than later in polling.
                    try { using (var p = new SerialPort(port)) p.Open(); }
                    catch (IOException e)
                    {
                        throw new Exception("Mono's SerialPort cannot open the stand-in radio's pty (" + e.Message + "). Build the shim and preload it: " +
                            "sh stubs/SerialShim/build.sh /tmp/serialshim.so && export LD_PRELOAD=/tmp/serialshim.so", e);
                    }
                }

                Form = new frmRigInterface(RFI);
                Form.Show();
                Get<ListBox>(Form, "lstRigName").SelectedItem = rigName;
                if (port != "")
                {
                    var ports = Get<ListBox>(Form, "listBoxComPortList");
                    // The window's port list must already contain the pty path before it can be
                    // selected.
                    Assert.Contains(port, ports.Items.Cast<object>());
                    ports.SelectedItem = port;
                }
                // button1 starts polling; PollingRig must be true as soon as the click returns.
                Get<Button>(Form, "button1").PerformClick();
                Assert.True(RigInterface.PollingRig);
            }

            /// <summary>
            /// Labels show megahertz to five decimals, so 14025000 Hz reads "14.02500".
            /// </summary>
            public bool Shows(string freq, string mode) =>
                Wait(() => Get<Label>(Form, "lblFrequency").Text == freq && Get<Label>(Form, "lblMode").Text == mode);

            /// <summary>Waits for the radio to report "VFO-A VFO-B mode" after a set command.</summary>
            public bool RadioState(string state)
            {
                // Only one read is pending at a time; each completed line replaces last, and a
                // fresh read starts.
                var line = Radio.StandardOutput.ReadLineAsync();
                var sw = Stopwatch.StartNew();
                while (last != state && sw.ElapsedMilliseconds < 30000)
                {
                    Application.DoEvents();
                    // Waiting only 20 ms per try keeps window messages flowing; a null line at end
                    // of output is stored as empty.
                    if (line.Wait(20)) { last = line.Result ?? ""; line = Radio.StandardOutput.ReadLineAsync(); }
                }
                return last == state;
            }

            public void Dispose()
            {
                // The port is closed before the window; closing the script's input lets it exit,
                // and it is killed after 3 s.
                RFI.ClosePort();
                Form.Close();
                if (Radio == null) return;
                Radio.StandardInput.Close();
                if (!Radio.WaitForExit(3000)) Radio.Kill();
            }
        }

        [Fact]
        public void KenwoodPollingReadsFrequencyAndMode()
        {
            using (var r = new Rig("Kenwood", "--freq 14025000 --mode CW"))
                Assert.True(r.Shows("14.02500", "CW"));
        }

        [Fact]
        public void IcomPollingReadsFrequencyAndMode()
        {
            // The radio's LSB shows in the window as SSB.
            using (var r = new Rig("Icom", "--freq 3795000 --mode LSB"))
                Assert.True(r.Shows("3.79500", "SSB"));
        }

        [Fact]
        public void FrequencyFormSetsTheRadioFromKilohertz()
        {
            using (var r = new Rig("Kenwood", "--freq 14025000 --mode CW"))
            {
                Assert.True(r.Shows("14.02500", "CW"));
                // With this set, the frequency window closes itself after Go, which the checks on
                // IsDisposed and DisplayingFrequencyForm below rely on.
                Variables.CloseFreqFrmOnAction = true;
                var f = new frmFrequencyChange(new TextBox());
                f.Show();
                Assert.True(MainWorker.DisplayingFrequencyForm);
                // Entered in kilohertz: 7200 kHz becomes 7200000 Hz on VFO-A, while VFO-B keeps
                // 14025000.
                Get<TextBox>(f, "txtFrequency").Text = "7200";
                Get<Button>(f, "btnGo").PerformClick();
                // 7.200 MHz is below 7.3001, so the mode sent with the change is LSB.
                Assert.True(r.RadioState("7200000 14025000 LSB"));
                Assert.True(f.IsDisposed);
                Assert.False(MainWorker.DisplayingFrequencyForm);
                Assert.True(r.Shows("7.20000", "SSB"));
            }
        }

        [Fact]
        public void FlexApiReadsAndSetsTheSlice()
        {
            using (var r = new Rig("Flex API"))
            {
                // The Flex API finds its radio asynchronously, so the list is polled until one
                // appears.
                Assert.True(Wait(() => Flex.radioList != null && Flex.radioList.Count > 0));
                var slice = Flex.radioList[0].ActiveSlice;
                slice.Freq = 21.025;
                slice.DemodMode = "CW";
                Assert.True(r.Shows("21.02500", "CW"));
                // The frequency is given in megahertz; the slice must take 14.250 and USB.
                RigInterface.ChangeFrequency(14.250);
                Assert.Equal(14.250, slice.Freq);
                Assert.Equal("USB", slice.DemodMode);
            }
        }

        [Fact]
        public void Kenwood2OnVfoBChangesVfoB()
        {
            using (var r = new Rig("Kenwood2", "--freq 14025000 --mode CW --vfo B"))
            {
                Assert.True(r.Shows("14.02500", "CW"));
                RigInterface.ChangeFrequency(7.030);
                // On VFO-B the change leaves VFO-A at 14025000 and sets VFO-B to 7030000 Hz.
                Assert.True(r.RadioState("14025000 7030000 CW"));
            }
        }

        [Fact]
        public void IcomCwChangeAddsTheOffset()
        {
            using (var r = new Rig("Icom", "--freq 3795000 --mode LSB"))
            {
                Assert.True(r.Shows("3.79500", "SSB"));
                RigInterface.AddOffsetToFreqChange = true;
                // The offset is in hertz: 14.030 MHz is 14030000 Hz, plus 700 gives 14030700 on
                // VFO-A, sent with CW.
                RigInterface.OffsetAmount = 700;
                RigInterface.ChangeFrequency(14.030);
                Assert.True(r.RadioState("14030700 3795000 CW"));
            }
        }
    }
}
