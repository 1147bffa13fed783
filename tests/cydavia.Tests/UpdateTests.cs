/*
 * Tests the updater and the update and plugin-setup checks by running real programs and servers.
 * Ui.Run answers their message boxes and records them in Ui.Boxes. Tests share Config.Current, and
 * run only on a Unix system with mono, sleep, chmod and /proc.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using cydavia.OpenPortal;
using Xunit;

namespace cydavia.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// Requires a built update.exe in the bin folder under the repository root.
        /// </summary>
        private static string UpdateExe => Path.Combine(Ui.Root, "bin", "update.exe");

        [Fact]
        public void WithoutInstallupdateItShowsWrongUsageAndExitsOne()
        {
            // Main is private, so it is reached by reflection and runs in this process. Its
            // message box is then seen by Ui.
            var main = Assembly.LoadFrom(UpdateExe).GetType("cydavia.OpenPortal.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            int code = Ui.Run(() => (int)main.Invoke(null, new object[] { new[] { "--app", "x" } }));
            Assert.Equal(1, code);
            Assert.StartsWith("Wrong usage:", Assert.Single(Ui.Boxes));
        }

        [Fact]
        public void InstallWaitsForTheProcessCopiesItsFolderAndRestartsTheApp()
        {
            // A GUID-named temp folder holds "update" with the new files and "app" with the old
            // ones.
            string tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), update = Path.Combine(tmp, "update"), app = Path.Combine(tmp, "app");
            Directory.CreateDirectory(update);
            Directory.CreateDirectory(app);
            File.Copy(UpdateExe, Path.Combine(update, "update.exe"));
            File.WriteAllText(Path.Combine(update, "new.txt"), "new");
            File.WriteAllText(Path.Combine(app, "new.txt"), "old");
            string started = Path.Combine(app, "started.txt"), script = Path.Combine(app, "app.sh");
            // The script writes its arguments to started.txt, showing how update.exe restarted the
            // app.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > '" + started + "'\n");
            Process.Start("chmod", "+x " + script).WaitForExit();

            // update.exe must wait for this two-second process, whose id it gets via --process.
            using (var running = Process.Start("sleep", "2"))
            {
            // This task completes only once the sleep process has ended, so it shows whether
            // update.exe waited.
            var reaped = System.Threading.Tasks.Task.Run(() => running.WaitForExit());
            using (var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(update, "update.exe") + "\" --installupdate \"" + app + "\" --process " + running.Id + " --app \"" + script + "\" --data sid%3Dabc") { UseShellExecute = false }))
            {
                Assert.True(p.WaitForExit(60000));
                Assert.True(reaped.IsCompleted, "update.exe did not wait for the program to end");
                Assert.Equal(0, p.ExitCode);
                // The restarted app may write its file after update.exe exits, so this polls for
                // up to 10 seconds (100 × 100 ms).
                for (int i = 0; i < 100 && !File.Exists(started); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("new", File.ReadAllText(Path.Combine(app, "new.txt")));
                Assert.True(File.Exists(Path.Combine(app, "update.exe")));
                // The app must restart with --finishupdate naming the update folder, the updater's
                // own id, and the unchanged data.
                Assert.Equal("--finishupdate " + update + " --process " + p.Id + " --data sid%3Dabc", File.ReadAllText(started).Trim());
            }
            }
            // Reached only if every assertion passed; a failure leaves the temp folder behind.
            Directory.Delete(tmp, true);
        }
    
        /// <summary>A stand-in that offers version 5 of "tool" and the plug-ins "plugin-a" and "plugin-b".</summary>
        private static Server Offering(string dir)
        {
            Directory.CreateDirectory(Path.Combine(dir, "files"));
            File.WriteAllText(Path.Combine(dir, "files", "new.txt"), "new");
            // Offers tool version 5 and two plugins marked setup=1, all served from the files
            // folder.
            File.WriteAllText(Path.Combine(dir, "data.ini"), "[session 4dm1n5e55i0n]\nuser=1\n[user 1]\naid=1001\nadmin=1\n[software tool]\nversion=5\nfolder=files\n[software plugin-a]\nsetup=1\nfolder=files\n[software plugin-b]\nsetup=1\nfolder=files\n");
            return new Server(Path.Combine(dir, "data.ini"));
        }

        [Fact]
        public void SoftwareUpdateSaysNoUpdateOrStartsUpdateExe()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            using (Offering(dir))
            {
                Config.Current["noadmin"] = "1";
                // Offered version 5 is not newer than 5, so no update (null). Against version 4 it
                // returns true and starts update.exe.
                Assert.Null(Ui.Run(() => Tools.SoftwareUpdate("tool", 5)));
                Assert.Equal(true, Ui.Run(() => Tools.SoftwareUpdate("tool", 4)));
                // The update.exe started waits for this process: it is ended here, as the test runner must not be replaced.
                string me = " --process " + Process.GetCurrentProcess().Id + " ";
                var started = Directory.GetDirectories("/proc").Select(p => { try { return Tuple.Create(p, File.ReadAllText(Path.Combine(p, "cmdline")).Replace('\0', ' ')); } catch { return null; } })
                    .Where(t => t != null && t.Item2.Contains("update.exe") && t.Item2.Contains(me)).ToList();
                Assert.NotEmpty(started);
                foreach (var p in started) Process.GetProcessById(int.Parse(Path.GetFileName(p.Item1))).Kill();
                // The folder of the started update.exe must already hold the server's new.txt.
                var folder = Path.GetDirectoryName(started[0].Item2.Split(' ').First(a => a.EndsWith("update.exe")));
                Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "new.txt")));
            }
        }

        [Fact]
        public void SoftwareSetupOffersNoPluginTheUserDeclined()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            using (Offering(dir))
            {
                Config.Current.SetIni("setup", null);
                Assert.Null(Ui.Run(() => Tools.SoftwareSetup(), f => "No"));
                // One box per plugin, each answered No; the declined names are saved comma-joined.
                Assert.Equal(2, Ui.Boxes.Count);
                Assert.Equal("plugin-a,plugin-b", Config.Current.GetSection("setup")["dismiss"]);
                Assert.Null(Ui.Run(() => Tools.SoftwareSetup(), f => "No"));
                // Both plugins are now dismissed, so the second run shows no box.
                Assert.Empty(Ui.Boxes);
            }
        }
    }
}
