using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The program keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestFramework("ZalleDor.Tests.UIThreadFramework", "ZalleDor.Tests")]

namespace ZalleDor.Tests
{
    /// <summary>
    /// xunit's framework, with every test on one UI thread, as the program has one: Mono's X11
    /// driver loses events when two threads pump windows (a list box scrolled on one thread then
    /// waits for ever). A watch on modal windows cancels one that no test answers within 30 s (an
    /// error message of the program on a slow machine, say) and writes it to the error output, so
    /// its test goes on and fails instead of waiting for a click.
    /// </summary>
    public class UIThreadFramework : XunitTestFramework
    {
        /// <summary>A control of the UI thread; Invoke runs on it.</summary>
        public static Control UI;

        public UIThreadFramework(IMessageSink sink) : base(sink)
        {
            var ready = new ManualResetEvent(false);
            // Application.Exit, where a test ends the program, ends the loop; the run goes on.
            var thread = new Thread(() => { UI = new Control(); UI.Handle.ToInt64(); ready.Set(); while (true) Application.Run(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            new Thread(Watch) { IsBackground = true }.Start();
        }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
        {
            return new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
        }

        class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName name, ISourceInformationProvider source, IMessageSink sink) : base(name, source, sink) { }

            // The runner's awaits come back through the UI thread's synchronization context.
            protected override void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink sink, ITestFrameworkExecutionOptions options)
            {
                UI.BeginInvoke(new Action(() => base.RunTestCases(testCases, sink, options)));
            }
        }

        static void Watch()
        {
            var seen = new Dictionary<Form, DateTime>();
            while (true)
            {
                Thread.Sleep(1000);
                try
                {
                    // Read from outside the UI thread, so a list that changes meanwhile is read again.
                    Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray();
                    foreach (Form f in seen.Keys.Except(open).ToList()) seen.Remove(f);
                    foreach (Form f in open)
                    {
                        if (!seen.ContainsKey(f)) seen[f] = DateTime.UtcNow;
                        else if (DateTime.UtcNow - seen[f] > TimeSpan.FromSeconds(30))
                        {
                            object message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                            Console.Error.WriteLine("Unanswered dialog cancelled: " + f.Text + ": " + message);
                            seen[f] = DateTime.MaxValue.AddDays(-1);
                            f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.Cancel));
                        }
                    }
                }
                catch (Exception) { }
            }
        }
    }
}
