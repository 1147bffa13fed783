/*
 * Lists the modules reported by the "module" web service and sends install, uninstall, enable,
 * disable and settings-save requests for the selected module. The Portal property sets the scope
 * for all of these: null means global scope, sent as portal "-1" with global "1", while a chosen
 * portal sends its id with global "0". ReloadModules fetches the modules for the current scope
 * into Modules. RebuildModuleList then turns that cache into filtered, grouped list items, and
 * SetButtons fills the detail panel for the selected item. Each request carries the session id,
 * and each change request that succeeds ends in ReloadModules, so the list is refetched after
 * every accepted change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using cydavia.WebserviceCaller;
using System.IO;

namespace cydavia.OpenPortal
{
    public partial class Management_Modules_List : UserControl
    {
        #region Constructor

        /// <summary>
        /// Modules is created before InitializeComponent and the first reload, because
        /// RebuildModuleList iterates it. The sorter is installed before ReloadModules, so the
        /// first fill already goes through it. Portal starts null, so the first load is in global
        /// scope.
        /// </summary>
        public Management_Modules_List(Management_Modules dialog)
        {
            // Initialize dialog
            Dialog = dialog;

            // Initialize
            Modules = new List<Ini>();

            // Initialize
            InitializeComponent();

            // Initialize list
            ModuleList.SetGroupCollapse();

            // Sort list
            ModuleList.ListViewItemSorter = new ListViewSort(ModuleList, 1);

            // Reload modules
            this.ReloadModules();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The parent dialog
        /// </summary>
        public Management_Modules Dialog { get; private set; }

        /// <summary>
        /// The choosen portal
        /// </summary>
        public Ini Portal { get; private set; }

        /// <summary>
        /// List of all available modules
        /// </summary>
        private List<Ini> Modules { get; set; }

        #endregion

        #region Support

        /// <summary>
        /// With no selection, the Status and Uninstall buttons are disabled and the lower split
        /// panel is collapsed. With a selection, the detail panel is filled from the module's Ini,
        /// and three service calls are made: settings form, readme and license. Because of this,
        /// every selection change costs three round trips.
        /// </summary>
        private void SetButtons()
        {
            // Set button status
            bStatus.Enabled = bUninstall.Enabled = ModuleList.SelectedItems.Count > 0;

            // Check status
            if (bStatus.Enabled)
            {
                // Get module
                var module = ModuleList.SelectedItems[0].Tag as Ini;

                // Check status
                bDisable.Enabled = (Portal == null && module.AsBool("enabled")) || (Portal != null && module.AsBool("portalenabled"));
                // Enable and Disable are always opposites. In global scope the "enabled" flag
                // decides; with a portal chosen, "portalenabled" decides. RebuildModuleList uses
                // the same test to place the item in the Enabled or Disabled group.
                bEnable.Enabled = !bDisable.Enabled;

                // Show panel
                Split.Panel2Collapsed = false;

                // Set text
                lName.Text = module["name"];
                lDescription.Text = module["description"];
                lVersion.Text = module["version"];
                // An empty "largeicon" falls back to the built-in component image; otherwise the
                // picture box loads the image from the given location.
                if (module["largeicon"] == "")
                {
                    // ImageLocation is cleared first, so a location left by a previously selected
                    // module does not replace the built-in image.
                    pImage.ImageLocation = null;
                    pImage.Image = Properties.Resources.component;
                }
                else
                {
                    // Image is cleared so that nothing from the previous module remains while the
                    // new location loads.
                    pImage.Image = null;
                    pImage.ImageLocation = module["largeicon"];
                }

                // Clear
                Depencies.Items.Clear();
                // All three lists are cleared even when the module has no "depencies" section, so
                // entries from the previously selected module never remain.
                Depending.Items.Clear();
                Failed.Items.Clear();

                // Check if module has depencies
                if (module.ContainsKey("depencies"))
                {
                    // Initialize
                    var depencies = module.AsIni("depencies");

                    // Check depencies
                    if (depencies.ContainsKey("depencies"))
                    {
                        // Check
                        foreach (string d in depencies.AsIni("depencies").Values)
                            // Add dependcy
                            Depencies.Items.Add(this.GetDepencyText(d));
                    }

                    // Check depencies
                    if (depencies.ContainsKey("depending"))
                    {
                        // Check
                        foreach (string d in depencies.AsIni("depending").Values)
                            // Add dependcy
                            Depending.Items.Add(this.GetDepencyText(d));
                    }

                    // Check depencies
                    if (depencies.ContainsKey("failed"))
                    {
                        // Check
                        foreach (string d in depencies.AsIni("failed").Values)
                        {
                            // Add dependcy
                            Failed.Items.Add(this.GetDepencyText(d));
                        }
                    }
                }

                // Initalize
                Ini parm = new Ini();
                // The settings form is requested for the current scope, with the header and footer
                // included.
                parm["sid"] = WebserviceRequest.SessionId;
                parm["portal"] = Portal == null ? "-1" : Portal["id"];
                parm["includeHeaderFooter"] = "1";
                parm["global"] = Portal == null ? "1" : "0";
                parm["module"] = module["id"];
                // The returned HTML replaces the {html} placeholder in the settingsform template.
                // The result loads into the Settings browser, which bSave_Click later reads back.
                Settings.DocumentText = Properties.Resources.settingsform.Replace("{html}", WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("module"), "ModuleSettingsForm", parm));

                // Initalize
                parm = new Ini();
                parm["sid"] = WebserviceRequest.SessionId;
                parm["module"] = module["id"];
                // The readme is requested by module id alone, so it is the same in every scope.
                string result = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("module"), "GetModuleReadmeHtml", parm);
                // A null or empty reply removes the Readme tab. Otherwise the tab is reinserted
                // directly after Settings, which keeps it ahead of License, since License is
                // appended at the end.
                if (string.IsNullOrEmpty(result))
                {
                    if (Tabs.TabPages.Contains(tReadme))
                        Tabs.TabPages.Remove(tReadme);
                }
                else
                {
                    // Add tab
                    if (!Tabs.TabPages.Contains(tReadme))
                        Tabs.TabPages.Insert(Tabs.TabPages.IndexOf(tSettings) + 1, tReadme);

                    // Add content
                    ReadmeContent.DocumentText = Properties.Resources.readmecontent.Replace("{html}", result);
                }

                // Initalize
                parm = new Ini();
                parm["sid"] = WebserviceRequest.SessionId;
                parm["module"] = module["id"];
                result = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("module"), "GetModuleLicense", parm);
                // An empty reply hides the License tab. Otherwise the text is trimmed and its line
                // breaks become CRLF, because a multiline TextBox breaks lines only on CRLF. For
                // example, "a\r\nb\nc" loses its CRs to become "a\nb\nc", and then becomes
                // "a\r\nb\r\nc".
                if (string.IsNullOrEmpty(result))
                {
                    if (Tabs.TabPages.Contains(tLicense))
                        Tabs.TabPages.Remove(tLicense);
                }
                else
                {
                    // Add tab
                    if (!Tabs.TabPages.Contains(tLicense))
                        Tabs.TabPages.Add(tLicense);

                    // Add content
                    iLicense.Text = result.Trim().Replace("\r", "").Replace("\n", "\r\n");
                }

                // Select first tab
                Tabs.SelectedIndex = 0;

                // Ensure last item is visible
                ModuleList.SelectedItems[0].EnsureVisible();
            }
            else
                // Close panel
                Split.Panel2Collapsed = true;
        }

        /// <summary>
        /// Parses one dependency entry as an Ini and builds its display text. With exactly two
        /// entries, the values of keys "0" and "1" are joined; for example, "core" and "1.2" give
        /// "core - 1.2".
        /// </summary>
        private string GetDepencyText(string info)
        {
            // Parse
            Ini i = new Ini(info);

            // Get text
            switch (i.Count)
            {
                case 2: return i["0"] + " - " + i["1"];
                // Any other count shows only the "0" value, so a three-entry Ini loses its extra
                // values. "UNKNOWN" appears when key "0" is absent, which includes an empty entry.
                default: return i.ContainsKey("0") ? i["0"] : "UNKNOWN";
            }
        }

        /// <summary>
        /// Replaces the cached Modules with the server's list for the current scope. Each value of
        /// the returned Ini is itself parsed as an Ini describing one module. The view is then
        /// rebuilt from this cache.
        /// </summary>
        private void ReloadModules()
        {
            // Clear
            Modules.Clear();

            // Initialize
            Ini parm = new Ini();
            parm["sid"] = WebserviceRequest.SessionId;
            // After switching scope, the enabled flags in the reply are read as "enabled" in
            // global scope and as "portalenabled" with a portal chosen.
            parm["portal"] = Portal == null ? "-1" : Portal["id"];

            // Get modules
            foreach (string mod in WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("module"), "Modules", parm).Values)
                // Add module
                Modules.Add(new Ini(mod));

            // Rebuild
            this.RebuildModuleList();
        }

        /// <summary>
        /// Rebuilds the items from the cached Modules without contacting the server, so the filter
        /// timer can call it cheaply. The filter is a case-insensitive substring match against id,
        /// name and description. An empty filter shows every module; for example, typing "Log"
        /// becomes "log", which matches a module named "Blog".
        /// </summary>
        private void RebuildModuleList()
        {
            // Suspend
            ModuleList.SuspendLayout();
            // BeginUpdate and EndUpdate suppress repainting while the items are cleared and
            // re-added.
            ModuleList.BeginUpdate();

            // Clear
            ModuleList.Items.Clear();

            // Get filter
            string filter = iFilter.Text.ToLower();

            // Fill list
            foreach (var module in Modules)
            {
                // Check filter
                if (filter != "" && !module["id"].ToLower().Contains(filter) && !module["name"].ToLower().Contains(filter) && !module["description"].ToLower().Contains(filter))
                    continue;

                // Initialize
                var item = new ListViewItem();
                // The Tag holds the module Ini. SetButtons and all action handlers read the
                // selected module back from it.
                item.Tag = module;
                // The id is the item text, so it fills the ID column. The two sub-items follow the
                // column order Name, then Description.
                item.Text = module["id"];
                item.SubItems.Add(module["name"]);
                item.SubItems.Add(module["description"]);

                // Check if enabled
                if ((Portal == null && module.AsBool("enabled")) || (Portal != null && module.AsBool("portalenabled")))
                {
                    // Activated
                    item.ImageIndex = 0;

                    // Group
                    item.Group = ModuleList.Groups["gEnabled"];
                }
                else
                {
                    // Deactivated
                    item.ImageIndex = 1;

                    // Group
                    item.Group = ModuleList.Groups["gDisabled"];
                }

                // Add item
                ModuleList.Items.Add(item);
            }

            // Resume
            ModuleList.EndUpdate();
            // Rebuilding replaces every item, so the buttons and detail panel are refreshed for
            // whatever selection remains.
            ModuleList.ResumeLayout(true);

            // Set buttons
            this.SetButtons();
        }

        #endregion

        #region Events

        /// <summary>
        /// Refetches the modules from the server for the current scope and also reapplies the
        /// filter.
        /// </summary>
        private void bRrefresh_Click(object sender, EventArgs e)
        {
            // Reload
            this.ReloadModules();
        }

        /// <summary>
        /// Returning to global scope does nothing when already global, which avoids a needless
        /// refetch.
        /// </summary>
        private void bGlobal_Click(object sender, EventArgs e)
        {
            // Check
            if (Portal == null)
                return;

            // Reset
            Portal = null;

            // Update title
            bPortal.Text = "Global";

            // Reload
            this.ReloadModules();
        }

        /// <summary>
        /// On cancel, Portal, the title and the list all stay unchanged. The title shows the name
        /// and id; for example, name "Main" and id "3" give "Main (#3)".
        /// </summary>
        private void bSetPortal_Click(object sender, EventArgs e)
        {
            // Initialize
            using (var dp = new SelectPortalDialog())
            {
                // Show dialog
                dp.ShowDialog();

                // Check if cancelled
                if (dp.Cancelled)
                    return;

                // Set portal
                Portal = dp.SelectedPortal;

                // Update title
                bPortal.Text = Portal["name"] + " (#" + Portal["id"] + ")";

                // Reload
                this.ReloadModules();
            }
        }

        /// <summary>
        /// Any file not ending in .php, compared case-insensitively, is sent as a package with
        /// isZip true. An empty string reply is shown as a refusal.
        /// </summary>
        private void bInstall_Click(object sender, EventArgs e)
        {
            // Get file
            if (ofd.ShowDialog() == DialogResult.Cancel)
                return;

            // Check if zip
            bool zip = Path.GetExtension(ofd.FileName).ToLower() != ".php";

            // Initialize
            Ini parm = new Ini();
            parm["sid"] = WebserviceRequest.SessionId;
            // The whole file is read into memory and sent Base64-encoded in a single request.
            parm["module"] = Convert.ToBase64String(File.ReadAllBytes(ofd.FileName));
            parm.SetBool("isZip", zip);
            // Only a single .php file sends its file name; a package sends an empty name.
            parm["modulefilename"] = zip ? "" : Path.GetFileName(ofd.FileName);

            // Check result
            if (WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("module"), "InstallModule", parm) == "")
                MessageBox.Show("The server refused to install the module.", "Installation refused", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                // Reload
                this.ReloadModules();
        }

        /// <summary>
        /// Confirmation is always asked: uninstall sends no portal, so it always affects the
        /// module on the server, even with a portal chosen.
        /// </summary>
        private void bUninstall_Click(object sender, EventArgs e)
        {
            // The box offers only Yes and No, so only No cancels the uninstall.
            if (MessageBox.Show("Do you really want to uninstall the module?", "Uninstall module", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Initialize
            var module = ModuleList.SelectedItems[0].Tag as Ini;
            Ini parm = new Ini();
            parm["sid"] = WebserviceRequest.SessionId;
            parm["module"] = module["id"];

            // Check result
            if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("module"), "UninstallModule", parm))
                MessageBox.Show("The server refused the module deinstallation.", "Deinstallation refused", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                // Reload
                this.ReloadModules();
        }

        /// <summary>
        /// Activates the selected module in the current scope. SetButtons enables this item only
        /// when the module is disabled in that scope.
        /// </summary>
        private void bEnable_Click(object sender, EventArgs e)
        {
            // Initialize
            var module = ModuleList.SelectedItems[0].Tag as Ini;
            Ini parm = new Ini();
            parm["sid"] = WebserviceRequest.SessionId;
            parm["portal"] = Portal == null ? "-1" : Portal["id"];
            parm["module"] = module["id"];
            // This value is the only difference between the activation and deactivation requests.
            parm["enabled"] = "1";
            parm["global"] = Portal == null ? "1" : "0";

            // Check result
            if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("module"), "ModuleActivation", parm))
                MessageBox.Show("The server refused the module activation.", "Activation refused", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                // Reload
                this.ReloadModules();
        }

        /// <summary>
        /// Confirmation is asked only in global scope. Deactivation for a chosen portal proceeds
        /// without asking.
        /// </summary>
        private void bDisable_Click(object sender, EventArgs e)
        {
            // Check if global
            if (Portal == null && MessageBox.Show("Do you really want to deactivate the module for all portals?", "Deactivate module", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Initialize
            var module = ModuleList.SelectedItems[0].Tag as Ini;
            Ini parm = new Ini();
            parm["sid"] = WebserviceRequest.SessionId;
            parm["portal"] = Portal == null ? "-1" : Portal["id"];
            parm["module"] = module["id"];
            parm["enabled"] = "0";
            parm["global"] = Portal == null ? "1" : "0";

            // Check result
            if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("module"), "ModuleActivation", parm))
                MessageBox.Show("The server refused the module deactivation.", "Deactivation refused", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                // Reload
                this.ReloadModules();
        }

        /// <summary>
        /// Debounces the filter: each keystroke restarts the 300 ms timer, so the list is rebuilt
        /// once typing pauses. For example, five characters typed 100 ms apart cause a single
        /// rebuild, 300 ms after the last one.
        /// </summary>
        private void iFilter_TextChanged(object sender, EventArgs e)
        {
            // Check timer
            FilterTimer.Stop();
            FilterTimer.Start();
        }

        /// <summary>
        /// The timer is stopped first, so the rebuild runs once per pause instead of every 300 ms.
        /// </summary>
        private void FilterTimer_Tick(object sender, EventArgs e)
        {
            // Stop timer
            FilterTimer.Stop();

            // Rebuild list
            this.RebuildModuleList();
        }

        /// <summary>
        /// Each selection change refreshes the buttons and detail panel, including the three
        /// service calls in SetButtons.
        /// </summary>
        private void ModuleList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set buttons
            this.SetButtons();
        }

        /// <summary>
        /// Sends the values entered in the Settings browser for the selected module in the current
        /// scope, then reloads the list on success.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            // Initialize
            Ini parm = new Ini();
            parm["sid"] = WebserviceRequest.SessionId;
            parm["portal"] = Portal == null ? "-1" : Portal["id"];
            parm["module"] = (ModuleList.SelectedItems[0].Tag as Ini)["id"];
            // The values come from the form that SetButtons loaded for this module and scope,
            // serialized as one Ini string.
            parm["data"] = Tools.GetSettings(Settings).AsString;
            parm["global"] = Portal == null ? "1" : "0";

            // Check result
            if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("module"), "UpdateModuleSettings", parm))
                MessageBox.Show("The server refused to update the module settings.", "Update failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                // Reload
                this.ReloadModules();
        }

        #endregion
    }
}
