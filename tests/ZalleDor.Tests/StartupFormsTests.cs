using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    // The logo and the registration dialog the main window shows while it starts.
    public class StartupFormsTests
    {
        // Shows form modally and runs one step per timer tick until the steps are used up.
        static DialogResult Drive(Form form, params Func<bool>[] steps)
        {
            int step = 0;
            Timer t = new Timer { Interval = 300 };
            t.Tick += (s, e) => { if (step < steps.Length && steps[step]()) step++; };
            t.Start();
            DialogResult r = form.ShowDialog();
            t.Dispose();
            return r;
        }

        static Func<bool> Click(Form form, string button)
        {
            // BeginInvoke lets the tick end before a handler opens a message box of its own. A button
            // on a tab page that is not shown yet ignores a click, so the step waits for it.
            Button b = (Button)form.Controls.Find(button, true)[0];
            return () => { if (!form.Visible || !b.CanSelect) return false; form.BeginInvoke((Action)(() => b.PerformClick())); return true; };
        }

        [Fact]
        public void SplashRefusesAPasswordAndLetsStartUpGoOnUnregistered()
        {
            Variables.userPasswordStatus = "2112";
            Variables.RegistrationCall = "Unregistered";
            bool refused = false;
            using (frmSplash splash = new frmSplash())
            {
                Func<bool> type = () =>
                {
                    if (!splash.Visible) return false;
                    ((TabControl)splash.Controls.Find("tabSplash", true)[0]).SelectedIndex = 1;   // the Registration tab
                    splash.Controls.Find("txtCall", true)[0].Text = "K5ABC";
                    splash.Controls.Find("txtPassword", true)[0].Text = "123456";
                    return true;
                };
                Func<bool> closeRefusal = () =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Invalid Password");
                    if (box == null) return false;
                    refused = true;
                    box.Close();
                    return true;
                };
                DialogResult r = Drive(splash, type, Click(splash, "btnRegister"), closeRefusal, Click(splash, "btnContinue"));
                Assert.NotEqual(DialogResult.Abort, r);
            }
            Assert.True(refused);
            Assert.Equal("2112", Variables.userPasswordStatus);
            Assert.Equal("Unregistered", Variables.RegistrationCall);
        }

        [Fact]
        public void SplashExitReturnsAbort()
        {
            using (frmSplash splash = new frmSplash())
                Assert.Equal(DialogResult.Abort, Drive(splash, Click(splash, "btnExit")));
        }

        [Fact]
        public void LogoClosesItself()
        {
            using (frmFENVIDEXLogo logo = new frmFENVIDEXLogo())
            {
                Stopwatch watch = Stopwatch.StartNew();
                // Closes the logo after 10 s should its own timer fail, so the test cannot hang.
                Drive(logo, () => watch.ElapsedMilliseconds > 10000, () => { logo.Close(); return true; });
                Assert.InRange(watch.ElapsedMilliseconds, 1500, 5000);
            }
        }
    }
}
