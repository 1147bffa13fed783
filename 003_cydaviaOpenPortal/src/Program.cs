/*
 * Starts the management program: parses the command line, finishes an update if asked, and then
 * opens the main window only when the session checks out and no setup or update needs the program
 * to end. Login checks the server address and session id, stores both on WebserviceRequest,
 * fetches the session's environment, loads the plugins and runs the setup steps. Each way out
 * before the window is built returns null, after a message box for the user's errors, and Main
 * turns that into exit code 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// Starts the management program: --uri (or "uri" in oplib.ini) names the server, --sid the
    /// session; update.exe restarts it with --finishupdate, --process and --data.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Tools.ParseArguments(args);
            if (Tools.Args.ContainsKey("finishupdate")) Tools.FinishSoftwareUpdate();
            var form = Login();
            if (form == null) return 1;
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// Loads the session's environment and the plugins; null when the program must end.
        /// </summary>
        public static MainForm Login()
        {
            // A --uri argument takes precedence over the uri value from the configuration file.
            string uri = Tools.Args.ContainsKey("uri") ? Tools.Args["uri"] : Config.Current["uri"];
            if (uri == "" || Tools.Args["sid"] == "")
            {
                MessageBox.Show("Start the program with --uri <server> --sid <session>, or set uri in oplib.ini.", "No session", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // The base address is stored with exactly one trailing slash, so a value ending in
            // "portal" becomes "portal/" and one ending in "portal/" is kept as it is.
            WebserviceRequest.BaseURI = uri.EndsWith("/") ? uri : uri + "/";
            WebserviceRequest.SessionId = Tools.Args["sid"];
            try
            {
                WebserviceRequest.Environment = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("auth"), "Environment", new Ini { { "sid", WebserviceRequest.SessionId } });
            }
            catch (Exception ex)
            {
                MessageBox.Show("The server " + WebserviceRequest.BaseURI + " can't be reached:\n\n" + ex.Message, "No connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // An empty environment reply means the server did not accept the session id.
            if (WebserviceRequest.Environment.Count < 1)
            {
                MessageBox.Show("The session " + WebserviceRequest.SessionId + " is not valid.", "No session", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            Tools.LoadPlugins();
            var plugins = Tools.LoadPlugins<IManagementPlugin>().Select(t => (IManagementPlugin)Activator.CreateInstance(t)).ToList();
            // An update or setup started by now needs this program to end, so update.exe can work.
            if (plugins.OfType<IManagementPlugin2>().Any(p => p.RunSetup)) return null;
            string data = new Ini { { "sid", WebserviceRequest.SessionId } }.AsString;
            // Only a result that is the bool true ends the program here; any other result carries
            // on to the plugin setup.
            if (Tools.SoftwareSetup(data) is bool started && started) return null;
            // Whether setup.zip sits beside the program is read before RunPluginSetup runs, and
            // that earlier answer decides whether the program ends afterwards.
            bool setup = File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "setup.zip"));
            Tools.RunPluginSetup();
            if (setup) return null;
            // Only plugins the current account may open are passed to the main window.
            return new MainForm(plugins.Where(p => p.CanAccessPlugin));
        }
    }
}
