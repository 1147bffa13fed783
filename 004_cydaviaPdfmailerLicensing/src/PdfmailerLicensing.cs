/*
 * Adds a license management plugin that is reachable only when an environment flag is set, and it
 * opens a license list control on first show. It registers its key when the "installed" plugin
 * event fires. Static helpers ask the brief or pdfmailerlicense web services for portals, servers,
 * accounts and partner data. They keep each answer in static dictionaries that nothing here
 * clears, so later calls return the first result. Portal lists have their own cache for each
 * server id, beside one global cache.
 */
using cydavia.OpenPortal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using cydavia.WebserviceCaller;
using static cydavia.PdfmailerLicensing.Properties.Resources;

namespace cydavia.PdfmailerLicensing
{
    public class PdfmailerLicensing : ManagementPluginBase
    {
        /// <summary>
        /// Each cache stays null until its loader runs once. _ServerPortals is keyed by the server
        /// Ini's "id" value.
        /// </summary>
        internal static Dictionary<int, string> _Portals = null;
        internal static Dictionary<int, string> _Server = null;
        internal static Dictionary<int, Dictionary<int, string>> _ServerPortals = new Dictionary<int, Dictionary<int, string>>();
        internal static Dictionary<int, Ini> _Accounts = null;
        internal static Dictionary<string, string> _Partner = null;
        
        private IContainer components = null;
        
        public PdfmailerLicensing()
        {
            InitializeComponent();
            // Only the "installed" event is handled. Its data is cast to List<string>, and this
            // plugin's key is appended so the host sees it as installed.
            Plugin.PluginEvent += (name, data) =>
            {
                if (name != "installed") return;
                var p = (List<string>)data;
                p.Add("pdfmailerlicense");
            };
        }
        public override string PluginName
        {
            get { return "cydavia PDFMAILER Lizenzen (v" + VERSION + ")"; }
        }
        public override string Category
        {
            get { return "cydavia PDFMAILER"; }
        }
        public override Image PluginIcon
        {
            get { return certificate; }
        }
        public override bool RunSetup
        {
            // VERSION must be an integer string, or int.Parse throws here.
            get { return CheckUpdate("pdfmailerlicense", int.Parse(VERSION)); }
        }
        
        public override bool CanAccessPlugin
        {
            get
            {
                // The key must be present and also read as true; a missing key denies access.
                return WebserviceRequest.Environment.ContainsKey("pdfmailerlicenseadmin") && WebserviceRequest.Environment.AsBool("pdfmailerlicenseadmin");
            }
        }

        public bool IsPartner
        {
            get { return WebserviceRequest.Environment["pdfmailerlicensepartner"] != ""; }
        }

        public bool IsTPartner
        {
            // A T-partner is a partner that also has a partner server configured.
            get { return IsPartner && WebserviceRequest.Environment["pdfmailerlicensepartnerserver"] != ""; }
        }

        public override void ShowControl()
        {
            base.ShowControl();
            // The list control is created only on the first show; later calls keep the existing
            // control.
            if (Controls.Count < 1)
                ActivateControl(new PdfmailerLicensing_LicenseList(this));
        }
        
        public static Dictionary<int, string> Portals(PdfmailerLicensing plugin = null, Ini server = null)
        {
            // With no server, the global cache is returned once it is loaded. With a server, the
            // per-server cache is used only for non-T-partners; T-partners always fetch again, yet
            // the result still overwrites that server's cache.
            if (server == null && _Portals != null) return _Portals;
            else if (server != null && plugin?.IsTPartner != true && _ServerPortals.ContainsKey(server.AsInt("id"))) return _ServerPortals[server.AsInt("id")];
            Ini r = new Ini();
            Ini res;
            // A null plugin makes this test true, so callers that pass no plugin take the normal
            // path.
            if (plugin?.IsTPartner != true)
            {
                // Uses the server's "pltoken" when a server is given; with no server it uses the
                // environment token and the default brief service URI.
                r["token"] = server?["pltoken"] ?? WebserviceRequest.Environment["pdfmailerlicensetoken"];
                res = WebserviceRequest.SendRequestIni(server == null ? WebserviceRequest.GetServiceUri("brief") : server["uri"] + "/service/brief.php", "LoadLicensePortals", r);
            }
            else
            {
                // T-partners always ask their partner server with its own token and ignore the
                // server argument's token and URI.
                r["token"] = WebserviceRequest.Environment["pdfmailerlicensepartnerpltoken"];
                res = WebserviceRequest.SendRequestIni(WebserviceRequest.Environment["pdfmailerlicensepartnerserveruri"] + "/service/brief.php", "LoadLicensePortals", r);
            }

            Dictionary<int, string> x = new Dictionary<int, string>();
            // Response keys must be numeric portal ids. For example, key "12" with value "Main"
            // becomes x[12] = "Main"; a non-numeric key throws.
            foreach (string k in res.Keys) x[int.Parse(k)] = res[k];
            // Stores the result in the cache that matches the call: the per-server entry or the
            // global one.
            return server != null ? _ServerPortals[server.AsInt("id")] = x : (_Portals = x);
        }

        public static Dictionary<int, string> Server()
        {
            if (_Server != null) return _Server;

            Ini r = new Ini();
            r["token"] = WebserviceRequest.Environment["pdfmailerlicensetoken"];
            Ini res = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("brief"), "LoadLicenseServer", r);

            Dictionary<int, string> x = new Dictionary<int, string>();
            foreach (string k in res.Keys) x[int.Parse(k)] = res[k];
            return _Server = x;
        }

        public static Dictionary<int, Ini> Accounts()
        {
            if (_Accounts != null) return _Accounts;

            Ini r = new Ini();
            r["token"] = WebserviceRequest.Environment["pdfmailerlicensetoken"];
            Ini res = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("brief"), "LoadLicenseAccounts", r);

            Dictionary<int, Ini> x = new Dictionary<int, Ini>();
            // Each response value is itself a serialized account. The response key is ignored and
            // the account's own "id" is used, so a later account with the same id replaces an
            // earlier one.
            foreach (string v in res.Values)
            {
                Ini acc = new Ini(v);
                x[acc.AsInt("id")] = acc;
            }
            return _Accounts = x;
        }

        public static Dictionary<string, string> Partner()
        {
            if (_Partner != null) return _Partner;

            Ini r = new Ini();
            // Partner data is requested with the session id rather than the license token, from
            // the pdfmailerlicense service.
            r["sid"] = WebserviceRequest.SessionId;
            return _Partner = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "LicensePartner", r).AsDictionary;
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

    }
}
