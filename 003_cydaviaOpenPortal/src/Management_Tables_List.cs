/*
 * Lists the tables served by the "table" web service, either globally or for a chosen portal.
 * ReloadTableData fills the Tables dictionary with one Ini per table and then calls
 * RebuildTableList, which redraws the ListView and calls SetButtons to enable the toolbar for the
 * selection. Switching portal updates Portal and reloads. The Designs, Selections and Forms
 * buttons pass the selected table's Ini, this list and Portal to a child control through
 * Dialog.ActivateControl, and Permissions opens a PermissionDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
	/// <summary>
	/// Management control listing the portal tables.
	/// </summary>
	public partial class Management_Tables_List : UserControl, IManagementPluginControl
	{
		public Management_Tables_List(IManagementPlugin dialog)
		{
			Dialog = dialog;
			Tables = new Dictionary<string, Ini>();
			InitializeComponent();
			// Keeps the list sorted by the Name column, in ascending order.
			TableList.ListViewItemSorter = new ListViewSort(TableList, 0, SortOrder.Ascending, null);
			// Portal is still null here, so the first load uses global scope.
			ReloadTableData();
		}


		public IManagementPlugin Dialog { get; private set; }
		public Ini Portal { get; private set; }
		public Dictionary<string, Ini> Tables { get; private set; }



		private void SetButtons()
		{
			Ini ini = TableList.SelectedItems.Count > 0 ? TableList.SelectedItems[0].Tag as Ini : null;
			// Permissions can only be used on a table whose aclid is not empty.
			bACL.Enabled = ini != null && ini["aclid"] != "";
			bDesign.Enabled = bSelections.Enabled = bForms.Enabled = ini != null && TableList.SelectedItems.Count > 0;
		}


		private void ReloadTableData()
		{
			try
			{
				Tables.Clear();
				Ini ini = new Ini();
				ini["sid"] = WebserviceRequest.SessionId;
				// The value "-1" stands for global scope when no portal is selected.
				ini["portal"] = Portal == null ? "-1" : Portal["id"];
				// Each key in this response is a table name and its value is stored as the design
				// count.
				Ini data = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "TableNames", ini);
				foreach (string key in data.Keys)
				{
					Ini o = new Ini();
					o["name"] = key;
					o["designs"] = data[key];
					Tables[key] = o;
				}
				data = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "TableAclIds", ini);
				foreach (string key in data.Keys)
				{
					// Each value holds two comma-separated parts: for example "a,7" sets object to
					// "a" and aclid to "7". The key must already have been added from TableNames.
					string[] kv = data[key].Split(",".ToCharArray());
					Ini o = Tables[key];
					o["aclid"] = kv[1];
					o["object"] = kv[0];
				}
			}
			catch (Exception ex)
			{
				// Whatever was loaded before the error is still shown in the list.
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			RebuildTableList();
		}


		private void RebuildTableList()
		{
			TableList.SuspendLayout();
			TableList.BeginUpdate();
			TableList.Items.Clear();
			foreach (Ini table in Tables.Values)
			{
				ListViewItem item = new ListViewItem();
				item.Tag = table;
				item.Text = table["name"];
				item.ToolTipText = table["object"];
				// The ACL column shows X when an aclid is set, and the design column shows X when
				// the design count is above zero.
				item.SubItems.Add(table["aclid"] == "" ? "-" : "X");
				item.SubItems.Add(table.AsInt("designs") > 0 ? "X" : "-");
				TableList.Items.Add(item);
			}
			TableList.EndUpdate();
			TableList.ResumeLayout(true);
			SetButtons();
		}



		private void TableList_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetButtons();
		}



		private void bRefresh_Click(object sender, EventArgs e)
		{
			ReloadTableData();
		}


		private void bACL_Click(object sender, EventArgs e)
		{
			Ini table = TableList.SelectedItems[0].Tag as Ini;
			Ini ini = new Ini();
			ini["sid"] = WebserviceRequest.SessionId;
			ini["oid"] = table["aclid"];
			Ini data = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", ini);
			// An empty response means the ACL object could not be loaded.
			if (data.Count < 1)
			{
				MessageBox.Show("Failed to load the ACL object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				using (PermissionDialog dialog = new PermissionDialog(int.Parse(data["id"]), table["object"]))
				{
					dialog.ShowDialog();
				}
			}
		}


		private void bGlobal_Click(object sender, EventArgs e)
		{
			Portal = null;
			bPortal.Text = "Global";
			ReloadTableData();
		}


		private void bSetPortal_Click(object sender, EventArgs e)
		{
			using (SelectPortalDialog dialog = new SelectPortalDialog())
			{
				dialog.ShowDialog();
				if (dialog.Cancelled) return;
				Portal = dialog.SelectedPortal;
				bPortal.Text = Portal["name"] + " (#" + Portal["id"] + ")";
				ReloadTableData();
			}
		}


		private void TableList_DoubleClick(object sender, EventArgs e)
		{
			// PerformClick does nothing while bACL is disabled, so a double-click only opens
			// permissions for a table that has an aclid.
			if (TableList.SelectedItems.Count > 0)
				bACL.PerformClick();
		}


		private void bDesign_Click(object sender, EventArgs e)
		{
			Dialog.ActivateControl(new Management_Tables_Designs(Dialog, TableList.SelectedItems[0].Tag as Ini, this, Portal, null));
		}


		private void bSelections_Click(object sender, EventArgs e)
		{
			Dialog.ActivateControl(new Management_Tables_Selections(Dialog, TableList.SelectedItems[0].Tag as Ini, this, Portal, null));
		}


		private void bForms_Click(object sender, EventArgs e)
		{
			Dialog.ActivateControl(new Management_Tables_Forms(Dialog, this, Portal, TableList.SelectedItems[0].Tag as Ini));
		}
	}
}
