using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RptTests
{
    /// <summary> The stand-ins of RptMain's devices, from the install folder </summary>
    static class DeviceFixture
    {
        public static string Install => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "install");

        /// <summary>
        /// A native stand-in beside the assemblies, where DllImport finds it; a newer one takes the
        /// place of a copy that may be loaded.
        /// </summary>
        public static void Native(string lib)
        {
            string source = Path.Combine(Install, lib), copy = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, lib);
            if (File.Exists(copy) && File.GetLastWriteTimeUtc(copy) >= File.GetLastWriteTimeUtc(source))
                return;
            File.Copy(source, copy + ".new", true);
            File.Delete(copy);
            File.Move(copy + ".new", copy);
        }

        /// <summary> Waits for condition while the forms go on </summary>
        public static void Pump(Func<bool> condition, int millis = 5000, [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            var timer = Stopwatch.StartNew();
            while (!condition() && timer.ElapsedMilliseconds < millis)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "waited in " + Path.GetFileName(file) + ":" + line);
        }

        /// <summary>
        /// Once a modal dialog T shows, runs each step on each tick of 100 ms until it answers
        /// true, then the next; closes the dialog after the last step or after 10 s
        /// </summary>
        public static void Drive<T>(params Func<T, bool>[] steps) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            var time = Stopwatch.StartNew();
            int step = 0;
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null)
                    return;
                if (step < steps.Length && steps[step](dialog))
                    step++;
                if (step == steps.Length || time.ElapsedMilliseconds > 10000)
                {
                    timer.Dispose();
                    dialog.Close();
                }
            };
            timer.Start();
        }

        /// <summary> Lets the forms go on for millis </summary>
        public static void Pump(int millis)
        {
            var timer = Stopwatch.StartNew();
            while (timer.ElapsedMilliseconds < millis)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary> The electronics units' stand-in, running until disposed </summary>
        public class Units : IDisposable
        {
            Process process;

            public Units(params string[] units)
            {
                var info = new ProcessStartInfo("mono", Path.Combine(Install, "ElectronicsUnit.exe") + " " + string.Join(" ", units))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                process = Process.Start(info);
                var started = new ManualResetEvent(false);
                new Thread(() =>
                {
                    for (int i = 0; process.StandardOutput.ReadLine() != null; i++)
                        if (i == units.Length - 1)
                            started.Set();
                }) { IsBackground = true }.Start();
                if (!started.WaitOne(10000))
                {
                    Dispose();
                    throw new TimeoutException("ElectronicsUnit");
                }
            }

            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
