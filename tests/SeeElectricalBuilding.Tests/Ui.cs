using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SeeElectricalBuilding.Tests
{
    // Drives the programs as a user would: real windows under Xvfb, keys through xdotool,
    // and every modal dialog closed (with its text kept) so that no test is left waiting.
    internal static class Ui
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
        /// <summary>
        /// This goes five folders up from the test output to reach stubs/registry.
        /// </summary>
        public static readonly string Registry = Path.GetFullPath(Path.Combine(Bin, "../../../../../stubs/registry"));

        /// <summary>
        /// This keeps handling window messages, so paints, timers and handlers run. The 20 ms sleep
        /// keeps the loop from spinning.
        /// </summary>
        public static void Pump(int milliseconds = 300)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Key(string key)
        {
            // xdotool types into the focused window on the X display. The 500 ms pump lets the
            // form handle the key before the caller checks.
            Process.Start("xdotool", "key " + key).WaitForExit();
            Pump(500);
        }

        // Runs the action while a timer cancels each modal dialog it opens; returns their texts.
        public static List<string> ClosingDialogs(Action action)
        {
            var texts = new List<string>();
            Application.DoEvents(); // gives this thread the message queue that the timer needs
            // A dialog stays open for at most about 200 ms before a tick closes it.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Only nested form types are treated as dialogs. ToList is needed because closing
                // a form changes OpenForms while it is being walked.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().IsNested).ToList())
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // A message box keeps its text in msgbox_text; other dialogs give their
                    // caption.
                    texts.Add(text != null ? (string) text.GetValue(dialog) : dialog.Text);
                    dialog.DialogResult = DialogResult.Cancel;
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                // This pump catches dialogs that open after the action has returned.
                Pump();
            }
            finally
            {
                // Disposing the timer stops it from closing windows in later tests.
                timer.Dispose();
            }
            return texts;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T) parent.Controls.Find(name, true).Single();
        }

        public static void CloseAll()
        {
            // ToList is needed because Close removes the form from OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            Pump(100);
        }

        // Starts a program under Mono with the registry of stubs/registry; the caller kills it.
        public static Process Start(string program, string arguments, string folder, string programFolder = null)
        {
            // The path is quoted so that folders with spaces still work. programFolder defaults to
            // Bin.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(programFolder ?? Bin, program) + "\" " + arguments)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Registry;
            return Process.Start(start);
        }

        /// <summary>
        /// This polls every 200 ms and returns false once the time is up. The condition is always
        /// checked at least once.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Thread.Sleep(200);
            }
            return true;
        }
    }
}
