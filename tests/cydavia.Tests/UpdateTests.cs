using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace cydavia.Tests
{
    public class UpdateTests
    {
        private static string UpdateExe => Path.Combine(Ui.Root, "bin", "update.exe");

        [Fact]
        public void WithoutInstallupdateItShowsWrongUsageAndExitsOne()
        {
            var main = Assembly.LoadFrom(UpdateExe).GetType("cydavia.OpenPortal.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            int code = Ui.Run(() => (int)main.Invoke(null, new object[] { new[] { "--app", "x" } }));
            Assert.Equal(1, code);
            Assert.StartsWith("Wrong usage:", Assert.Single(Ui.Boxes));
        }

        [Fact]
        public void InstallWaitsForTheProcessCopiesItsFolderAndRestartsTheApp()
        {
            string tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), update = Path.Combine(tmp, "update"), app = Path.Combine(tmp, "app");
            Directory.CreateDirectory(update);
            Directory.CreateDirectory(app);
            File.Copy(UpdateExe, Path.Combine(update, "update.exe"));
            File.WriteAllText(Path.Combine(update, "new.txt"), "new");
            File.WriteAllText(Path.Combine(app, "new.txt"), "old");
            string started = Path.Combine(app, "started.txt"), script = Path.Combine(app, "app.sh");
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > '" + started + "'\n");
            Process.Start("chmod", "+x " + script).WaitForExit();

            using (var running = Process.Start("sleep", "2"))
            {
            var reaped = System.Threading.Tasks.Task.Run(() => running.WaitForExit());
            using (var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(update, "update.exe") + "\" --installupdate \"" + app + "\" --process " + running.Id + " --app \"" + script + "\" --data sid%3Dabc") { UseShellExecute = false }))
            {
                Assert.True(p.WaitForExit(60000));
                Assert.True(reaped.IsCompleted, "update.exe did not wait for the program to end");
                Assert.Equal(0, p.ExitCode);
                for (int i = 0; i < 100 && !File.Exists(started); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("new", File.ReadAllText(Path.Combine(app, "new.txt")));
                Assert.True(File.Exists(Path.Combine(app, "update.exe")));
                Assert.Equal("--finishupdate " + update + " --process " + p.Id + " --data sid%3Dabc", File.ReadAllText(started).Trim());
            }
            }
            Directory.Delete(tmp, true);
        }
    }
}
