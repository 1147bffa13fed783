/*
 * Loads portal records from the "portal" web service into Portals, keyed by numeric id, and shows
 * them in a filtered list view whose items carry their Ini record in Tag. Toolbar handlers read
 * the selected items' Tag records and send one web service request per portal. Most of them then
 * call ReloadPortalData, which re-fetches everything and rebuilds the list through
 * RebuildPortalList and SetButtons. Typing in the filter box does not rebuild right away:
 * FilterTimer waits for a pause in typing first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal {
	/// <summary>
	/// View portals with properties, edit and delete them
	/// </summary>
	public partial class Management_Portals_List : UserControl {
		/// <summary>
		/// Management dialog hosting the portal list
		/// </summary>
		public Management_Portals Dialog { get; private set; }

		/// <summary>
		/// Portal data
		/// </summary>
		public Dictionary<int, Ini> Portals { get; private set; }

		/// <summary>
		/// Initialise the Portal management
		/// </summary>
		/// <param name="dialog"></param>
		public Management_Portals_List(Management_Portals dialog) {
			Dialog = dialog;
			// Portals must exist before ReloadPortalData runs at the end of the constructor,
			// because that method starts by clearing it.
			Portals = new Dictionary<int, Ini>();

			InitializeComponent();

			// Set after InitializeComponent because PortalList is only created there; the sorter
			// gets column index 1 with ascending order and a map that types column 0 as Numeric.
			PortalList.ListViewItemSorter = new ListViewSort(
				PortalList,
				1,
				SortOrder.Ascending,
				new Dictionary<int, ListViewSort.ColumnType>() { { 0, ListViewSort.ColumnType.Numeric } }
			);
			ReloadPortalData();
		}

		/// <summary>
		/// Clear and load portal data
		/// </summary>
		private void ReloadPortalData() {
			try {
				// Cleared before the request, so if the call throws partway, Portals keeps only
				// the entries parsed so far; the list is still rebuilt from them below because
				// RebuildPortalList sits outside the try.
				Portals.Clear();
				Ini i = new Ini();
				i["sid"] = WebserviceRequest.SessionId;
				// Each value of the response Ini is itself a serialized Ini string describing one
				// portal, which is parsed again on the next line.
				foreach (string d in WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portal"), "Portals", i).Values) {
					Ini item = new Ini(d);
					// Indexer assignment, so a repeated id replaces the earlier entry; a
					// non-numeric id makes int.Parse throw, which ends the loop and is reported by
					// the catch.
					Portals[int.Parse(item["id"])] = item;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			RebuildPortalList();
		}

		/// <summary>
		/// After requesting the data, build the control again
		/// </summary>
		private void RebuildPortalList() {
			// Suspending layout and updates avoids a redraw for every added item.
			PortalList.SuspendLayout();
			PortalList.BeginUpdate();
			PortalList.Items.Clear();

			foreach (Ini d in Portals.Values) {
				// An empty filter shows everything; otherwise the id must contain the text as
				// typed, or the name must contain it ignoring case. For example, filter "1" keeps
				// id 12 and also a portal named "Site1".
				if (iFilter.Text != "" && ! d["id"].Contains(iFilter.Text) && ! d["name"].ToLower().Contains(iFilter.Text.ToLower()))
					continue;
				ListViewItem nItem = new ListViewItem();
				nItem.Tag = d;
				// Image 1 in PortalImages is keyed "home.png" and marks the start portal; image 0
				// is used for all others.
				nItem.ImageIndex = d["start"] == "1" ? 1 : 0;
				nItem.Text = d["id"];
				nItem.SubItems.Add(d["name"]);
				nItem.SubItems.Add(d["enabled"] == "1" ? "X" : "");
				nItem.SubItems.Add(d["start"] == "1" ? "X" : "");
				PortalList.Items.Add(nItem);
			}

			PortalList.EndUpdate();
			PortalList.ResumeLayout(true);
			// Clearing Items drops the selection, so after every rebuild the selection-dependent
			// buttons are disabled again.
			SetButtons();
		}

		/// <summary>
		/// Set the status for the toolbar buttons
		/// </summary>
		private void SetButtons() {
			// Add, Refresh and Permissions are not listed here, so they stay enabled; bStatus
			// covers both the Enabled and Disabled menu items.
			bOpen.Enabled = bClearCache.Enabled = bDefault.Enabled = bStatus.Enabled = bEdit.Enabled = bDelete.Enabled = ( PortalList.SelectedItems.Count > 0 );
		}

		/// <summary>
		/// Add a new portal
		/// </summary>
		private void bAdd_Click(object sender, EventArgs e) {
			try {
				// An empty Ini is passed for a new portal; the list is reloaded afterwards
				// whatever the dialog returns.
				PortalDialog dialog = new PortalDialog( new Ini() );
				using (dialog)
					dialog.ShowDialog();
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			ReloadPortalData();
		}

		/// <summary>
		/// Edit a existing portal
		/// </summary>
		private void bEdit_Click(object sender, EventArgs e) {
			try {
				// Takes only the first selected item; an empty selection throws on the index and
				// ends up in the catch below.
				PortalDialog dialog = new PortalDialog( PortalList.SelectedItems[0].Tag as Ini );
				using (dialog)
					dialog.ShowDialog();
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			ReloadPortalData();
		}

		/// <summary>
		/// Delete portal(s)
		/// </summary>
		private void bDelete_Click(object sender, EventArgs e) {
			// Only an explicit No aborts.
			if (MessageBox.Show("Do you really want to delete " + PortalList.SelectedItems.Count + " selected portal(s)?", "Delete portal(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

			int i, o;
			i = o = 0;
			try {
				// One request object is reused: sid stays set and id is overwritten on each pass.
				Ini request = new Ini();
				request["sid"] = WebserviceRequest.SessionId;
				foreach (ListViewItem lvi in PortalList.SelectedItems) {
					Ini portal = lvi.Tag as Ini;
					request["id"] = portal["id"];
					// A false reply counts as a failure; an exception stops the loop, and the
					// remaining portals are counted neither way.
					if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "DeletePortal", request)) {
						i++;
					} else {
						o++;
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// With 3 selected, 2 true and 1 false replies, the message has two paragraphs; with no
			// success at all, only the warning is shown, even if failures were counted.
			if (i > 0) {
				List<string> list = new List<string>();
				if (i > 0) list.Add(i + " portal(s) was/were deleted.");
				if (o > 0) list.Add("When deleting " + o + " portal(s) an error occoured.");
				MessageBox.Show(string.Join("\n\n", list.ToArray()), "Portal(s) deleted", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				MessageBox.Show("No portal was deleted.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			ReloadPortalData();
		}

		/// <summary>
		/// Filter changed
		/// </summary>
		private void iFilter_TextChanged(object sender, EventArgs e) {
			// Stop then Start restarts the 250 ms interval, so the list is rebuilt only once
			// typing pauses.
			FilterTimer.Stop();
			FilterTimer.Start();
		}

		private void FilterTimer_Tick(object sender, EventArgs e) {
			// Stopped first so each pause produces a single rebuild instead of one per interval.
			FilterTimer.Stop();
			RebuildPortalList();
		}

		/// <summary>
		/// Set selected portal as default
		/// </summary>
		private void bDefault_Click(object sender, EventArgs e) {
			Ini portal = PortalList.SelectedItems[0].Tag as Ini;
			// Checked against the cached record from the last reload, without asking the server.
			if (portal["start"] == "1") {
				MessageBox.Show("The selected portal is the default portal already.", "Change not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (MessageBox.Show("Do you really want to make portal #" + portal["id"] + " \"" + portal["name"] + "\" your default portal?", "Make default?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

			try {
				Ini request = new Ini();
				request["sid"] = WebserviceRequest.SessionId;
				request["id"] = portal["id"];
				if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "SetStartPortal", request))
					MessageBox.Show("The portal couldn't be set as default (unknown error).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			ReloadPortalData();
		}

		/// <summary>
		/// Enable selected portals
		/// </summary>
		private void bEnable_Click(object sender, EventArgs e) {
			// Only portals that actually change are sent; with 3 selected and 1 already enabled,
			// two requests go out and the prompt says 2.
			List<Ini> list = new List<Ini>();
			foreach (ListViewItem lvi in PortalList.SelectedItems) {
				Ini portal = lvi.Tag as Ini;
				if (portal["enabled"] == "1") continue;
				list.Add(portal);
			}
			if (list.Count < 1) {
				MessageBox.Show("All selected portals are enabled already.", "Change not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (MessageBox.Show("Do you really want to enable " + list.Count + " selected portal(s)?", "Enable portal(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

			int i, o;
			i = o = 0;
			try {
				Ini request = new Ini();
				request["sid"] = WebserviceRequest.SessionId;
				foreach (Ini portal in list) {
					request["id"] = portal["id"];
					// UpdatePortal is given the id, the current name and the new enabled flag.
					request["name"] = portal["name"];
					request["enabled"] = "1";
					if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "UpdatePortal", request)) {
						i++;
					} else {
						o++;
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (i > 0) {
				List<string> list2 = new List<string>();
				if (i > 0) list2.Add(i + " portal(s) was/were enabled.");
				if (o > 0) list2.Add("When enabling " + o + " portal(s) an error occoured.");
				MessageBox.Show(string.Join("\n\n", list2.ToArray()), "Portal(s) enabled", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				MessageBox.Show("No portal was enabled.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			ReloadPortalData();
		}

		/// <summary>
		/// Disable selected portals
		/// </summary>
		private void bDisable_Click(object sender, EventArgs e) {
			List<Ini> list = new List<Ini>();
			foreach (ListViewItem lvi in PortalList.SelectedItems) {
				Ini portal = lvi.Tag as Ini;
				// Any value other than "1" counts as already disabled and is skipped.
				if (portal["enabled"] != "1") continue;
				list.Add(portal);
			}
			if (list.Count < 1) {
				MessageBox.Show("All selected portals are disabled already.", "Change not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (MessageBox.Show("Do you really want to disable " + list.Count + " selected portal(s)?", "Disable portal(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

			int i, o;
			i = o = 0;
			try {
				Ini request = new Ini();
				request["sid"] = WebserviceRequest.SessionId;
				foreach (Ini portal in list) {
					request["id"] = portal["id"];
					request["name"] = portal["name"];
					request["enabled"] = "0";
					if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "UpdatePortal", request)) {
						i++;
					} else {
						o++;
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (( i > 0 )) {
				List<string> list2 = new List<string>();
				if (i > 0) list2.Add(i + " portal(s) was/were disabled.");
				if (o > 0) list2.Add("When disabling " + o + " portal(s) an error occoured.");
				MessageBox.Show(string.Join("\n\n", list2.ToArray()), "Portal(s) disabled", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				MessageBox.Show("No portal was disabled.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			ReloadPortalData();
		}

		/// <summary>
		/// Clear client cache
		/// </summary>
		private void bClearCache_Click(object sender, EventArgs e) {
			// Unlike the other actions, this one is not followed by a reload of the list.
			if (MessageBox.Show("Do you really want to clear the client cache for the selected portals?", "Clear client cache?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

			int i, o;
			i = o = 0;
			try {
				Ini request = new Ini();
				request["sid"] = WebserviceRequest.SessionId;
				foreach (ListViewItem lvi in PortalList.SelectedItems) {
					Ini portal = lvi.Tag as Ini;
					request["id"] = portal["id"];
					if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "ClearClientCache", request)) {
						i++;
					} else {
						o++;
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (i > 0) {
				List<string> list = new List<string>();
				if (i > 0) list.Add(i + " portal(s) cache(s) was/were cleared.");
				if (o > 0) list.Add("When clearing " + o + " portal(s) cache(s) an error occoured.");
				MessageBox.Show(string.Join("\n\n", list.ToArray()), "Portal(s) cache(s) cleared", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				MessageBox.Show("No portal cache was cleared.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Open portal URI in default browser
		/// </summary>
		private void bOpen_Click(object sender, EventArgs e) {
			try {
				Ini portal = PortalList.SelectedItems[0].Tag as Ini;
				Ini request = new Ini();
				// This request carries only the id, without the session id.
				request["id"] = portal["id"];
				string uri = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portal"), "GetUri", request);
				// An empty reply means the service returned no URI.
				if (uri == "") {
					MessageBox.Show("Failed to get the portal URI.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// With UseShellExecute the URI is handed to the shell, which opens it with its
				// default handler; disposing the Process object afterwards does not close what was
				// opened.
				using (System.Diagnostics.Process wincmd = new System.Diagnostics.Process()) {
					wincmd.StartInfo.FileName = uri;
					wincmd.StartInfo.UseShellExecute = true;
					wincmd.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					wincmd.StartInfo.CreateNoWindow = true;
					wincmd.Start();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void PortalList_SelectedIndexChanged(object sender, EventArgs e) {
			SetButtons();
		}

		private void PortalList_MouseDoubleClick(object sender, MouseEventArgs e) {
			// A double-click reuses the Edit handler, so it edits the first selected item.
			bEdit.PerformClick();
		}

		private void bRefresh_Click(object sender, EventArgs e) {
			ReloadPortalData();
		}

		/// <summary>
		/// Loads the ACL entry for the object id "`portal`"; an empty response is reported as an
		/// error. Otherwise its numeric id is parsed and passed to the permission dialog.
		/// </summary>
		private void bACL_Click(object sender, EventArgs e) {
			Ini request = new Ini();
			request["sid"] = WebserviceRequest.SessionId;
			request["oid"] = "`portal`";
			Ini response = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", request);
			if (response.Count < 1) {
				MessageBox.Show("Failed to load the ACL object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} else {
				using (PermissionDialog pdlg = new PermissionDialog(int.Parse(response["id"]), "cydavia\\Portal")) {
					pdlg.ShowDialog();
				}
			}
		}
	}
}
