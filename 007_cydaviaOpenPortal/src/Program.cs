/*
 * Installs an update: it parses command-line switches, waits for the process given by --process to
 * exit, copies every file from its own directory into the --installupdate directory, then starts
 * --app there. It passes that app --finishupdate with its own directory, --process with its own
 * process id, and any --data value. It returns 0 on success and 1 on wrong usage or a caught
 * failure, which is also shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Threading;

namespace cydavia.OpenPortal
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            // A "--key value" pair stores value under "key" and consumes the next argument; any
            // other argument drops its first character and maps to null, so "-x" gives key "x". A
            // later duplicate key overwrites the earlier one.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].Length < 2) continue;

                if (args[i].Substring(0, 2) == "--")
                {
                    // A "--key" that is the last argument has no value, so parsing stops there.
                    if (i == args.Length - 1) break;

                    parameters[args[i].Substring(2)] = args[++i];
                }
                else
                    parameters[args[i].Substring(1)] = null;
            }

            if (!parameters.ContainsKey("installupdate"))
            {
                MessageBox.Show("This executeable is used internal only and can not be run manually.\n\n" +
                    "The application that this executeable belongs to will call it automatically, when required.", "Wrong usage",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return 1;
            }

            WaitProcessEnding(Int32.Parse(parameters["process"]));

            try
            {
                foreach (string f in Directory.GetFiles(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)))
                {
                    string targetname = Path.Combine(parameters["installupdate"], Path.GetFileName(f));

                    // File.Copy without the overwrite flag fails on an existing target, so the old
                    // file is removed first.
                    if (File.Exists(targetname)) File.Delete(targetname);

                    File.Copy(f, Path.Combine(parameters["installupdate"], Path.GetFileName(f)));
                }

                using (Process p = new Process())
                {
                    p.StartInfo.WorkingDirectory = parameters["installupdate"];
                    p.StartInfo.FileName = parameters["app"];
                    p.StartInfo.Arguments =
                        "--finishupdate " + '\"' + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + '\"' +
                        " --process " + Process.GetCurrentProcess().Id +
                        (parameters.ContainsKey("data") ? " --data \"" + parameters["data"] + "\"" : "");

                    p.Start();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Error installing the update", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Polls every 100 ms until the process with this id has ended or can no longer be looked
        /// up.
        /// </summary>
        private static void WaitProcessEnding(int pid)
        {
            while (true)
                try
                {
                    // GetProcessById throws ArgumentException once the process has exited, which
                    // the catch turns into a normal return; Mono may still hand out the ended
                    // process, which HasExited tells.
                    if (Process.GetProcessById(pid).HasExited) return;

                    Thread.Sleep(100);
                }
                catch
                {
                    return;
                }
        }
    }
}
