/*
 * Shows the portal's groups in a ListView split into Internal, Portal and Individual sections, and
 * lets the user add, edit, delete and filter them. Records flow from CachedLists.Groups through
 * ReloadGroupData into the Groups dictionary, and RebuildGroupList turns that dictionary into list
 * items tagged with their Ini records. Add, edit, delete and refresh all end by reloading Groups
 * and rebuilding, while the filter box only rebuilds from the dictionary already held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Dynamic;
using cydavia.WebserviceCaller;


namespace cydavia.OpenPortal
{
	public partial class Management_Groups_List: UserControl
	{
		public Management_Groups_List(Management_Groups dialog)
		{
			this.Dialog = dialog;
			InitializeComponent();
			GroupList.SetGroupCollapse();
			ReloadData();
		}

		public Management_Groups Dialog { get; private set; }
		public Dictionary<string, Ini> User { get; set; }
		public Dictionary<string, Ini> Groups { get; set; }

		private void SetButtons()
		{
			bEditGroup.Enabled = bDeleteGroup.Enabled =
				GroupList.SelectedItems.Count > 0;
		}

		private void bAddGroup_Click(object sender, EventArgs e)
		{
			try
			{
				using(GroupDialog dlg = new GroupDialog(null))
				{
					dlg.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// The list is reloaded whatever the dialog returned or threw, but the group cache is
			// not cleared here first.
			Groups = ReloadGroupData();
			RebuildGroupList();
		}

		private void bEditGroup_Click(object sender, EventArgs e)
		{
			try
			{
				// Reads the first selected item; SetButtons disables this button when nothing is
				// selected, and the double-click handler checks the count before clicking it.
				using(GroupDialog dlg = new GroupDialog(GroupList.SelectedItems[0].Tag as Ini))
				{
					dlg.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Groups = ReloadGroupData();
			RebuildGroupList();
		}

		private void bDeleteGroup_Click(object sender, EventArgs e)
		{
			List<Ini> selected_list = new List<Ini>();
			foreach(ListViewItem lvi in GroupList.SelectedItems)
			{
				Ini selected_group = lvi.Tag as Ini;
				// Groups with a non-empty intname are module-managed and skipped, so only
				// Individual groups reach the delete requests.
				if(selected_group["intname"] != "")
					continue;
				selected_list.Add(selected_group);
			}
			if(selected_list.Count < 1)
			{
				MessageBox.Show("All selected groups are internal groups that are managed automatted my a module. Those groups can't be deleted manually.", "Deleting not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if(MessageBox.Show("Do you really want " + selected_list.Count.ToString() + " group(s) to be deleted?", "Delete group(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			int success = 0;
			int error = 0;
			foreach(Ini selected_group_item in selected_list)
			{
				try
				{
					Ini args = new Ini();
					args["sid"] = WebserviceRequest.SessionId;
					args["id"] = selected_group_item["id"];
					// Each group gets its own DeleteGroup call to the acl service; a false reply
					// counts as an error and the loop goes on.
					bool ret = WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("acl"), "DeleteGroup", args);
					if(ret)
						success++;
					else
						error++;
				}
				catch(Exception ex)
				{
					// An exception also counts as an error but ends the loop, so later groups are
					// never sent.
					error++;
					MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					break;
				}
			}
			List<string> list = new List<string>();
			if(success > 0)
				list.Add(success.ToString() + " group(s) were deleted.");
			if(error > 0)
				list.Add("When deleting " + error.ToString() + " group(s) an error occurs.");
			// With three groups where the second throws, success and error are both 1 and the
			// message shows two lines separated by a blank line.
			MessageBox.Show(string.Join("\n\n", list.ToArray()), "Group(s) were deleted",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			// The group cache is dropped only when something was deleted, before ReloadGroupData
			// reads it again.
			if(success > 0)
				CachedLists.Groups = null;
			Groups = ReloadGroupData();
			RebuildGroupList();
		}

		private void iGroupFilter_TextChanged(object sender, EventArgs e)
		{
			// Restarting the 300 ms timer on each keystroke means typing "adm" quickly rebuilds
			// once, 300 ms after the last key, because the Tick handler stops the timer.
			FilterGroupsTimer.Stop();
			FilterGroupsTimer.Start();
		}

		private void GroupList_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetButtons();
		}

		private void GroupList_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(GroupList.SelectedItems.Count > 0)
				bEditGroup.PerformClick();
		}

		private void FilterGroupsTimer_Tick(object sender, EventArgs e)
		{
			FilterGroupsTimer.Stop();
			RebuildGroupList();
		}

		public void RebuildGroupList()
		{
			GroupList.SuspendLayout();
			GroupList.BeginUpdate();
			GroupList.Items.Clear();
			string filter = iGroupFilter.Text.ToLower();
			foreach(string item in Groups.Keys)
			{
				// An item is kept when the lower-cased filter is empty or occurs in its
				// lower-cased id, name or intname; filter "ad" keeps a group named "Admins".
				if(filter != "" &&
					!Groups[item]["id"].ToLower().Contains(filter) &&
					!Groups[item]["name"].ToLower().Contains(filter) &&
					!Groups[item]["intname"].ToLower().Contains(filter))
					continue;
				ListViewItem lvi = new ListViewItem();
				lvi.ImageIndex = 0;
				lvi.Tag = Groups[item];
				lvi.Text = item;
				lvi.ToolTipText = Groups[item]["intname"] == "" ? item : Groups[item]["intname"];
				if(Groups[item]["intname"] == "")
				{
					lvi.Group = GroupList.Groups["lInd"];
				}
				else if(SelectGroupDialog.RX_PORTALGROUP.IsMatch(Groups[item]["intname"]))
				{
					lvi.Group = GroupList.Groups["lPortal"];
				}
				else
				{
					lvi.Group = GroupList.Groups["lIntern"];
				}
				GroupList.Items.Add(lvi);
			}
			GroupList.EndUpdate();
			GroupList.ResumeLayout(true);
			// Items.Clear drops the selection, so the Edit and Delete buttons are updated
			// afterwards.
			SetButtons();
		}

		private void ReloadData()
		{
			User = Management_User_List.ReloadUserData();
			Groups = ReloadGroupData();
			RebuildGroupList();
		}

		private void bRefresh_Click(object sender, EventArgs e)
		{
			// Clearing the cache here is what sets Refresh apart from the reloads after add and
			// edit.
			CachedLists.Groups = null;
			ReloadData();
		}

		/// <summary>
		/// Builds a dictionary keyed by group name, so of two groups with the same name the later
		/// one wins. Returns an empty dictionary after showing any exception.
		/// </summary>
		public static Dictionary<string, Ini> ReloadGroupData()
		{
			try
			{
				Dictionary<string, Ini> group = new Dictionary<string, Ini>();
				foreach(Ini group_item in CachedLists.Groups)
					group[group_item["name"]] = group_item;
				return group;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return new Dictionary<string, Ini>();
		}
	}
}
