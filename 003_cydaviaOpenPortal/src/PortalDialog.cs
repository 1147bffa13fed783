/*
 * A modal form that creates a portal or edits a portal's name and its selectors through the
 * "portal" web service. The constructor loads the existing selectors into Sel. The Add, Edit and
 * Delete handlers only record pending changes in AddSel, UpdateSel and RemoveSel, and they redraw
 * the list after each change. Nothing reaches the service until Save, which first creates or
 * renames the portal and then sends deletions, updates and additions in that order. Cancelled
 * stays true unless every request succeeds, so the caller should read Portal and the change lists
 * only when it is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
	/// <summary>
	/// Edit/create portal dialog.
	/// </summary>
	public class PortalDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox iName;
		private System.Windows.Forms.Button bSave;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.GroupBox gSelectors;
		private System.Windows.Forms.ListView SelList;
		private System.Windows.Forms.ColumnHeader cPath;
		private System.Windows.Forms.ColumnHeader cDomain;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton bAdd;
		private System.Windows.Forms.ToolStripButton bEdit;
		private System.Windows.Forms.ToolStripButton bDelete;
		private System.Windows.Forms.ImageList SelImages;
		private System.Windows.Forms.LinkLabel bACL;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="portal">The edited portal. If null, a new portal is created.</param>
		public PortalDialog(Ini portal = null) {
			// With no portal given, an empty Ini stands in for a new one, and an empty "id" is
			// what marks it as new.
			if (portal == null) portal = new Ini();
			Cancelled = true;
			Portal = portal;
			NewPortal = portal["id"] == "";
			Sel = new List<Ini>();
			UpdateSel = new List<Ini>();
			AddSel = new List<Ini>();
			RemoveSel = new List<Ini>();
			InitializeComponent();
			SelList.ListViewItemSorter = new ListViewSort(SelList, 0, SortOrder.Ascending, null);
			if (!NewPortal) {
				// A copy made through AsString, kept so Save can compare the edited name against
				// the loaded one.
				OriginalPortal = new Ini(portal.AsString);
				iName.Text = portal["name"];
				Ini req = new Ini();
				req["sid"] = WebserviceRequest.SessionId;
				req["id"] = portal["id"];
				// Each value of the returned Ini is one serialized selector, parsed into its own
				// Ini.
				foreach (string selStr in WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portal"), "PortalSelectors", req).Values)
					Sel.Add(new Ini(selStr));
			} else {
				// A portal without an id has no permission entry to edit yet.
				bACL.Visible = false;
			}
			RebuildSelectorList();
		}
		
		/// <summary>
		/// True if the dialog was cancelled.
		/// </summary>
		public bool Cancelled {
			get;
			private set;
		}
		
		/// <summary>
		/// The original portal config as it was loaded.
		/// </summary>
		public Ini OriginalPortal {
			get;
			private set;
		}
		
		/// <summary>
		/// The created/edited portal.
		/// </summary>
		public Ini Portal {
			get;
			private set;
		}
		
		/// <summary>
		/// True if it's a new portal.
		/// </summary>
		public bool NewPortal {
			get;
			private set;
		}
		
		/// <summary>
		/// The portal selectors. (Unnecessary for new portals.)
		/// </summary>
		public List<Ini> Sel {
			get;
			private set;
		}
		
		/// <summary>
		/// A list of selectors that changed. (Unnecessary for new portals.)
		/// </summary>
		public List<Ini> UpdateSel {
			get;
			private set;
		}
		
		/// <summary>
		/// A list of selectors that where added.
		/// </summary>
		public List<Ini> AddSel {
			get;
			private set;
		}
		
		/// <summary>
		/// A list of selectors that where deleted. (Unnecessary for new portals.)
		/// </summary>
		public List<Ini> RemoveSel {
			get;
			private set;
		}
		
		/// <summary>
		/// Update all buttons' enabled states.
		/// </summary>
		private void SetButtons() {
			// A portal cannot be saved with an empty name.
			bSave.Enabled = iName.Text != "";
			// Edit and Delete act on the selection, so they need at least one selected item.
			bEdit.Enabled = bDelete.Enabled = SelList.SelectedItems.Count > 0;
		}
		
		/// <summary>
		/// Rebuild the list selector list.
		/// </summary>
		private void RebuildSelectorList() {
			// The list is rebuilt from the three collections rather than patched. Image 0 marks a
			// loaded selector, 1 one pending addition and 2 one pending deletion. Selectors marked
			// for deletion stay visible so Delete can take the mark back.
			SelList.SuspendLayout();
			SelList.BeginUpdate();
			SelList.Items.Clear();
			foreach (Ini sel in Sel)
				if (!RemoveSel.Contains(sel)) AddSelector(sel, 0);
			foreach (Ini sel in AddSel)
				AddSelector(sel, 1);
			foreach (Ini sel in RemoveSel)
				AddSelector(sel, 2);
			SelList.EndUpdate();
			SelList.ResumeLayout(true);
			SetButtons();
		}
		
		/// <summary>
		/// Add a new selector to the selector list.
		/// </summary>
		/// <param name="sel">The selector Ini.</param>
		/// <param name="imageIndex">The index into the state image list.</param>
		private void AddSelector(Ini sel, int imageIndex) {
			ListViewItem item = new ListViewItem();
			// The Tag holds the Ini itself, which the Edit and Delete handlers use to look it up
			// in Sel, AddSel and RemoveSel.
			item.Tag = sel;
			item.ImageIndex = imageIndex;
			item.Text = sel["path"];
			item.SubItems.Add(sel["domain"]);
			SelList.Items.Add(item);
		}

		/// <summary>
		/// Cancel only closes, so Cancelled keeps the true value set in the constructor.
		/// </summary>
		private void bCancel_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void iName_TextChanged(object sender, System.EventArgs e) {
			SetButtons();
		}

		private void bSave_Click(object sender, System.EventArgs e) {
			// All requests share this req holding the session id. Keys set for one kind of call
			// are reset to null before later calls reuse it. Any failure shows a message and
			// returns with the dialog still open and Cancelled still true.
			Ini req = new Ini();
			req["sid"] = WebserviceRequest.SessionId;
			if (NewPortal) {
				req["name"] = iName.Text;
				req["prefix"] = "";
				req["db"] = "";
				try {
					int id = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("portal"), "AddPortal", req);
					// A returned id below 1 is treated as a failed creation.
					if (id < 1) {
						MessageBox.Show("Failed to create the portal (unknown error).", "Create portal failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					req["name"] = null;
					req["prefix"] = null;
					req["db"] = null;
					req["id"] = id.ToString();
					Ini portal = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portal"), "LoadPortal", req);
					if (portal["id"] == "") {
						MessageBox.Show("Failed to load the created portal #" + id.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// The loaded portal is written into the Portal object the constructor received
					// rather than replacing it.
					Portal.AsString = portal.AsString;
					OriginalPortal = new Ini(Portal.AsString);
					// The portal exists now: saving again after a failure below doesn't add another.
					NewPortal = false;
					req["id"] = null;
				} catch (Exception ex) {
					MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			} else if (iName.Text != OriginalPortal["name"]) {
				try {
					req["id"] = Portal["id"];
					req["name"] = iName.Text;
					req["enabled"] = Portal["enabled"];
					if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "UpdatePortal", req)) {
						MessageBox.Show("Failed to update the portal (unknown error).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					req["id"] = null;
					req["name"] = null;
					req["enabled"] = null;
				} catch (Exception ex) {
					MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			try {
				foreach (Ini sel in RemoveSel) {
					req["id"] = sel["id"];
					if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "DeletePortalSelector", req)) {
						MessageBox.Show("Failed to delete selector #" + sel["id"] + " \"" + sel["domain"] + "/" + sel["path"] + "\" (unknown error).",
						                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				foreach (Ini sel in UpdateSel) {
					// A selector that was edited and then marked for deletion is only deleted.
					if (RemoveSel.Contains(sel)) continue;
					req["id"] = sel["id"];
					req["path"] = sel["path"];
					req["domain"] = sel["domain"];
					if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "UpdatePortalSelector", req)) {
						MessageBox.Show("Failed to update selector #" + sel["id"] + " \"" + sel["domain"] + "/" + sel["path"] + "\" (unknown error).",
						                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				req["id"] = null;
				// Added selectors have no id yet. They are tied to the portal through "pid", which
				// after a creation above holds the new id.
				req["pid"] = Portal["id"];
				foreach (Ini sel in AddSel) {
					req["path"] = sel["path"];
					req["domain"] = sel["domain"];
					// As with the portal, a returned id below 1 counts as a failure.
					if (WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("portal"), "AddPortalSelector", req) < 1) {
						MessageBox.Show("Failed to add selector \"" + sel["domain"] + "/" + sel["path"] + "\" (unknown error).",
						                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// This is the only place Cancelled is cleared.
			Cancelled = false;
			Close();
		}

		private void bAdd_Click(object sender, System.EventArgs e) {
			// An empty Ini opens the selector dialog with its defaults. The result is only queued
			// in AddSel.
			using (PortalSelectorDialog dlg = new PortalSelectorDialog(new Ini())) {
				dlg.ShowDialog();
				if (dlg.Cancelled) return;
				AddSel.Add(dlg.Selector);
			}
			RebuildSelectorList();
		}

		private void bEdit_Click(object sender, System.EventArgs e) {
			Ini sel = SelList.SelectedItems[0].Tag as Ini;
			if (RemoveSel.Contains(sel)) {
				MessageBox.Show("The selected portal selector is being deleted and can't be edited.",
				                "Editing not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			using (PortalSelectorDialog dlg = new PortalSelectorDialog(sel)) {
				dlg.ShowDialog();
				if (dlg.Cancelled) return;
				// The selector dialog writes into sel itself, so only its membership is recorded
				// here. Added selectors are sent whole by Save and never go into UpdateSel, and
				// the Contains check keeps each entry in the list once.
				if (!UpdateSel.Contains(sel) && !AddSel.Contains(sel)) UpdateSel.Add(sel);
			}
			RebuildSelectorList();
		}

		private void bDelete_Click(object sender, System.EventArgs e) {
			if (MessageBox.Show("Do you really want to delete " + SelList.SelectedItems.Count.ToString() + " selected selectors?",
			                    "Delete selectors?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			foreach (ListViewItem item in SelList.SelectedItems) {
				Ini sel = item.Tag as Ini;
				// For a loaded selector, Delete toggles the mark, so deleting it a second time
				// takes it back out of RemoveSel. A selector that was only pending addition is
				// dropped from AddSel outright.
				if (Sel.Contains(sel)) {
					if (RemoveSel.Contains(sel)) {
						RemoveSel.Remove(sel);
					} else {
						RemoveSel.Add(sel);
					}
				} else {
					AddSel.Remove(sel);
				}
			}
			RebuildSelectorList();
		}

		private void SelList_SelectedIndexChanged(object sender, System.EventArgs e) {
			SetButtons();
		}

		private void SelList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			// A double-click goes through the Edit button's click handler.
			bEdit.PerformClick();
		}

		private void bACL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// The permission dialog gets the portal's "_aclid" value and a fixed type name.
			using (PermissionDialog dlg = new PermissionDialog(int.Parse(Portal["_aclid"]), "cydavia\\Portal")) {
				dlg.ShowDialog();
			}
		}
		
		/// <summary>
		/// Cleanup designer resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Designer function to set up all components.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortalDialog));
			this.label1 = new System.Windows.Forms.Label();
			this.iName = new System.Windows.Forms.TextBox();
			this.bSave = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.gSelectors = new System.Windows.Forms.GroupBox();
			this.SelList = new System.Windows.Forms.ListView();
			this.cPath = new System.Windows.Forms.ColumnHeader();
			this.cDomain = new System.Windows.Forms.ColumnHeader();
			this.SelImages = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.bAdd = new System.Windows.Forms.ToolStripButton();
			this.bEdit = new System.Windows.Forms.ToolStripButton();
			this.bDelete = new System.Windows.Forms.ToolStripButton();
			this.bACL = new System.Windows.Forms.LinkLabel();
			this.gSelectors.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// 
			// iName
			// 
			this.iName.Location = new System.Drawing.Point(120, 12);
			this.iName.Name = "iName";
			this.iName.Size = new System.Drawing.Size(252, 20);
			this.iName.TabIndex = 1;
			this.iName.TextChanged += new System.EventHandler(this.iName_TextChanged);
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(216, 283);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(75, 23);
			this.bSave.TabIndex = 2;
			this.bSave.Text = "&Save";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(297, 283);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 3;
			this.bCancel.Text = "&Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// gSelectors
			// 
			this.gSelectors.Controls.Add(this.SelList);
			this.gSelectors.Controls.Add(this.toolStrip1);
			this.gSelectors.Location = new System.Drawing.Point(12, 38);
			this.gSelectors.Name = "gSelectors";
			this.gSelectors.Size = new System.Drawing.Size(360, 239);
			this.gSelectors.TabIndex = 4;
			this.gSelectors.TabStop = false;
			this.gSelectors.Text = "Selectors";
			// 
			// SelList
			// 
			this.SelList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.cPath,
			this.cDomain});
			this.SelList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SelList.FullRowSelect = true;
			this.SelList.GridLines = true;
			this.SelList.Location = new System.Drawing.Point(3, 41);
			this.SelList.Name = "SelList";
			this.SelList.ShowItemToolTips = true;
			this.SelList.Size = new System.Drawing.Size(354, 195);
			this.SelList.SmallImageList = this.SelImages;
			this.SelList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.SelList.TabIndex = 1;
			this.SelList.UseCompatibleStateImageBehavior = false;
			this.SelList.View = System.Windows.Forms.View.Details;
			this.SelList.SelectedIndexChanged += new System.EventHandler(this.SelList_SelectedIndexChanged);
			this.SelList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SelList_MouseDoubleClick);
			// 
			// cPath
			// 
			this.cPath.Text = "Path";
			this.cPath.Width = 240;
			// 
			// cDomain
			// 
			this.cDomain.Text = "Domain";
			this.cDomain.Width = 180;
			// 
			// SelImages
			// 
			this.SelImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SelImages.ImageStream")));
			this.SelImages.TransparentColor = System.Drawing.Color.Transparent;
			this.SelImages.Images.SetKeyName(0, "element.png");
			this.SelImages.Images.SetKeyName(1, "element_add.png");
			this.SelImages.Images.SetKeyName(2, "element_delete.png");
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.bAdd,
			this.bEdit,
			this.bDelete});
			this.toolStrip1.Location = new System.Drawing.Point(3, 16);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(354, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "Buttons";
			// 
			// bAdd
			// 
			this.bAdd.Image = global::cydavia.OpenPortal.Properties.Resources.add;
			this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new System.Drawing.Size(49, 22);
			this.bAdd.Text = "Add";
			this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
			// 
			// bEdit
			// 
			this.bEdit.Image = global::cydavia.OpenPortal.Properties.Resources.edit;
			this.bEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bEdit.Name = "bEdit";
			this.bEdit.Size = new System.Drawing.Size(47, 22);
			this.bEdit.Text = "Edit";
			this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
			// 
			// bDelete
			// 
			this.bDelete.Image = global::cydavia.OpenPortal.Properties.Resources.delete;
			this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(60, 22);
			this.bDelete.Text = "Delete";
			this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
			// 
			// bACL
			// 
			this.bACL.AutoSize = true;
			this.bACL.Location = new System.Drawing.Point(12, 288);
			this.bACL.Name = "bACL";
			this.bACL.Size = new System.Drawing.Size(82, 13);
			this.bACL.TabIndex = 5;
			this.bACL.TabStop = true;
			this.bACL.Text = "Edit permissions";
			this.bACL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bACL_LinkClicked);
			// 
			// PortalDialog
			// 
			this.AcceptButton = this.bSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 318);
			this.Controls.Add(this.bACL);
			this.Controls.Add(this.gSelectors);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.iName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PortalDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Portal";
			this.gSelectors.ResumeLayout(false);
			this.gSelectors.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
