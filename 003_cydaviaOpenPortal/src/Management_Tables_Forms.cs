/*
 * Lists the forms that the "form" web service returns for one table, scoped either to a chosen
 * portal or to global when Portal is null. The lower pane shows the fields of the selected form.
 * Every load goes through ReloadForms, which refills Forms and then calls RebuildTable, which
 * applies the name filter and ends with SetButtons. The field pane reads the Ini objects stored in
 * each row's Tag. Adding, editing, deleting and changing the portal or table each end by calling
 * ReloadForms, so the list follows the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
	public class Management_Tables_Forms : System.Windows.Forms.UserControl
	{
		private ToolStrip Buttons;
		private ToolStripButton bBack;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton bRefresh;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripDropDownButton bPortal;
		private ToolStripMenuItem bGlobal;
		private ToolStripMenuItem bSetPortal;
		private ToolStripButton bSetTable;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton bEdit;
		private ToolStripButton bDelete;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripLabel toolStripLabel1;
		private ToolStripTextBox iFilter;
		private ListView FormList;
		private ColumnHeader cName;
		private ColumnHeader cID;
		private ColumnHeader cType;
		private ColumnHeader cFields;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton bPermissions;
		private Timer FilterTimer;
		private System.ComponentModel.IContainer components = null;
		private SplitContainer Split;
		private ListView FieldList;
		private ColumnHeader cField;
		private ColumnHeader cLabel;
		private ColumnHeader cFieldType;
		private ColumnHeader cRegEx;
		private ColumnHeader cRequired;
		private ColumnHeader cReadOnly;
		private ColumnHeader cLen;
		private ColumnHeader cTable;
		private System.Windows.Forms.ToolStripDropDownButton bAdd;
		private System.Windows.Forms.ToolStripMenuItem bAddAdd;
		private System.Windows.Forms.ToolStripMenuItem bAddEditor;
		private System.Windows.Forms.ToolStripMenuItem bAddViewer;
		
		public Management_Tables_Forms(IManagementPlugin dialog, IManagementPluginControl parentDialog, Ini portal = null, Ini table = null)
		{
			Portal = portal;
			Table = table;
			Dialog = dialog;
			ParentDialog = parentDialog;
			Forms = new List<Ini>();
			
			InitializeComponent();
			
			// Columns 1 (ID) and 3 (field count) compare as numbers, so "10" sorts after "9"
			// instead of before it.
			FormList.ListViewItemSorter = new ListViewSort(FormList, 0, SortOrder.Ascending, new Dictionary<int, ListViewSort.ColumnType>() { { 1, ListViewSort.ColumnType.Numeric }, { 3, ListViewSort.ColumnType.Numeric } });
			// Column 6 is the Length column.
			FieldList.ListViewItemSorter = new ListViewSort(FieldList, 0, SortOrder.Ascending, new Dictionary<int, ListViewSort.ColumnType>() { { 6, ListViewSort.ColumnType.Numeric } });
			
			// The field pane stays hidden until a form is selected.
			Split.Panel2Collapsed = true;
			
			// Without a parent control there is nothing to go back to, so Back and its separator
			// are hidden.
			if (parentDialog == null) bBack.Visible = toolStripSeparator1.Visible = false;
			
			// ReloadForms reads Table["name"], so Table must be set before it runs; it falls back
			// to the first cached table.
			if (this.Table == null) this.Table = CachedLists.Tables[0];
			
			ReloadForms();
		}
		
		public Ini Portal { get; private set; }
		
		public Ini Table { get; private set; }
		
		public IManagementPlugin Dialog { get; private set; }
		
		public IManagementPluginControl ParentDialog { get; private set; }
		
		
		public List<Ini> Forms { get; private set; }
		
		private void SetButtons()
		{
			// Edit, Delete and Permissions all read FormList.SelectedItems, so they are enabled
			// only while a row is selected.
			bEdit.Enabled = bDelete.Enabled = bPermissions.Enabled = (FormList.SelectedItems.Count > 0);
		}
		
		
		private void ReloadForms()
		{
			try
			{
				// Forms is cleared before the request. If the request throws, the table is rebuilt
				// from whatever was added before the failure.
				Forms.Clear();
				Ini request = new Ini();
				request["sid"] = WebserviceRequest.SessionId;
				// A null Portal, which is the Global choice, is sent as "-1".
				request["portal"] = (Portal == null) ? "-1" : Portal["id"];
				request["table"] = Table["name"];
				var forms = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "Forms", request);
				foreach (var data in forms.Values) Forms.Add(new Ini(data));
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// This runs after the catch, so the view is rebuilt even when loading failed.
			RebuildTable();
		}
		
		private void RebuildTable()
		{
			// Layout and redraw are suspended so the list does not repaint for each added item.
			FormList.SuspendLayout();
			FormList.BeginUpdate();
			
			FormList.Items.Clear();
			
			// Matching is a case-insensitive substring test on the name; for example, " cont "
			// matches "ContactForm". An empty filter shows every form.
			string filterName = iFilter.Text.ToLower().Trim();
			
			foreach (var form in Forms)
			{
				if ((filterName != "") && !form["name"].ToLower().Contains(filterName)) continue;
				
				var item = new ListViewItem();
				// The Tag holds the form's Ini, which RebuildFieldList and the Edit, Delete and
				// Permissions handlers read back.
				item.Tag = form;
				item.Text = form["name"];
				item.SubItems.Add(form["id"]);
				item.SubItems.Add(form["type"]);
				// The Fields column is the number of entries under settings/fields.
				item.SubItems.Add(form.AsIni("settings").AsIni("fields").Count.ToString());
				
				this.FormList.Items.Add(item);
			}
			
			FormList.EndUpdate();
			FormList.ResumeLayout(true);
			
			// Clearing the items drops the selection, so the button states are refreshed to match.
			SetButtons();
		}
		
		private void RebuildFieldList()
		{
			FieldList.SuspendLayout();
			FieldList.BeginUpdate();
			
			FieldList.Items.Clear();
			
			// When several forms are selected, only the first one's fields are shown.
			if (FormList.SelectedItems.Count > 0)
			{
				var form = FormList.SelectedItems[0].Tag as Ini;
				
				foreach (var data in form.AsIni("settings").AsIni("fields").Values)
				{
					var field = new Ini(data);
					
					var item = new ListViewItem();
					item.Tag = field;
					item.Text = field["field"];
					item.SubItems.Add(field["label"]);
					item.SubItems.Add(FormFieldDialog.GetInputTypeName(field["type"]));
					item.SubItems.Add(field["rx"]);
					// Boolean flags are shown as "X" for true and "-" for false.
					item.SubItems.Add(field.AsBool("required") ? "X" : "-");
					item.SubItems.Add(field.AsBool("readonly") ? "X" : "-");
					item.SubItems.Add(field["len"]);
					item.SubItems.Add(field.AsBool("intable") ? "X" : "-");
					
					this.FieldList.Items.Add(item);
				}
			}
			
			FieldList.EndUpdate();
			FieldList.ResumeLayout(true);
		}
		
		private void bBack_Click(object sender, EventArgs e)
		{
			// Control is handed back to the parent before this control disposes itself.
			Dialog.ActivateControl(ParentDialog as Control);
			this.Dispose();
		}
		
		private void bRefresh_Click(object sender, EventArgs e)
		{
			ReloadForms();
		}
		
		private void bEdit_Click(object sender, EventArgs e)
		{
			var form = FormList.SelectedItems[0].Tag as Ini;
			// The existing form's own type is passed as its usage.
			using (var dialog = new FormDialog(form, Portal, Table, null, form["type"]))
			{
				dialog.ShowDialog();
				
				// A cancelled dialog skips the reload.
				if (dialog.Cancelled) return;
				
				ReloadForms();
			}
		}
		
		
		private void bDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do you really want to delete " + FormList.SelectedItems.Count.ToString() + " selected form(s)?", "Delete form(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
			
			// o counts successful deletions and f counts failed ones.
			int o = 0, f = 0;
			
			try
			{
				var request = new Ini();
				
				request["sid"] = WebserviceRequest.SessionId;
				
				foreach (ListViewItem item in FormList.SelectedItems)
				{
					var form = item.Tag as Ini;
					
					// One request object is reused, and its id is overwritten for each selected
					// form.
					request["portal"] = (Portal == null) ? "-1" : Portal["id"];
					request["id"] = form["id"];
					
					if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("form"), "DeleteForm", request)) { o++; }
					else
					{
						f++;
					}
				}
			}
			catch (Exception ex)
			{
				// An exception ends the loop, so later forms are neither attempted nor counted.
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			// For example, with 3 selected, 2 deleted and 1 failed, both messages are shown. If
			// nothing was deleted, only the warning appears, even when failures occurred.
			if (o > 0)
			{
				var list = new List<string>();
				
				if (o > 0) list.Add(o.ToString() + " form(s) was/were deleted.");
				if (f > 0) list.Add("When deleting " + f.ToString() + " form(s) an error occoured.");
				
				MessageBox.Show(String.Join("\n\n", list.ToArray()), "Form(s) deleted", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else { MessageBox.Show("No form was deleted.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
			
			// The list is reloaded in every case so it reflects what the server still holds.
			ReloadForms();
		}
		
		private void bPermissions_Click(object sender, EventArgs e)
		{
			var form = FormList.SelectedItems[0].Tag as Ini;
			
			var request = new Ini();
			
			request["sid"] = WebserviceRequest.SessionId;
			// The ACL object is looked up by the form's _aclid. The dialog then gets the id from
			// the response together with the form's _acltype.
			request["oid"] = form["_aclid"];
			
			var acl = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", request);
			
			// An empty response is treated as a failed load.
			if (acl.Count < 1)
			{
				MessageBox.Show("Failed to load the ACL object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			// int.Parse throws if the returned id is not an integer.
			using (var dialog = new PermissionDialog(int.Parse(acl["id"]), form["_acltype"])) dialog.ShowDialog();
		}
		
		private void FormList_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetButtons();
			
			if (FormList.SelectedItems.Count < 1)
			{
				Split.Panel2Collapsed = true;
			}
			else
			{
				// The pane is opened before it is filled, and the selected row is then scrolled
				// into view because opening the pane shrinks the upper list.
				Split.Panel2Collapsed = false;
				
				RebuildFieldList();
				
				FormList.SelectedItems[0].EnsureVisible();
			}
		}
		
		private void FormList_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking reuses the Edit handler instead of duplicating it.
			bEdit.PerformClick();
		}
		
		
		private void bGlobal_Click(object sender, EventArgs e)
		{
			// Setting Portal to null switches to global scope, which ReloadForms sends as "-1".
			Portal = null;
			bPortal.Text = "Global";
			ReloadForms();
		}
		
		private void bSetPortal_Click(object sender, EventArgs e)
		{
			using (var dialog = new SelectPortalDialog())
			{
				dialog.ShowDialog();
				
				if (dialog.Cancelled) return;
				
				Portal = dialog.SelectedPortal;
				// The drop-down label shows the portal's name followed by "(#id)".
				bPortal.Text = Portal["name"] + " (#" + Portal["id"] + ")";
				ReloadForms();
			}
		}
		
		private void bSetTable_Click(object sender, EventArgs e)
		{
			using (var dialog = new SelectTableDialog())
			{
				dialog.ShowDialog();
				
				if (dialog.Cancelled) return;
				
				// The selection is resolved to the full table Ini from CachedLists before
				// ReloadForms uses its name.
				Table = CachedLists.GetTable(dialog.SelectedTable);
				bSetTable.Text = Table["name"];
				ReloadForms();
			}
		}
		
		private void iFilter_TextChanged(object sender, EventArgs e)
		{
			// Restarting the timer on every keystroke defers filtering until typing pauses for the
			// 300 ms interval.
			FilterTimer.Stop();
			FilterTimer.Start();
		}
		
		private void FilterTimer_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first so each pause rebuilds the table once.
			FilterTimer.Stop();
			RebuildTable();
		}
		
		
		
		private void bAddAdd_Click(object sender, EventArgs e)
		{
			AddForm("Add");
		}
		
		private void bAddEditor_Click(object sender, EventArgs e)
		{
			AddForm("Edit");
		}
		
		private void bAddViewer_Click(object sender, EventArgs e)
		{
			AddForm("View");
		}
		
		/// <summary>
		/// The three Add menu entries pass "Add", "Edit" or "View" as the usage for a new, empty
		/// form.
		/// </summary>
		private void AddForm(string usage)
		{
			using (var dialog = new FormDialog(new Ini(), Portal, Table, null, usage))
			{
				dialog.ShowDialog();
				
				if (dialog.Cancelled) return;
				
				ReloadForms();
			}
		}

		 #region Component Designer generated code
		 
		 /// <summary> 
		 /// Clean up any resources being used.
		 /// </summary>
		 protected override void Dispose(bool disposing)
		 {
			 // components owns FilterTimer, so disposing it also disposes the timer.
			 if (disposing && (components != null))
			 {
				 components.Dispose();
			 }
			 base.Dispose(disposing);
		 }
		 
		 /// <summary>
		 /// The constructor sets the list sorters and the split state only after this has created
		 /// the controls.
		 /// </summary>
		 private void InitializeComponent()
		 {
		 	this.components = new System.ComponentModel.Container();
		 	this.Buttons = new System.Windows.Forms.ToolStrip();
		 	this.bBack = new System.Windows.Forms.ToolStripButton();
		 	this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		 	this.bRefresh = new System.Windows.Forms.ToolStripButton();
		 	this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		 	this.bPortal = new System.Windows.Forms.ToolStripDropDownButton();
		 	this.bGlobal = new System.Windows.Forms.ToolStripMenuItem();
		 	this.bSetPortal = new System.Windows.Forms.ToolStripMenuItem();
		 	this.bSetTable = new System.Windows.Forms.ToolStripButton();
		 	this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		 	this.bEdit = new System.Windows.Forms.ToolStripButton();
		 	this.bDelete = new System.Windows.Forms.ToolStripButton();
		 	this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		 	this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
		 	this.iFilter = new System.Windows.Forms.ToolStripTextBox();
		 	this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		 	this.bPermissions = new System.Windows.Forms.ToolStripButton();
		 	this.FormList = new System.Windows.Forms.ListView();
		 	this.cName = new System.Windows.Forms.ColumnHeader();
		 	this.cID = new System.Windows.Forms.ColumnHeader();
		 	this.cType = new System.Windows.Forms.ColumnHeader();
		 	this.cFields = new System.Windows.Forms.ColumnHeader();
		 	this.FilterTimer = new System.Windows.Forms.Timer(this.components);
		 	this.Split = new System.Windows.Forms.SplitContainer();
		 	this.FieldList = new System.Windows.Forms.ListView();
		 	this.cField = new System.Windows.Forms.ColumnHeader();
		 	this.cLabel = new System.Windows.Forms.ColumnHeader();
		 	this.cFieldType = new System.Windows.Forms.ColumnHeader();
		 	this.cRegEx = new System.Windows.Forms.ColumnHeader();
		 	this.cRequired = new System.Windows.Forms.ColumnHeader();
		 	this.cReadOnly = new System.Windows.Forms.ColumnHeader();
		 	this.cLen = new System.Windows.Forms.ColumnHeader();
		 	this.cTable = new System.Windows.Forms.ColumnHeader();
		 	this.bAdd = new System.Windows.Forms.ToolStripDropDownButton();
		 	this.bAddAdd = new System.Windows.Forms.ToolStripMenuItem();
		 	this.bAddEditor = new System.Windows.Forms.ToolStripMenuItem();
		 	this.bAddViewer = new System.Windows.Forms.ToolStripMenuItem();
		 	this.Buttons.SuspendLayout();
		 	((System.ComponentModel.ISupportInitialize)(this.Split)).BeginInit();
		 	this.Split.Panel1.SuspendLayout();
		 	this.Split.Panel2.SuspendLayout();
		 	this.Split.SuspendLayout();
		 	this.SuspendLayout();
		 	// 
		 	// Buttons
		 	// 
		 	this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		 	        	this.bBack,
		 	        	this.toolStripSeparator1,
		 	        	this.bRefresh,
		 	        	this.toolStripSeparator2,
		 	        	this.bPortal,
		 	        	this.bSetTable,
		 	        	this.toolStripSeparator4,
		 	        	this.bAdd,
		 	        	this.bEdit,
		 	        	this.bDelete,
		 	        	this.toolStripSeparator3,
		 	        	this.toolStripLabel1,
		 	        	this.iFilter,
		 	        	this.toolStripSeparator5,
		 	        	this.bPermissions});
		 	this.Buttons.Location = new System.Drawing.Point(0, 0);
		 	this.Buttons.Name = "Buttons";
		 	this.Buttons.Size = new System.Drawing.Size(695, 25);
		 	this.Buttons.TabIndex = 0;
		 	// 
		 	// bBack
		 	// 
		 	this.bBack.Image = global::cydavia.OpenPortal.Properties.Resources.arrow_left_green;
		 	this.bBack.ImageTransparentColor = System.Drawing.Color.Magenta;
		 	this.bBack.Name = "bBack";
		 	this.bBack.Size = new System.Drawing.Size(52, 22);
		 	this.bBack.Text = "Back";
		 	this.bBack.Click += new System.EventHandler(this.bBack_Click);
		 	// 
		 	// toolStripSeparator1
		 	// 
		 	this.toolStripSeparator1.Name = "toolStripSeparator1";
		 	this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		 	// 
		 	// bRefresh
		 	// 
		 	this.bRefresh.Image = global::cydavia.OpenPortal.Properties.Resources.refresh;
		 	this.bRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
		 	this.bRefresh.Name = "bRefresh";
		 	this.bRefresh.Size = new System.Drawing.Size(66, 22);
		 	this.bRefresh.Text = "Refresh";
		 	this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
		 	// 
		 	// toolStripSeparator2
		 	// 
		 	this.toolStripSeparator2.Name = "toolStripSeparator2";
		 	this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
		 	// 
		 	// bPortal
		 	// 
		 	this.bPortal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		 	        	this.bGlobal,
		 	        	this.bSetPortal});
		 	this.bPortal.Image = global::cydavia.OpenPortal.Properties.Resources.home;
		 	this.bPortal.ImageTransparentColor = System.Drawing.Color.Magenta;
		 	this.bPortal.Name = "bPortal";
		 	this.bPortal.Size = new System.Drawing.Size(70, 22);
		 	this.bPortal.Text = "Global";
		 	// 
		 	// bGlobal
		 	// 
		 	this.bGlobal.Name = "bGlobal";
		 	this.bGlobal.Size = new System.Drawing.Size(133, 22);
		 	this.bGlobal.Text = "Global";
		 	this.bGlobal.Click += new System.EventHandler(this.bGlobal_Click);
		 	// 
		 	// bSetPortal
		 	// 
		 	this.bSetPortal.Name = "bSetPortal";
		 	this.bSetPortal.Size = new System.Drawing.Size(133, 22);
		 	this.bSetPortal.Text = "Set portal...";
		 	this.bSetPortal.Click += new System.EventHandler(this.bSetPortal_Click);
		 	// 
		 	// bSetTable
		 	// 
		 	this.bSetTable.Image = global::cydavia.OpenPortal.Properties.Resources.table;
		 	this.bSetTable.ImageTransparentColor = System.Drawing.Color.Magenta;
		 	this.bSetTable.Name = "bSetTable";
		 	this.bSetTable.Size = new System.Drawing.Size(55, 22);
		 	this.bSetTable.Text = "Table";
		 	this.bSetTable.Click += new System.EventHandler(this.bSetTable_Click);
		 	// 
		 	// toolStripSeparator4
		 	// 
		 	this.toolStripSeparator4.Name = "toolStripSeparator4";
		 	this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
		 	// toolStripSeparator3
		 	// 
		 	this.toolStripSeparator3.Name = "toolStripSeparator3";
		 	this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
		 	// 
		 	// toolStripLabel1
		 	// 
		 	this.toolStripLabel1.Name = "toolStripLabel1";
		 	this.toolStripLabel1.Size = new System.Drawing.Size(36, 22);
		 	this.toolStripLabel1.Text = "Filter:";
		 	// 
		 	// iFilter
		 	// 
		 	this.iFilter.Name = "iFilter";
		 	this.iFilter.Size = new System.Drawing.Size(100, 25);
		 	this.iFilter.TextChanged += new System.EventHandler(this.iFilter_TextChanged);
		 	// 
		 	// toolStripSeparator5
		 	// 
		 	this.toolStripSeparator5.Name = "toolStripSeparator5";
		 	this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
		 	// 
		 	// bPermissions
		 	// 
		 	this.bPermissions.Image = global::cydavia.OpenPortal.Properties.Resources.check;
		 	this.bPermissions.ImageTransparentColor = System.Drawing.Color.Magenta;
		 	this.bPermissions.Name = "bPermissions";
		 	this.bPermissions.Size = new System.Drawing.Size(90, 22);
		 	this.bPermissions.Text = "Permissions";
		 	this.bPermissions.Click += new System.EventHandler(this.bPermissions_Click);
		 	// 
		 	// FormList
		 	// 
		 	this.FormList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		 	        	this.cName,
		 	        	this.cID,
		 	        	this.cType,
		 	        	this.cFields});
		 	this.FormList.Dock = System.Windows.Forms.DockStyle.Fill;
		 	this.FormList.FullRowSelect = true;
		 	this.FormList.GridLines = true;
		 	this.FormList.HideSelection = false;
		 	this.FormList.Location = new System.Drawing.Point(0, 0);
		 	this.FormList.Name = "FormList";
		 	this.FormList.ShowItemToolTips = true;
		 	this.FormList.Size = new System.Drawing.Size(695, 189);
		 	this.FormList.Sorting = System.Windows.Forms.SortOrder.Ascending;
		 	this.FormList.TabIndex = 1;
		 	this.FormList.UseCompatibleStateImageBehavior = false;
		 	this.FormList.View = System.Windows.Forms.View.Details;
		 	this.FormList.SelectedIndexChanged += new System.EventHandler(this.FormList_SelectedIndexChanged);
		 	this.FormList.DoubleClick += new System.EventHandler(this.FormList_DoubleClick);
		 	// 
		 	// cName
		 	// 
		 	this.cName.Text = "Name";
		 	this.cName.Width = 320;
		 	// 
		 	// cID
		 	// 
		 	this.cID.Text = "ID";
		 	this.cID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 	this.cID.Width = 30;
		 	// 
		 	// cType
		 	// 
		 	this.cType.Text = "Type";
		 	this.cType.Width = 50;
		 	// 
		 	// cFields
		 	// 
		 	this.cFields.Text = "Fields";
		 	this.cFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 	this.cFields.Width = 50;
		 	// 
		 	// FilterTimer
		 	// 
		 	this.FilterTimer.Interval = 300;
		 	this.FilterTimer.Tick += new System.EventHandler(this.FilterTimer_Tick);
		 	// 
		 	// Split
		 	// 
		 	this.Split.Dock = System.Windows.Forms.DockStyle.Fill;
		 	this.Split.Location = new System.Drawing.Point(0, 25);
		 	this.Split.Name = "Split";
		 	this.Split.Orientation = System.Windows.Forms.Orientation.Horizontal;
		 	// 
		 	// Split.Panel1
		 	// 
		 	this.Split.Panel1.Controls.Add(this.FormList);
		 	// 
		 	// Split.Panel2
		 	// 
		 	this.Split.Panel2.Controls.Add(this.FieldList);
		 	this.Split.Size = new System.Drawing.Size(695, 378);
		 	this.Split.SplitterDistance = 189;
		 	this.Split.TabIndex = 2;
		 	// 
		 	// FieldList
		 	// 
		 	this.FieldList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		 	        	this.cField,
		 	        	this.cLabel,
		 	        	this.cFieldType,
		 	        	this.cRegEx,
		 	        	this.cRequired,
		 	        	this.cReadOnly,
		 	        	this.cLen,
		 	        	this.cTable});
		 	this.FieldList.Dock = System.Windows.Forms.DockStyle.Fill;
		 	this.FieldList.FullRowSelect = true;
		 	this.FieldList.GridLines = true;
		 	this.FieldList.HideSelection = false;
		 	this.FieldList.Location = new System.Drawing.Point(0, 0);
		 	this.FieldList.MultiSelect = false;
		 	this.FieldList.Name = "FieldList";
		 	this.FieldList.ShowItemToolTips = true;
		 	this.FieldList.Size = new System.Drawing.Size(695, 185);
		 	this.FieldList.TabIndex = 0;
		 	this.FieldList.UseCompatibleStateImageBehavior = false;
		 	this.FieldList.View = System.Windows.Forms.View.Details;
		 	// 
		 	// cField
		 	// 
		 	this.cField.Text = "Field";
		 	this.cField.Width = 120;
		 	// 
		 	// cLabel
		 	// 
		 	this.cLabel.Text = "Label";
		 	this.cLabel.Width = 120;
		 	// 
		 	// cFieldType
		 	// 
		 	this.cFieldType.Text = "Type";
		 	this.cFieldType.Width = 80;
		 	// 
		 	// cRegEx
		 	// 
		 	this.cRegEx.Text = "Regex";
		 	this.cRegEx.Width = 80;
		 	// 
		 	// cRequired
		 	// 
		 	this.cRequired.Text = "Required";
		 	this.cRequired.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		 	// 
		 	// cReadOnly
		 	// 
		 	this.cReadOnly.Text = "Read only";
		 	this.cReadOnly.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		 	// 
		 	// cLen
		 	// 
		 	this.cLen.Text = "Length";
		 	this.cLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 	this.cLen.Width = 50;
		 	// 
		 	// cTable
		 	// 
		 	this.cTable.Text = "In table";
		 	this.cTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		 	this.cTable.Width = 50;
		 	// 
		 	// bAdd
		 	// 
		 	this.bAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		 	        	this.bAddAdd,
		 	        	this.bAddEditor,
		 	        	this.bAddViewer});
		 	this.bAdd.Image = global::cydavia.OpenPortal.Properties.Resources.add;
		 	this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
		 	this.bAdd.Name = "bAdd";
		 	this.bAdd.Size = new System.Drawing.Size(58, 22);
		 	this.bAdd.Text = "Add";
		 	// 
		 	// bAddAdd
		 	// 
		 	this.bAddAdd.Name = "bAddAdd";
		 	this.bAddAdd.Size = new System.Drawing.Size(152, 22);
		 	this.bAddAdd.Text = "Adding record";
		 	this.bAddAdd.Click += new System.EventHandler(this.bAddAdd_Click);
		 	// 
		 	// bAddEditor
		 	// 
		 	this.bAddEditor.Name = "bAddEditor";
		 	this.bAddEditor.Size = new System.Drawing.Size(152, 22);
		 	this.bAddEditor.Text = "Record editor";
		 	this.bAddEditor.Click += new System.EventHandler(this.bAddEditor_Click);
		 	// 
		 	// bAddViewer
		 	// 
		 	this.bAddViewer.Name = "bAddViewer";
		 	this.bAddViewer.Size = new System.Drawing.Size(152, 22);
		 	this.bAddViewer.Text = "Record viewer";
		 	this.bAddViewer.Click += new System.EventHandler(this.bAddViewer_Click);
		 	// 
		 	// Management_Tables_Forms
		 	// 
		 	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		 	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		 	this.Controls.Add(this.Split);
		 	this.Controls.Add(this.Buttons);
		 	this.Name = "Management_Tables_Forms";
		 	this.Size = new System.Drawing.Size(695, 403);
		 	this.Buttons.ResumeLayout(false);
		 	this.Buttons.PerformLayout();
		 	this.Split.Panel1.ResumeLayout(false);
		 	this.Split.Panel2.ResumeLayout(false);
		 	((System.ComponentModel.ISupportInitialize)(this.Split)).EndInit();
		 	this.Split.ResumeLayout(false);
		 	this.ResumeLayout(false);
		 	this.PerformLayout();
		 }
		 #endregion
	}
}
