/*
 * Builds the main window: a list of plugins docked on the left, grouped by category, next to a
 * panel that fills the rest and hosts one plugin control at a time. Selecting an item passes the
 * plugin stored in its Tag to Show, which hides the plugin shown so far, swaps the panel's content
 * and shows the new one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// Lists the plugins by category and hosts the chosen one.
    /// </summary>
    public class MainForm : Form
    {
        private readonly ListView PluginList = new ListView { Dock = DockStyle.Left, Width = 180, View = View.SmallIcon, MultiSelect = false, HideSelection = false, SmallImageList = new ImageList() };
        private readonly Panel Host = new Panel { Dock = DockStyle.Fill };

        public MainForm(IEnumerable<IManagementPlugin> plugins)
        {
            Text = "OpenPortal management - " + WebserviceRequest.BaseURI;
            ClientSize = new System.Drawing.Size(1100, 700);
            foreach (var p in plugins.OrderBy(p => p.Category).ThenBy(p => p.PluginName))
            {
                // Groups are looked up by their category key, so plugins of one category share a
                // group, and the outer sort adds the groups in alphabetical order.
                var group = PluginList.Groups[p.Category] ?? PluginList.Groups.Add(p.Category, p.Category);
                // The icon is stored under the plugin name, which the item then uses as its image
                // key; a plugin without an icon gets a key that names no image.
                if (p.PluginIcon != null) PluginList.SmallImageList.Images.Add(p.PluginName, p.PluginIcon);
                PluginList.Items.Add(new ListViewItem(p.PluginName, p.PluginName, group) { Tag = p });
            }
            PluginList.SelectedIndexChanged += (s, e) => { if (PluginList.SelectedItems.Count > 0) Show((IManagementPlugin)PluginList.SelectedItems[0].Tag); };
            // Host is added before PluginList, so docking places the list on the left edge first
            // and the panel fills what is left.
            Controls.Add(Host);
            Controls.Add(PluginList);
        }

        public IManagementPlugin Current { get; private set; }

        /// <summary>Hides the plugin shown so far and shows this one.</summary>
        public void Show(IManagementPlugin plugin)
        {
            // Choosing the plugin already shown does nothing, so it is not hidden and shown again.
            if (plugin == Current) return;
            Current?.HideControl();
            Host.Controls.Clear();
            Current = plugin;
            // The cast requires each plugin to be a Control; any other implementation throws
            // InvalidCastException here.
            Host.Controls.Add((Control)plugin);
            plugin.ShowControl();
        }
    }
}
