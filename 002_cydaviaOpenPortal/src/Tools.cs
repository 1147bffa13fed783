/*
 * Static helpers for a Windows Forms portal application. They read HTML form values from a
 * WebBrowser into an Ini, load plugin assemblies and find types that implement a given interface,
 * and handle updates and new plugins. For updates and plugins, a web service is asked, a zip
 * package is downloaded and extracted to a temp folder, and update.exe is launched with the
 * install folder, the current process id and the application path. FinishSoftwareUpdate reads
 * "process", "finishupdate" and "data" from Args, so ParseArguments must run before it. Debug is
 * called throughout and always writes to the debugger; it appends to a log file only when the
 * "setup" section has debug set to "1".
 */
using cydavia.OpenPortal;
using cydavia.WebserviceCaller;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace cydavia.OpenPortal
{
    public static class Tools
    {
        /// <summary>
        /// Null until ParseArguments assigns it; FinishSoftwareUpdate dereferences it without a
        /// check.
        /// </summary>
        public static Ini Args { get; set; }

        /// <summary>
        /// Create Ini from Browser form values
        /// </summary>
        /// <param name="browser">Web browser document</param>
        /// <returns>Ini object</returns>
        public static Ini GetSettings(WebBrowser browser)
        {
            // AcceptEmpty is set because unchecked checkboxes and blank fields write empty strings
            // into the result.
            var d = new Ini() { AcceptEmpty = true };
            // Elements are keyed by their name attribute, so a later element with the same name
            // overwrites an earlier one. Types not listed below, such as hidden or radio, are
            // skipped.
            foreach (string n in new string[] { "input", "textarea", "select" })
                foreach (HtmlElement el in browser.Document.GetElementsByTagName(n))
                switch (el.GetAttribute("type"))
                {
                    case "text":
                    case "password":
                    case "textarea":
                        d[el.GetAttribute("name")] = el.GetAttribute("value");
                        break;
                    case "checkbox":
                        // The checked attribute comes back as the string "True". An unchecked box
                        // still sets its key, to an empty string.
                        d[el.GetAttribute("name")] = el.GetAttribute("checked") == "True" ? el.GetAttribute("value") : "";
                        break;
                    case "select":
                    case "select-one":
                    case "select-multiple":
                        // Only the first selected option is stored, even for select-multiple. If
                        // no option is selected, the key is not set at all.
                        foreach (HtmlElement elo in el.GetElementsByTagName("option"))
                            if (elo.GetAttribute("selected") == "True")
                            {
                                d[el.GetAttribute("name")] = elo.GetAttribute("value");
                                break;
                            }
                        break;
                }
            return d;
        }

        public static string[] LoadPlugins(string path = null, string filter = "*.plugin.dll")
        {
            Debug("Load plugin libraries");
            // Without a path, plugins are looked for in the entry assembly's folder.
            if (path == null) path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            var l = new List<string>();
            foreach (string fp in Directory.GetFiles(path, filter))
            {
                Debug(fp);
                l.Add(fp);
                // Loading into the current AppDomain lets LoadPlugins<T> find the types later
                // through GetAssemblies. A load failure is not caught here and propagates to the
                // caller.
                Assembly.LoadFrom(fp);
            }
            Debug("Loaded plugin libraries");
            return l.ToArray();
        }

        /// <summary>
        /// Perform software update when required
        /// </summary>
        /// <param name="software">Software name</param>
        /// <param name="version">Software version</param>
        /// <param name="data">Arbitrary data string to pass to update.exe</param>
        /// <param name="dontAsk">Automatically perform the update without asking the user</param>
        /// <returns>null if no update is needed, string.Empty if the update was declined by the user (quit requested), bool if the requested update was initiated successfully, and bool with false if update failed</returns>
        public static object SoftwareUpdate(string software, int version, string data = null, bool dontAsk = true)
        {
            Debug("Check for updates for \"" + software + "\" v" + version);
            // The same query is sent twice: first with check=true to ask whether an update exists,
            // then with check=false to fetch the package bytes.
            var pq = new Ini();
            try
            {
                pq["software"] = software;
                pq.SetInt("version", version);
                pq.SetBool("check", true);
                if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("auth"), "SoftwareUpdate", pq))
                {
                    Debug("No update available");
                    return null;
                }
                // dontAsk defaults to true, so the prompt only appears when a caller passes false.
                // Answering No returns an empty string rather than null or false.
                if (!dontAsk && MessageBox.Show("An update for \"" + software + "\" is available and needs to be installed in order to start this software.\n\nDo you want to install the update now? (Choosing \"No\" will quit the software)", "Update required", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return string.Empty;
                // A fresh GUID names both the extraction folder and the zip beside it in the temp
                // path, so parallel runs don't collide.
                string tdir = Path.GetTempPath(), gd = Guid.NewGuid().ToString(), d = Path.Combine(tdir, gd), fn = Path.Combine(tdir, gd + ".zip");
                Directory.CreateDirectory(d);
                pq.SetBool("check", false);
                Debug("Download update to " + gd);
                File.WriteAllBytes(fn, WebserviceRequest.SendRequestBytes(WebserviceRequest.GetServiceUri("auth"), "SoftwareUpdate", pq));
                ZipFile.ExtractToDirectory(fn, d);
                File.Delete(fn);
                using (Process pr = new Process())
                {
                    Debug("Run update");
                    pr.StartInfo.WorkingDirectory = d;
                    pr.StartInfo.FileName = Path.Combine(d, "update.exe");
                    // Both paths are quoted so spaces survive. data is URL-escaped so it stays a
                    // single argument; FinishSoftwareUpdate unescapes it again.
                    pr.StartInfo.Arguments = "--installupdate \"" + Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\" --process " + Process.GetCurrentProcess().Id + " --app \"" + Assembly.GetEntryAssembly().Location + "\"" + (string.IsNullOrEmpty(data) ? "" : " --data " + Uri.EscapeDataString(data));
                    // Unless the config's noadmin is "1", the runas verb asks Windows to start
                    // update.exe elevated.
                    if ((Config.Current as Ini)["noadmin"] != "1")
                        pr.StartInfo.Verb = "runas";
                    // Disposing the Process object only releases the handle; update.exe keeps
                    // running.
                    pr.Start();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, from network, zip extraction or process start, is shown to the user
                // and reported as false.
                Debug("Update error: " + ex.ToString());
                MessageBox.Show(ex.ToString(), "Error during update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Perform software setup when required
        /// </summary>
        /// <param name="data">Arbitrary data string to pass to update.exe</param>
        /// <returns>'null' if no setup/update is needed, 'false' if setup/update failed, otherwise 'true' after initiating setup/update</returns>
        public static object SoftwareSetup(string data = null)
        {
            Debug("Check for new plugins");
            var ii = new List<string>();
            // The list is handed to the "installed" plugin event. Whatever ends up in it is sent
            // comma-joined to the server.
            Plugin.OnPluginEvent("installed", ii);
            var dm = new List<string>();
            var setupsec = Config.Current.GetSection("setup") ?? new Ini();
            // Previously dismissed plugin names persist as a comma-separated "dismiss" value in
            // the "setup" section.
            if (setupsec.ContainsKey("dismiss")) dm.AddRange(setupsec["dismiss"].Split(','));
            var qp = new Ini();
            qp["sid"] = WebserviceRequest.SessionId;
            qp["installed"] = string.Join(",", ii.ToArray());
            qp.SetBool("check", true);
            qp.SetBool("getname", true);
            // The server offers one plugin name per round. Declining adds the name to the dismiss
            // list and asks again, so the loop ends only on an empty answer, an accepted install
            // or an error.
            while (true)
            {
                try
                {
                    Debug("Perform online check");
                    qp["dismiss"] = string.Join(",", dm.ToArray());
                    var n = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("auth"), "SoftwareSetup", qp);
                    // An empty name means nothing new is on offer.
                    if (n == "")
                    {
                        Debug("No new plugins");
                        return null;
                    }
                    if (MessageBox.Show("The plugin \"" + n + "\" is now available and ready for setup.\n\nDo you want to install the plugin?", "Install new plugin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        Debug("Dismiss \"" + n + "\"");
                        dm.Add(n);
                        // The dismissal is saved at once so the same plugin is not offered again
                        // after a restart.
                        setupsec["dismiss"] = string.Join(",", dm);
                        ((Ini)Config.Current).SetIni("setup", setupsec);
                        Config.Save();
                        continue;
                    }
                    Debug("Download setup");
                    string tdir = Path.GetTempPath(), gd = Guid.NewGuid().ToString(), d = Path.Combine(tdir, gd), fn = Path.Combine(tdir, gd + ".zip");
                    Directory.CreateDirectory(d);
                    // Turning both flags off makes the same request return the package bytes
                    // instead of a name.
                    qp.SetBool("check", false);
                    qp.SetBool("getname", false);
                    File.WriteAllBytes(fn, WebserviceRequest.SendRequestBytes(WebserviceRequest.GetServiceUri("auth"), "SoftwareSetup", qp));
                    ZipFile.ExtractToDirectory(fn, d);
                    File.Delete(fn);
                    using (Process pr = new Process())
                    {
                        Debug("Run setup");
                        pr.StartInfo.WorkingDirectory = d;
                        pr.StartInfo.FileName = Path.Combine(d, "update.exe");
                        pr.StartInfo.Arguments = "--installupdate \"" + Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\" --process " + Process.GetCurrentProcess().Id + " --app \"" + Assembly.GetEntryAssembly().Location + "\"" + (string.IsNullOrEmpty(data) ? "" : " --data " + Uri.EscapeDataString(data));
                        if ((Config.Current as Ini)["noadmin"] != "1")
                            pr.StartInfo.Verb = "runas";
                        pr.Start();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Debug("Setup error: " + ex.ToString());
                    MessageBox.Show(ex.ToString(), "Error during setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returns false, like SoftwareUpdate, after the error has been shown.
                    return false;
                }
            }
        }

        public static void RunPluginSetup()
        {
            Debug("Run plugin setup");
            try
            {
                // Looks for setup.zip beside the entry assembly; if it is absent, nothing happens.
                string fn = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "setup.zip");
                if (!File.Exists(fn)) return;
                string tdir = Path.GetTempPath(), gd = Guid.NewGuid().ToString(), d = Path.Combine(tdir, gd), zf = Path.Combine(tdir, gd + ".zip");
                Directory.CreateDirectory(d);
                // The zip is moved rather than copied, so it is not picked up again on the next
                // start.
                File.Move(fn, zf);
                ZipFile.ExtractToDirectory(zf, d);
                File.Delete(zf);
                using (Process pr = new Process())
                {
                    Debug("Restart application");
                    pr.StartInfo.WorkingDirectory = d;
                    pr.StartInfo.FileName = Path.Combine(d, "update.exe");
                    // Unlike SoftwareUpdate and SoftwareSetup, no --data argument is passed here.
                    pr.StartInfo.Arguments = "--installupdate \"" + Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\" --process " + Process.GetCurrentProcess().Id + " --app \"" + Assembly.GetEntryAssembly().Location + "\"";
                    if ((Config.Current as Ini)["noadmin"] != "1")
                        pr.StartInfo.Verb = "runas";
                    pr.Start();
                }
            }
            catch (Exception ex)
            {
                Debug("Plugin setup error: " + ex.ToString());
                MessageBox.Show(ex.ToString(), "Failed to setup new plugin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static void FinishSoftwareUpdate()
        {
            Debug("Finish software update");
            // int.Parse sits outside the try, so a missing or non-numeric "process" argument
            // throws to the caller. The wait is on the process whose id was passed in.
            WaitProcessEnding(int.Parse(Args["process"]));
            try
            {
                // The folder named by "finishupdate" is deleted recursively. A failure is only
                // logged and does not stop the rest.
                Directory.Delete(Args["finishupdate"], true);
            }
            catch
            {
                Debug("Error deleting temporary folder \"" + Args["finishupdate"] + "\"");
            }
            if (Args.ContainsKey("data"))
            {
                Debug("Parsing additional data");
                // The value was URL-escaped when it was passed on the command line, so it is
                // unescaped before being parsed as an Ini.
                var d = new Ini(Uri.UnescapeDataString(Args["data"]));
                if (d.ContainsKey("sid"))
                {
                    Debug("Prepare automatic login using session ID");
                    // The session id is copied into Args, and "login" is set to an empty value,
                    // which AcceptEmpty keeps as a present key.
                    Args["sid"] = d["sid"];
                    Args["login"] = "";
                }
            }
        }

        /// <summary>
        /// Wait till process has ended
        /// </summary>
        /// <param name="pid">Process ID</param>
        public static void WaitProcessEnding(int pid)
        {
            // Polls every 100 ms. GetProcessById throws once no process has that id, and any
            // exception ends the wait.
            while (true)
                try
                {
                    if (Process.GetProcessById(pid).HasExited)
                        return;
                    Thread.Sleep(100);
                }
                catch
                {
                    return;
                }
        }

        public static void ParseArguments(string[] args)
        {
            // Example: ["--process","42","-x","file"] gives process=42, x="" and "3"=file.
            Args = new Ini() { AcceptEmpty = true };
            for (int i = 0; i < args.Length; i++)
            {
                // Arguments shorter than two characters are ignored, including single-character
                // positional ones.
                if (args[i].Length < 2)
                    continue;
                if (args[i].StartsWith("--"))
                {
                    // A trailing "--key" with no value stops parsing; since it is last, nothing
                    // else is lost.
                    if (i == args.Length - 1)
                        return;
                    // ++i consumes the next argument as the value even when it starts with a dash.
                    Args[args[i].Substring(2)] = args[++i];
                    continue;
                }
                if (args[i].StartsWith("-"))
                {
                    Args[args[i].Substring(1)] = "";
                    continue;
                }
                // Positional keys use the argument's index in the array, not a running count of
                // positional values.
                Args[i.ToString()] = args[i];
            }
        }

        public static void Debug(string msg, string file = null)
        {
            System.Diagnostics.Debug.WriteLine("DEBUG: " + msg);
            try
            {
                var ini = Config.Current.GetSection("setup");
                if (ini == null || ini["debug"] != "1") return;
                // The default log file sits beside the executing assembly, which can differ from
                // the entry assembly's folder.
                if (file == null) file = Path.Combine(Path.GetFullPath(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)), "debug.log");
                // Any failure, including a missing config, is caught and sent to the debugger, so
                // Debug never throws to its many callers.
                File.AppendAllText(file, DateTime.Now.ToString() + "\t" + msg + "\r\n");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        public static List<Type> LoadPlugins<T>(string path = null, string filter = "*.plugin.dll")
        {
            // Files are loaded only when a path is given. With null, only assemblies already
            // loaded are scanned, unlike the non-generic overload, which defaults to the entry
            // folder.
            if (path != null) LoadPlugins(path, filter);
            var rv = new List<Type>();
            var t = typeof(T);
            try
            {
                // Every assembly in the AppDomain is scanned, not only plugin files.
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    // An assembly with types that can't be loaded still offers the others.
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { Debug("Error loading types of " + a.FullName + ": " + ex.Message); types = ex.Types; }
                    // Only concrete classes are kept. GetInterfaces also lists inherited
                    // interfaces, so a class implementing an interface derived from T matches. A
                    // class type T never matches.
                    foreach (Type at in types)
                        if (at != null && !at.IsAbstract && !at.IsInterface)
                            foreach (Type at2 in at.GetInterfaces())
                                if (at2 == t)
                                    rv.Add(at);
                }
            }
            catch (Exception ex)
            {
                Debug("Error loading plugins: " + ex.ToString());
                // Any other failure returns null instead of a partial list, so callers must handle
                // null.
                return null;
            }
            return rv;
        }
    }
}
