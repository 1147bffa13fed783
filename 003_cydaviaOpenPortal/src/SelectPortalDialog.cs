/*
 * Shows the cached portals as a table of ID and Name and hands back the chosen portal through
 * SelectedPortal. Cancelled turns false only when Choose is clicked. Choose stays disabled until a
 * row is selected, and both a double click and Enter go through that button.
 */
using System;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
  /// <summary>
  /// Lets the user choose one of the cached portals.
  /// </summary>
  public class SelectPortalDialog : Form
  {
    private readonly ListView PortalList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
    private readonly Button bChoose = new Button { Text = "&Choose", Dock = DockStyle.Bottom, Enabled = false };

    public SelectPortalDialog()
    {
      // Starts true so that any close other than Choose reports a cancel.
      Cancelled = true;
      Text = "Select portal";
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new System.Drawing.Size(360, 300);
      PortalList.Columns.Add("ID", 50);
      PortalList.Columns.Add("Name", 280);
      // Each row keeps its whole portal Ini in Tag, which SelectedPortal returns.
      foreach (Ini portal in CachedLists.Portals)
        PortalList.Items.Add(new ListViewItem(new[] { portal["id"], portal["name"] }) { Tag = portal });
      PortalList.SelectedIndexChanged += (s, e) => bChoose.Enabled = PortalList.SelectedItems.Count > 0;
      // PerformClick does nothing while the button is disabled, so a double click with no row
      // selected chooses nothing.
      PortalList.MouseDoubleClick += (s, e) => bChoose.PerformClick();
      bChoose.Click += (s, e) => { Cancelled = false; Close(); };
      Controls.Add(PortalList);
      Controls.Add(bChoose);
      AcceptButton = bChoose;
    }

    public bool Cancelled { get; private set; }

    /// <summary>
    /// Meant to be read after the dialog closes; it is null when no row is selected.
    /// </summary>
    public Ini SelectedPortal => PortalList.SelectedItems.Count > 0 ? PortalList.SelectedItems[0].Tag as Ini : null;
  }
}
