/*
 * Shows the designs of one table, fetched from the "table" web service with the "TableDesigns"
 * call and scoped to a portal id, or to -1 when no portal is set. ReloadDesigns refills the
 * Designs list and then calls RebuildTable, which draws one row per design and keeps that design's
 * Ini in the row's Tag. Every later action reads the design back from that Tag. Selecting a row
 * sets the button states and fills the lower split panel with a selections control and the column
 * list. Add, Edit, Delete, the portal switch and Refresh all end by calling ReloadDesigns.
 */
namespace cydavia.OpenPortal
{
  using cydavia.WebserviceCaller;
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;

  /// <summary>Management area for table designs.</summary>
  public partial class Management_Tables_Designs : UserControl, IManagementPluginControl
  {
    /// <summary>Designs manager.</summary>
    /// <param name="dialog">Management dialog</param>
    /// <param name="table">Definition of the table to display</param>
    /// <param name="parentDialog">Previous dialog for returning</param>
    /// <param name="portal">Definition of the portal (optional)</param>
    /// <param name="selection">Definition of the selection (optional)</param>
    public Management_Tables_Designs(IManagementPlugin dialog, Ini table, IManagementPluginControl parentDialog, Ini portal = null, Ini selection = null)
    {
      this.Portal = portal;
      this.Table = table;
      this.Dialog = dialog;
      this.ParentDialog = parentDialog;
      this.Selection = selection;
      // Designs must exist before the call to ReloadDesigns at the end of the constructor, because
      // that method starts by clearing it.
      this.Designs = new List<Ini>();
      InitializeComponent();

      // Columns 1 and 10 sort as integers; all other columns sort as text. Column 9 holds only
      // "X" or "-", so it sorts as text too.
      this.DesignList.ListViewItemSorter = new ListViewSort(this.DesignList, 0, SortOrder.Ascending, new Dictionary<int, ListViewSort.ColumnType>() {
        { 1, ListViewSort.ColumnType.Numeric },
        { 9, ListViewSort.ColumnType.String },
        { 10, ListViewSort.ColumnType.Numeric }
      });
      // The lower panel stays hidden until a row is selected; DesignList_SelectedIndexChanged
      // opens it and closes it again.
      this.Split.Panel2Collapsed = true;
      // With no parent there is nothing for bBack_Click to return to, so the Back button and its
      // separator are hidden.
      if (parentDialog == null) this.toolStripSeparator1.Visible = this.bBack.Visible = false;
      if (selection == null)
      {
        // bView_Click reads the id of Selection, so View is offered only when a selection was
        // passed in.
        this.toolStripSeparator3.Visible = this.bView.Visible = false;
      }
      else
      {
        // With a fixed selection the Selections tab is removed, and
        // DesignList_SelectedIndexChanged also skips building its control.
        this.Tabs.TabPages.Remove(this.tSelections);
      }
      if (this.Portal != null)
      {
        // A portal given to the constructor hides the portal switcher, so this view stays on that
        // portal; the label takes the form "name (#id)".
        this.toolStripSeparator5.Visible = this.bPortal.Visible = false;
        this.bPortal.Text = this.Portal["name"] + " (#" + this.Portal["id"] + ")";
      }
      // Adds the table name to the Refresh label, for example "Refresh (orders)".
      this.bRefresh.Text += " (" + this.Table["name"] + ")";
      this.ReloadDesigns();
    }

    /// <summary>Portal instance (may be null for global)</summary>
    public Ini Portal { get; private set; }

    /// <summary>Table instance</summary>
    public Ini Table { get; private set; }

    /// <summary>Selection instance</summary>
    public Ini Selection { get; set; }

    /// <summary>Management dialog</summary>
    public IManagementPlugin Dialog { get; private set; }

    /// <summary>Previous dialog to return to</summary>
    public IManagementPluginControl ParentDialog { get; private set; }

    /// <summary>List of all known table designs</summary>
    public List<Ini> Designs { get; private set; }

    /// <summary>Update the buttons</summary>
    private void SetButtons()
    {
      // Edit, View and Permissions act only on the first selected row, while Delete acts on all
      // selected rows; each needs at least one.
      this.bView.Enabled = this.bEdit.Enabled = this.bDelete.Enabled = this.bACL.Enabled = this.DesignList.SelectedItems.Count > 0;
    }

