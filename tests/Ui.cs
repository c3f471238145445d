/*
 * Provides test helpers that drive the real forms: showing the main window, opening child forms
 * through menu items, and finding controls by name. Messages captures and closes the message boxes
 * that a step raises, and FreePort picks an unused loopback port. StandInServer finds the stubs
 * folder, starts the Python API server there on such a port, and waits for its first output line
 * before exposing its URL.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share SyncHelper's settings and the config file: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    internal static class Ui
    {
        public static MainForm2 StartProgram()
        {
            MainForm2 main = new MainForm2();
            main.Show();
            return main;
        }

        /// <summary>Clicks the main window's menu item and returns the child form it opened.</summary>
        public static T Open<T>(MainForm2 main, int item) where T : Form
        {
            main.MainMenuStrip.Items[item].PerformClick();
            // Last picks the newest child of that type, so a repeated open returns the newly
            // opened form.
            return main.MdiChildren.OfType<T>().Last();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested controls, and indexing the result throws when no control
            // has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Runs a step, closing each message box it shows, and returns them as "caption: text".</summary>
        public static List<string> Messages(Action step)
        {
            List<string> shown = new List<string>();
            // A WinForms Timer ticks through the UI thread's message loop, which keeps running
            // inside a modal MessageBox.Show, so the tick can close boxes while step is still
            // blocked.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                    {
                        // The box's body text is read through reflection from a non-public
                        // instance field named msgbox_text, while the caption comes from the
                        // form's Text.
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // An entry looks like "警告: AppKey无效".
                        shown.Add(box.Text + ": " + text.GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                step();
            }
            // Boxes are listed in the order they were closed, and an empty list means the step
            // showed none.
            return shown;
        }

        public static List<string> Click(Form form, string button)
        {
            return Messages(() => Find<Button>(form, button).PerformClick());
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the operating system choose a free port; the listener is
            // stopped before returning, so the caller binds that port itself afterwards.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>The stand-in API server of stubs/, on a free loopback port.</summary>
    internal sealed class StandInServer : IDisposable
    {
        private readonly Process process;

        public readonly string Url;

        public StandInServer(string appKey)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until it finds a folder that holds
            // stubs/api_server.py; TrimEnd('/') drops the trailing slash so that GetDirectoryName
            // moves up one level.
            while (!File.Exists(Path.Combine(dir, "stubs", "api_server.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            int port = Ui.FreePort();
            // The server gets the port and the only app key it accepts as arguments, which the
            // wrong-key test relies on.
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "api_server.py") + "\" " + port + " " + appKey);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            // The constructor returns only after the server writes its first output line.
            process.StandardOutput.ReadLine();
            Url = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            // Waiting for the process to exit means the server and its port are gone before the
            // next test starts.
            process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }
}
