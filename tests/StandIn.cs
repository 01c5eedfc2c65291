using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

// The window and Device share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dortator.Tests
{
    /// <summary>
    /// Runs the logger stand-in, stubs/logger.py, on a port of its own for one test, with a window
    /// connected to it.
    /// </summary>
    class StandIn : IDisposable
    {
        static readonly string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        public static readonly string Recording = Path.Combine(stubs, "recording.txt");
        public readonly string Port = Path.Combine(Path.GetTempPath(), "ttyTEST" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Window = new MainForm();
        readonly Process process;

        public StandIn()
        {
            string args = string.Format("\"{0}\" \"{1}\" \"{2}\"", Path.Combine(stubs, "logger.py"), Port, Recording);
            process = Process.Start(new ProcessStartInfo("python3", args) { UseShellExecute = false });
            for (int n = 0; n < 100 && !File.Exists(Port); n++) Thread.Sleep(50);
            connect(Window, Port);
        }

        /// <summary>
        /// Types the port into the window and lets its timer tick twice: open, then the first answer.
        /// </summary>
        public static string connect(MainForm form, string port)
        {
            form.portBox.Text = port;
            form.connectTimer_Tick(null, EventArgs.Empty);
            form.connectTimer_Tick(null, EventArgs.Empty);
            return form.statusLabel.Text;
        }

        /// <summary>
        /// Runs a step as on a machine set to French: a comma as the decimal separator, and month
        /// names that aren't English.
        /// </summary>
        public static void inFrench(Action step)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try { step(); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        public void Dispose()
        {
            Window.Dispose();
            process.Kill();
            process.WaitForExit();
            File.Delete(Port);
        }
    }
}