    /// <summary>Reload all known table designs</summary>
    private void ReloadDesigns()
    {
      try
      {
        // The list is cleared before the request, so if the request fails the table is redrawn
        // empty.
        Designs.Clear();
        Ini request = new Ini();
        request["sid"] = WebserviceRequest.SessionId;
        request["portal"] = Portal == null ? "-1" : Portal["id"];
        request["table"] = Table["name"];
        // Each value in the response is itself a serialized Ini holding one design; the keys are
        // not used.
        var o = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "TableDesigns", request).Values;
        foreach (string t in o) Designs.Add(new Ini(t));
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      // Runs even after an exception, so the table always matches what is now in Designs.
      this.RebuildTable();
    }

    /// <summary>Rebuild the table in the UI</summary>
    private void RebuildTable()
    {
      this.DesignList.SuspendLayout();
      this.DesignList.BeginUpdate();
      this.DesignList.Items.Clear();
      foreach (Ini d in this.Designs)
      {
        ListViewItem item = new ListViewItem();
        item.Tag = d;
        item.Text = d["name"];
        item.SubItems.Add(d["id"]);
        // A form counts as present when its id is greater than 0.
        item.SubItems.Add(d.AsInt("addform") > 0 ? "X" : "-");
        item.SubItems.Add(d.AsInt("editform") > 0 ? "X" : "-");
        item.SubItems.Add(d.AsInt("viewform") > 0 ? "X" : "-");
        item.SubItems.Add(d.AsBool("deleteable") ? "X" : "-");
        String s = "-";
        // Shows "-" when the design is not selectable, "S" for single select and "M" for
        // multi-select.
        if (d.AsBool("selectable")) s = d.AsBool("multiselect") ? "M" : "S";
        item.SubItems.Add(s);
        item.SubItems.Add(d.AsBool("searchable") ? "X" : "-");
        item.SubItems.Add(d.AsBool("sortable") ? "X" : "-");
        item.SubItems.Add(d.AsBool("pagination") ? "X" : "-");
        // Shows the number of entries under settings/columns, which is the same set that SetDesign
        // lists.
        item.SubItems.Add(d.AsIni("settings").AsIni("columns").Count.ToString());
        this.DesignList.Items.Add(item);
      }
      this.DesignList.EndUpdate();
      this.DesignList.ResumeLayout(true);
      this.SetButtons();
    }

    /// <summary>Return to the previous page</summary>
    private void bBack_Click(object sender, EventArgs e)
    {
      // Hands the dialog back to the parent view before this control disposes itself.
      this.Dialog.ActivateControl(this.ParentDialog as Control);
      this.Dispose();
    }

    /// <summary>Refresh the view</summary>
    private void bRefresh_Click(object sender, EventArgs e)
    {
      this.ReloadDesigns();
    }

    /// <summary>Add a new design</summary>
    private void bAdd_Click(object sender, EventArgs e)
    {
      using (TableDesignDialog dialog = new TableDesignDialog(Portal, null))
      {
        dialog.ShowDialog();
        // If the dialog is cancelled, the list is not reloaded.
        if (dialog.Cancelled) return;
        this.ReloadDesigns();
      }
    }

    /// <summary>Edit a design</summary>
    private void bEdit_Click(object sender, EventArgs e)
    {
      // With several rows selected, only the first one is edited.
      using (TableDesignDialog dialog = new TableDesignDialog(Portal, DesignList.SelectedItems[0].Tag as Ini))
      {
        dialog.ShowDialog();
        if (dialog.Cancelled) return;
        this.ReloadDesigns();
      }
    }

    /// <summary>Delete one or more designs</summary>
    private void bDelete_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Do you really want to delete " + DesignList.SelectedItems.Count.ToString() + " selected design(s)?", "Delete design(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
      int success = 0;
      int error = 0;
      try
      {
        Ini request = new Ini();
        request["sid"] = WebserviceRequest.SessionId;
        foreach (ListViewItem selected in this.DesignList.SelectedItems)
        {
          Ini d = selected.Tag as Ini;
          // One request object is reused for all rows, and its id is overwritten for each row.
          request["portal"] = Portal == null ? "-1" : Portal["id"];
          request["id"] = d["id"];
          // A false reply counts as an error. An exception stops the loop, and the remaining rows
          // are counted neither as successes nor as errors.
          if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("table"), "DeleteDesign", request))
          {
            success++;
          }
          else
          {
            error++;
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      // For example, with 3 rows selected where 2 calls return true and 1 returns false, the
      // message shows both "2 design(s) was/were deleted." and the error line for 1. When nothing
      // succeeded, only the warning is shown.
      if (success > 0)
      {
        List<String> r = new List<String>();
        if (success > 0) r.Add(success.ToString() + " design(s) was/were deleted.");
        if (error > 0) r.Add("When deleting " + error.ToString() + " design(s) an error occoured.");
        MessageBox.Show(String.Join("\n\n", r.ToArray()), "Design(s) deleted", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        MessageBox.Show("No design was deleted.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      // Reloads in every case, so rows that were deleted disappear and failed ones stay.
      this.ReloadDesigns();
    }

    /// <summary>Edit the permissions of an existing design</summary>
    private void bACL_Click(object sender, EventArgs e)
    {
      Ini selected = this.DesignList.SelectedItems[0].Tag as Ini;
      Ini request = new Ini();
      request["sid"] = WebserviceRequest.SessionId;
      // The design carries its ACL object id under "_aclid" and its ACL type under "_acltype".
      request["oid"] = selected["_aclid"];
      Ini acl = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", request);
      // An empty reply is treated as a failure to load the ACL object.
      if (acl.Count < 1)
      {
        MessageBox.Show("Failed to load the ACL object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        using (PermissionDialog dialog = new PermissionDialog(int.Parse(acl["id"]), selected["_acltype"]))
        {
          dialog.ShowDialog();
        }
      }
    }

    /// <summary>A new design was selected</summary>
    private void DesignList_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.SetButtons();

      if (DesignList.SelectedItems.Count < 1)
      {
        this.Split.Panel2Collapsed = true;
      }
      else
      {
        this.Split.Panel2Collapsed = false;
        if (this.Selection == null)
        {
          // The selections control is built once, on the first selection; after that the same
          // control is reused and only its Design is swapped.
          if (this.tSelections.Controls.Count < 1)
          {
            Control select = new Management_Tables_Selections(this.Dialog, this.Table, null, this.Portal, this.DesignList.SelectedItems[0].Tag as Ini);
            this.tSelections.Controls.Add(select);
            select.Dock = DockStyle.Fill;
          }
          else
          {
            (this.tSelections.Controls[0] as Management_Tables_Selections).Design = this.DesignList.SelectedItems[0].Tag as Ini;
          }
        }
        // The Columns tab follows the first selected design whether or not a selection is fixed.
        this.ColList.SetDesign(this.DesignList.SelectedItems[0].Tag as Ini);
        this.DesignList.SelectedItems[0].EnsureVisible();
      }
    }

    /// <summary>Allow double clicking</summary>
    private void DesignList_DoubleClick(object sender, EventArgs e)
    {
      // Double-click opens View when it is available and falls back to Edit otherwise.
      if (this.bView.Visible && this.bView.Enabled)
      {
        this.bView.PerformClick();
      }
      else
      {
        this.bEdit.PerformClick();
      }
    }

    /// <summary>Use global designs</summary>
    private void bGlobal_Click(object sender, EventArgs e)
    {
      // Clearing Portal makes ReloadDesigns send "-1", which requests the global designs.
      this.Portal = null;
      this.bPortal.Text = "Global";
      this.ReloadDesigns();
    }

    /// <summary>Select portal</summary>
    private void bSelectPortal_Click(object sender, EventArgs e)
    {
      using (SelectPortalDialog dialog = new SelectPortalDialog())
      {
        dialog.ShowDialog();
        // If the dialog is cancelled, the current portal and list stay as they are.
        if (dialog.Cancelled) return;
        this.Portal = dialog.SelectedPortal;
        this.bPortal.Text = this.Portal["name"] + " (#" + this.Portal["id"] + ")";
        this.ReloadDesigns();
      }
    }

    /// <summary>Show the data dialog</summary>
    private void bView_Click(object sender, EventArgs e)
    {
      try
      {
        // This runs only when bView is visible, which the constructor allows only when Selection
        // is non-null. The portal id is passed as -1 when no portal is set.
        new TableDataDialog(this.Portal == null ? -1 : this.Portal.AsInt("id"), (this.DesignList.SelectedItems[0].Tag as Ini).AsInt("id"), this.Selection.AsInt("id"), true).Show();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
}
