/*
 * Edits a table design for a portal: its name, source table, display options, ordered column
 * definitions and links to add, edit and view forms. The constructor reads all of these from a
 * key/value Ini and fills the controls, loading the table's fields from the "table" web service
 * when a table is set. Each later change ends in SetButtons, which enables controls from the
 * current state. Columns live in the Columns list, and RebuildColumns redraws the list view from
 * it. Creating or deleting a form calls the "form" service at once, while Save sends the whole
 * design and clears Cancelled only if the server accepts it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
	public class TableDesignDialog : Form
	{
		#region --- Fields ---

		private TabControl Tabs;
		private TabPage tGeneral;
		private Button bSave;
		private Button bCancel;
		/// <summary>
		/// Shown only when the design already has a server id, because permissions are loaded
		/// through that stored record.
		/// </summary>
		private LinkLabel bACL;
		private TabPage tCols;
		private GroupBox gForms;
		private LinkLabel bEditViewer;
		private LinkLabel bEditEditor;
		private LinkLabel bEditAdd;
		private Label lViewer;
		private Label lEditor;
		private Label lAdd;
		private LinkLabel bCreateViewer;
		private LinkLabel bDeleteViewer;
		private LinkLabel bRemoveViewer;
		private LinkLabel bSetViewer;
		private Label label6;
		private LinkLabel bCreateEditor;
		private LinkLabel bDeleteEditor;
		private LinkLabel bRemoveEditor;
		private LinkLabel bSetEditor;
		private Label label5;
		private LinkLabel bCreateAdd;
		private LinkLabel bDeleteAdd;
		private LinkLabel bRemoveAdd;
		private LinkLabel bSetAdd;
		private Label label4;
		private GroupBox gOptions;
		private CheckBox iPagination;
		private CheckBox iCanSort;
		private CheckBox iCanSearch;
		private CheckBox iCanMultiSelect;
		private CheckBox iCanSelect;
		private CheckBox iCanDelete;
		private LinkLabel bTable;
		/// <summary>
		/// Its text is both the chosen table name and the "(No table set)" placeholder, so every
		/// table check compares against both.
		/// </summary>
		private Label lTable;
		private Label label2;
		private TextBox iName;
		private Label label1;
		private ListView ColList;
		private ColumnHeader cField;
		private ColumnHeader cCaption;
		private ColumnHeader cAlign;
		private ColumnHeader cType;
		private ToolStrip Buttons;
		private ToolStripButton bAddCol;
		private ToolStripButton bEditCol;
		private ToolStripButton bDeleteCol;
		private ColumnHeader cTable;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton bMoveUp;
		private System.Windows.Forms.ToolStripButton bMoveDown;
		private System.Windows.Forms.CheckBox iGlobal;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region --- Constructors ---

		/// <summary>
		/// The design argument may be null for a new design; an empty Ini then stands in, so every
		/// key lookup below reads as empty or zero.
		/// </summary>
		public TableDesignDialog(Ini portal, Ini design = null)
		{
			Cancelled = true;

			Portal = portal;
			design = Design = design == null ? new Ini() : design;

			// Must come before any control is touched, since the controls are created there.
			InitializeComponent();

			ColList.ListViewItemSorter = new ListViewSort(ColList, 0, SortOrder.Ascending, null);

			// A missing key means 0, which the rest of the dialog treats as "no form linked".
			AddForm = design.ContainsKey("addform") ? design.AsInt("addform") : 0;
			Editor = design.ContainsKey("editform") ? design.AsInt("editform") : 0;
			ViewForm = design.ContainsKey("viewform") ? design.AsInt("viewform") : 0;

			Columns = new List<Ini>();
			// Each value under settings/columns is one column stored as an Ini string and parsed
			// into its own object; their order is the column order.
			foreach (string s in Design.AsIni("settings").AsIni("columns").Values)
				Columns.Add(new Ini(s));

			bACL.Enabled = bACL.Visible = design["id"] != "";

			iName.Text = design["name"];
			lTable.Text = design["tablename"] == "" ? "(No table set)" : design["tablename"];
			iGlobal.Checked = design.AsBool("global");

			iCanDelete.Checked = design.AsBool("deleteoption");
			iCanSelect.Checked = design.AsBool("selectable");
			iCanMultiSelect.Checked = design.AsBool("multiselect");
			iCanSearch.Checked = design.AsBool("searchable");
			iCanSort.Checked = design.AsBool("sortable");
			iPagination.Checked = design.AsBool("pagination");

			// No form object is passed, so SetFormName loads each linked form's name from the
			// server when its id is above 0.
			SetFormName(lAdd, AddForm);
			SetFormName(lEditor, Editor);
			SetFormName(lViewer, ViewForm);

			// Only a real table name triggers the field load; otherwise the list is drawn without
			// contacting the server.
			if (lTable.Text != "" && lTable.Text != "(No table set)")
			{ LoadTable(); }
			else
			{ RebuildColumns(); }
		}
		#endregion

		#region --- Public Properties ---

		/// <summary>
		/// Starts true and is set false only after a successful save, so closing by any other path
		/// reports cancellation.
		/// </summary>
		public bool Cancelled { get; set; }
		public Ini Portal { get; private set; }
		public Ini Design { get; private set; }
		/// <summary>
		/// Set only by LoadTable. Its keys serve as the table's field names in RebuildColumns and
		/// the column dialogs.
		/// </summary>
		public Ini Table { get; private set; }
		public List<Ini> Columns { get; private set; }
		/// <summary>
		/// For the three form ids, 0 means no form is linked, and each is sent as is on save.
		/// </summary>
		public int AddForm { get; private set; }
		public int Editor { get; private set; }
		public int ViewForm { get; private set; }
		#endregion

		#region --- Private Methods ---

		private void SetButtons()
		{
			// Runs after iCanSelect_CheckedChanged disables multi-select, so unticking "Can
			// select" also clears "Multiple selection".
			if (!iCanMultiSelect.Enabled)
				iCanMultiSelect.Checked = false;

			bool hasTable = lTable.Text != "" && lTable.Text != "(No table set)";
			// Saving needs a name, a real table and at least one column.
			bSave.Enabled = iName.Text != "" && hasTable && Columns.Count > 0;

			bEditCol.Enabled = bDeleteCol.Enabled = ColList.SelectedItems.Count > 0;
			if (ColList.SelectedItems.Count > 0)
			{
				// Move up is off on the first column and move down on the last, so the Insert at
				// pos - 1 or pos + 1 always stays inside Columns.
				bMoveUp.Enabled = Columns.IndexOf((Ini)ColList.SelectedItems[0].Tag) > 0;
				bMoveDown.Enabled = Columns.IndexOf((Ini)ColList.SelectedItems[0].Tag)
					< Columns.Count - 1;
			}
			else
			{
				bMoveUp.Enabled = bMoveDown.Enabled = false;
			}

			// Picking or creating a form requires a table, because both pass its name to the
			// server.
			bSetAdd.Enabled = bSetEditor.Enabled = bSetViewer.Enabled = hasTable;
			bCreateAdd.Enabled = bCreateEditor.Enabled = bCreateViewer.Enabled = hasTable;

			// Remove, delete and edit apply only to a linked form, so each needs an id above 0.
			bRemoveAdd.Enabled = bDeleteAdd.Enabled = bEditAdd.Enabled = AddForm > 0;
			bRemoveEditor.Enabled = bDeleteEditor.Enabled = bEditEditor.Enabled = Editor > 0;
			bRemoveViewer.Enabled = bDeleteViewer.Enabled = bEditViewer.Enabled = ViewForm > 0;
		}

		private void LoadTable()
		{
			Ini par = new Ini();
			par["sid"] = WebserviceRequest.SessionId;
			// Without a portal, "-1" is sent in place of a portal id; the other service calls
			// below do the same.
			par["portal"] = Portal == null ? "-1" : Portal["id"];
			par["table"] = lTable.Text;

			Table = WebserviceRequest.SendRequestIni(
				WebserviceRequest.GetServiceUri("table"), "TableFields", par);

			RebuildColumns();
		}

		/// <summary>
		/// Clears the list and rebuilds it from Columns in order, tagging each row with its own
		/// column object so edit, delete and move can find it again. The fifth cell is "X" if the
		/// column's field is a key of Table and "-" if not; a column on "price" shows "-" when the
		/// table has no such field. Clearing drops the selection, so the button states are
		/// recomputed at the end.
		/// </summary>
		private void RebuildColumns()
		{
			ColList.SuspendLayout();
			ColList.BeginUpdate();
			ColList.Items.Clear();
			foreach (Ini cols in Columns)
			{
				ListViewItem item = new ListViewItem();
				item.Tag = cols;
				item.Text = cols["field"];
				item.SubItems.Add(cols["caption"]);
				item.SubItems.Add(cols["align"]);
				item.SubItems.Add(cols["type"]);
				item.SubItems.Add(Table.ContainsKey(cols["field"]) ? "X" : "-");
				ColList.Items.Add(item);
			}
			ColList.EndUpdate();
			ColList.ResumeLayout(true);

			SetButtons();
		}

		private void iName_TextChanged(object sender, EventArgs e)
		{ SetButtons(); }

		private void bTable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (SelectTableDialog f = new SelectTableDialog())
			{
				f.ShowDialog();
				if (f.Cancelled)
					return;

				// Existing columns are kept. LoadTable fetches the new table's fields, and the
				// rebuild re-evaluates the "In table" cell against them.
				lTable.Text = f.SelectedTable;
				LoadTable();
			}
		}

		private void iCanSelect_CheckedChanged(object sender, EventArgs e)
		{
			iCanMultiSelect.Enabled = iCanSelect.Checked;
			SetButtons();
		}

		private void bSetAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ SetForm("addform"); }

		private void bRemoveAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ RemoveForm("addform"); }

		private void bDeleteAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ DeleteForm("addform"); }

		private void bCreateAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ CreateForm("addform"); }

		private void bEditAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ EditForm("addform"); }


		private void bSetEditor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ SetForm("editform"); }

		private void bRemoveEditor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ RemoveForm("editform"); }

		private void bDeleteEditor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ DeleteForm("editform"); }

		private void bCreateEditor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ CreateForm("editform"); }

		private void bEditEditor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ EditForm("editform"); }


		private void bSetViewer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ SetForm("viewform"); }

		private void bRemoveViewer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ RemoveForm("viewform"); }

		private void bDeleteViewer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ DeleteForm("viewform"); }

		private void bCreateViewer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ CreateForm("viewform"); }

		private void bEditViewer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ EditForm("viewform"); }


		private void bAddCol_Click(object sender, EventArgs e)
		{
			// A fresh empty Ini is passed, along with the table's field names to choose from.
			using (TableColumnDialog f = new TableColumnDialog(new Ini(), Table.Keys))
			{
				f.ShowDialog();
				if (f.Cancelled)
					return;

				// Appended to the end, so a new column goes last.
				Columns.Add(f.Column);
				RebuildColumns();
			}
		}

		private void bEditCol_Click(object sender, EventArgs e)
		{
			// Passes the column object held by the selected row. Nothing in Columns is replaced
			// here; after a confirmed dialog the list is redrawn from the objects already held.
			using (TableColumnDialog f = new TableColumnDialog(
				ColList.SelectedItems[0].Tag as Ini, Table.Keys))
			{
				f.ShowDialog();
				if (f.Cancelled)
					return;

				RebuildColumns();
			}
		}

		private void bDeleteCol_Click(object sender, EventArgs e)
		{
			// Rows are gathered first and removed after the loop, so the selection being
			// enumerated does not change while it is read.
			List<ListViewItem> remove = new List<ListViewItem>();
			foreach (ListViewItem item in ColList.SelectedItems)
			{
				Ini i = item.Tag as Ini;
				Columns.Remove(i);
				remove.Add(item);
			}

			ColList.SuspendLayout();
			ColList.BeginUpdate();
			foreach (ListViewItem item in remove)
				ColList.Items.Remove(item);
			ColList.EndUpdate();
			ColList.ResumeLayout(true);

			SetButtons();
		}

		private void bMoveUp_Click(object sender, EventArgs e)
		{
			Ini col = ColList.SelectedItems[0].Tag as Ini;
			int pos = Columns.IndexOf(col);
			Columns.Remove(col);
			// Example: with [A, B, C] and B at 1, removing gives [A, C] and inserting at 0 gives
			// [B, A, C].
			Columns.Insert(pos - 1, col);
			RebuildColumns();
			// The rebuild dropped the selection. Reselecting the moved column keeps it highlighted
			// and, through SelectedIndexChanged, refreshes the move buttons for its new position.
			foreach (ListViewItem item in ColList.Items)
				if (item.Tag == col)
				{
					item.Selected = true;
					break;
				}
		}

		private void bMoveDown_Click(object sender, EventArgs e)
		{
			Ini col = ColList.SelectedItems[0].Tag as Ini;
			int pos = Columns.IndexOf(col);
			Columns.Remove(col);
			// Example: with [A, B, C] and B at 1, removing gives [A, C] and inserting at 2 gives
			// [A, C, B].
			Columns.Insert(pos + 1, col);
			RebuildColumns();
			foreach (ListViewItem item in ColList.Items)
				if (item.Tag == col)
				{
					item.Selected = true;
					break;
				}
		}

		private void ColList_SelectedIndexChanged(object sender, EventArgs e)
		{ SetButtons(); }

		/// <summary>
		/// Routes through the Edit button, so a double click uses the same handler as the toolbar.
		/// </summary>
		private void ColList_DoubleClick(object sender, EventArgs e)
		{ bEditCol.PerformClick(); }

		private void bACL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Ini par = new Ini();
			par["sid"] = WebserviceRequest.SessionId;
			// The ACL object is looked up by the design's "_aclid" value, not by its id.
			par["oid"] = Design["_aclid"];

			Ini obj = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"),
				"LoadObject", par);
			// An empty reply means the object could not be loaded, and no permission dialog opens.
			if (obj.Count < 1)
			{
				MessageBox.Show("Failed to load the ACL object.",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			using (PermissionDialog f = new PermissionDialog(int.Parse(obj["id"]), Design["_acltype"]))
				f.ShowDialog();
		}

		private void bSave_Click(object sender, EventArgs e)
		{
			Ini par = new Ini();
			par["sid"] = WebserviceRequest.SessionId;
			par["portal"] = Portal == null ? "-1" : Portal["id"];
			// An id is sent only for a stored design. The same test picks UpdateDesign over
			// AddDesign below.
			if (Design["id"] != "")
				par["id"] = Design["id"];
			par["table"] = lTable.Text;
			par.SetBool("global", iGlobal.Checked);

			par.SetBool("deleteoption", iCanDelete.Checked);
			par.SetBool("selectable", iCanSelect.Checked);
			par.SetBool("multiselect", iCanMultiSelect.Checked);
			par.SetBool("searchable", iCanSearch.Checked);
			par.SetBool("sortable", iCanSort.Checked);
			par.SetBool("pagination", iPagination.Checked);

			par.SetInt("addform", AddForm);
			par.SetInt("editform", Editor);
			par.SetInt("viewform", ViewForm);
			par["name"] = iName.Text;

			// Starts from the design's own settings object, replaces only its "columns" list with
			// the serialized Columns in their order, and sends any other keys it holds along
			// unchanged.
			Ini settings = Design.AsIni("settings");
			List<string> cols = new List<string>();
			foreach (Ini c in Columns)
				cols.Add(c.AsString);
			settings.SetList("columns", cols.ToArray());
			par["settings"] = settings.AsString;

			try
			{
				string str = WebserviceRequest.SendRequestString(
					WebserviceRequest.GetServiceUri("table"), Design["id"] == "" ? "AddDesign" : "UpdateDesign",
					par);
				// An empty reply or "0" counts as a refusal. The dialog then stays open with
				// Cancelled still true.
				if (str == "" || str == "0")
				{
					MessageBox.Show("The server refused the request.",
						"Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(),
					"Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Cancelled = false;
			Close();
		}

		/// <summary>
		/// Cancelled keeps its constructor value of true, so the caller sees a cancel.
		/// </summary>
		private void bCancel_Click(object sender, EventArgs e)
		{ Close(); }

		private void SetForm(string key)
		{
			string str;
			// Maps the form slot key to the form type that SelectFormDialog filters by; an unknown
			// key shows its name and stops.
			switch (key)
			{
				case "addform": str = "Add"; break;
				case "editform": str = "Edit"; break;
				case "viewform": str = "View"; break;
				default: MessageBox.Show(key, "Invalid usage", MessageBoxButtons.OK,
						 MessageBoxIcon.Error); return;
			}

			Ini fo;
			using (SelectFormDialog dlg = new SelectFormDialog(
				Portal == null ? -1 : Portal.AsInt("id"), lTable.Text, str))
			{
				dlg.ShowDialog();
				if (dlg.Cancelled)
					return;
				fo = dlg.SelectedForm;
			}

			switch (key)
			{
				// The selected form object is handed over, so SetFormName builds the label from it
				// without a second server load.
				case "addform": SetFormName(lAdd, fo.AsInt("id"), fo); AddForm = fo.AsInt("id"); break;
				case "editform": SetFormName(lEditor, fo.AsInt("id"), fo); Editor = fo.AsInt("id"); break;
				case "viewform": SetFormName(lViewer, fo.AsInt("id"), fo); ViewForm = fo.AsInt("id"); break;
			}

			SetButtons();
		}

		/// <summary>
		/// Only unlinks the form in this dialog: the id becomes 0 and the label resets. The server
		/// form is untouched, and the change is stored only when the design is saved.
		/// </summary>
		private void RemoveForm(string key)
		{
			string name = "(No form set)";
			switch (key)
			{
				case "addform": AddForm = 0; lAdd.Text = name; break;
				case "editform": Editor = 0; lEditor.Text = name; break;
				case "viewform": ViewForm = 0; lViewer.Text = name; break;
			}
			SetButtons();
		}

		/// <summary>
		/// Deletes the linked form on the server first and unlinks it locally only on success. On a
		/// refusal or exception the id and label stay as they were.
		/// </summary>
		private void DeleteForm(string key)
		{
			Ini par = new Ini();
			par["sid"] = WebserviceRequest.SessionId;
			par["portal"] = Portal == null ? "-1" : Portal["id"];

			switch (key)
			{
				case "addform": par.SetInt("id", AddForm); break;
				case "editform": par.SetInt("id", Editor); break;
				case "viewform": par.SetInt("id", ViewForm); break;
			}

			try
			{
				if (!WebserviceRequest.SendRequestBool(
					WebserviceRequest.GetServiceUri("form"), "DeleteForm", par))
				{
					MessageBox.Show("The server refused the request.",
						"Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(),
					"Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			RemoveForm(key);
		}

		/// <summary>
		/// Two calls: "Form" returns a generated form for the table and type, whose "settings" are
		/// then stored through "AddForm". The new form is named from the type and table, and the
		/// returned id is linked. Example: type "Edit" on table "orders" with id 12 gives the label
		/// "Edit orders (#12)".
		/// </summary>
		private void CreateForm(string key)
		{
			Ini par = new Ini();
			par["sid"] = WebserviceRequest.SessionId;
			par["portal"] = Portal == null ? "-1" : Portal["id"];
			par["table"] = lTable.Text;

			switch (key)
			{
				case "addform": par["type"] = "Add"; break;
				case "editform": par["type"] = "Edit"; break;
				case "viewform": par["type"] = "View"; break;
			}

			int id;
			try
			{
				Ini res = WebserviceRequest.SendRequestIni(
					WebserviceRequest.GetServiceUri("form"), "Form", par);
				if (res.Count < 1)
				{
					MessageBox.Show("The server refused the request.",
						"Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				par["name"] = par["type"] + " " + par["table"];
				par["settings"] = res["settings"];

				id = WebserviceRequest.SendRequestInt(
					WebserviceRequest.GetServiceUri("form"), "AddForm", par);

				// An id below 1 is treated as a refusal, and nothing is linked.
				if (id < 1)
				{
					MessageBox.Show("The server refused the request.",
						"Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(),
					"Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string name = par["name"] + " (#" + id.ToString() + ")";

			switch (key)
			{
				case "addform": AddForm = id; lAdd.Text = name; break;
				case "editform": Editor = id; lEditor.Text = name; break;
				case "viewform": ViewForm = id; lViewer.Text = name; break;
			}
			// The new id is above 0, so this enables the slot's remove, delete and edit links.
			SetButtons();
		}

		private void EditForm(string key)
		{
			string str;
			switch (key)
			{
				// The id is turned into a string for the request and parsed back for the label
				// below.
				case "addform": str = AddForm.ToString(); break;
				case "editform": str = Editor.ToString(); break;
				case "viewform": str = ViewForm.ToString(); break;
				default: MessageBox.Show(key, "Invalid usage", MessageBoxButtons.OK,
						 MessageBoxIcon.Error); return;
			}

			Ini par = new Ini();
			par["sid"] = WebserviceRequest.SessionId;
			par["portal"] = Portal == null ? "-1" : Portal["id"];
			par["id"] = str;

			Ini res = WebserviceRequest.SendRequestIni(
				WebserviceRequest.GetServiceUri("form"), "LoadForm", par);

			// Gets the loaded form, the portal, the cached table and the loaded field list. The
			// form type comes from the server's reply, not from the slot key.
			using (FormDialog f = new FormDialog(res, Portal, CachedLists.GetTable(lTable.Text), Table, res["type"]))
			{
				f.ShowDialog();
				if (f.Cancelled)
					return;
			}

			// After a confirmed edit, the label is rebuilt from the same form object that was
			// handed to the dialog, without reloading it.
			switch (key)
			{
				case "addform": SetFormName(lAdd, int.Parse(str), res); break;
				case "editform": SetFormName(lEditor, int.Parse(str), res); break;
				case "viewform": SetFormName(lViewer, int.Parse(str), res); break;
			}
		}

		/// <summary>
		/// Three cases. An id above 0 with no form object loads the form to read its name. A given
		/// form object supplies the name directly. Otherwise the label shows "(No form set)".
		/// Example: id 7 named "Add orders" shows "Add orders (#7)".
		/// </summary>
		private void SetFormName(Label label, int id, Ini form = null)
		{
			string name;
			if (id > 0 && form == null)
			{
				try
				{
					Ini p = new Ini();
					p["sid"] = WebserviceRequest.SessionId;
					p["portal"] = Portal == null ? "-1" : Portal["id"];
					p.SetInt("id", id);

					form = WebserviceRequest.SendRequestIni(
						WebserviceRequest.GetServiceUri("form"), "LoadForm", p);
					name = form["name"] + " (#" + id.ToString() + ")";
				}
				catch (Exception ex)
				{
					// A failed load is only written to the debug output, and the label falls back
					// to the bare id, such as "#7", without a message box.
					Debug.WriteLine(ex.ToString());
					name = "#" + id.ToString();
				}
			}
			else if (form != null)
			{
				name = form["name"] + " (#" + id.ToString() + ")";
			}
			else
			{
				name = "(No form set)";
			}
			label.Text = name;
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, not during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Creates and lays out all controls and attaches the event handlers used above. The
		/// constructor relies on it running before any control is read or set.
		/// </summary>
		private void InitializeComponent()
		{
			this.Tabs = new System.Windows.Forms.TabControl();
			this.tGeneral = new System.Windows.Forms.TabPage();
			this.gForms = new System.Windows.Forms.GroupBox();
			this.bEditViewer = new System.Windows.Forms.LinkLabel();
			this.bEditEditor = new System.Windows.Forms.LinkLabel();
			this.bEditAdd = new System.Windows.Forms.LinkLabel();
			this.lViewer = new System.Windows.Forms.Label();
			this.lEditor = new System.Windows.Forms.Label();
			this.lAdd = new System.Windows.Forms.Label();
			this.bCreateViewer = new System.Windows.Forms.LinkLabel();
			this.bDeleteViewer = new System.Windows.Forms.LinkLabel();
			this.bRemoveViewer = new System.Windows.Forms.LinkLabel();
			this.bSetViewer = new System.Windows.Forms.LinkLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.bCreateEditor = new System.Windows.Forms.LinkLabel();
			this.bDeleteEditor = new System.Windows.Forms.LinkLabel();
			this.bRemoveEditor = new System.Windows.Forms.LinkLabel();
			this.bSetEditor = new System.Windows.Forms.LinkLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.bCreateAdd = new System.Windows.Forms.LinkLabel();
			this.bDeleteAdd = new System.Windows.Forms.LinkLabel();
			this.bRemoveAdd = new System.Windows.Forms.LinkLabel();
			this.bSetAdd = new System.Windows.Forms.LinkLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.gOptions = new System.Windows.Forms.GroupBox();
			this.iPagination = new System.Windows.Forms.CheckBox();
			this.iCanSort = new System.Windows.Forms.CheckBox();
			this.iCanSearch = new System.Windows.Forms.CheckBox();
			this.iCanMultiSelect = new System.Windows.Forms.CheckBox();
			this.iCanSelect = new System.Windows.Forms.CheckBox();
			this.iCanDelete = new System.Windows.Forms.CheckBox();
			this.bTable = new System.Windows.Forms.LinkLabel();
			this.lTable = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.iName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tCols = new System.Windows.Forms.TabPage();
			this.ColList = new System.Windows.Forms.ListView();
			this.cField = new System.Windows.Forms.ColumnHeader();
			this.cCaption = new System.Windows.Forms.ColumnHeader();
			this.cAlign = new System.Windows.Forms.ColumnHeader();
			this.cType = new System.Windows.Forms.ColumnHeader();
			this.cTable = new System.Windows.Forms.ColumnHeader();
			this.Buttons = new System.Windows.Forms.ToolStrip();
			this.bAddCol = new System.Windows.Forms.ToolStripButton();
			this.bEditCol = new System.Windows.Forms.ToolStripButton();
			this.bDeleteCol = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bMoveUp = new System.Windows.Forms.ToolStripButton();
			this.bMoveDown = new System.Windows.Forms.ToolStripButton();
			this.bSave = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.bACL = new System.Windows.Forms.LinkLabel();
			this.iGlobal = new System.Windows.Forms.CheckBox();
			this.Tabs.SuspendLayout();
			this.tGeneral.SuspendLayout();
			this.gForms.SuspendLayout();
			this.gOptions.SuspendLayout();
			this.tCols.SuspendLayout();
			this.Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// Tabs
			// 
			this.Tabs.Controls.Add(this.tGeneral);
			this.Tabs.Controls.Add(this.tCols);
			this.Tabs.Location = new System.Drawing.Point(12, 12);
			this.Tabs.Name = "Tabs";
			this.Tabs.SelectedIndex = 0;
			this.Tabs.Size = new System.Drawing.Size(360, 369);
			this.Tabs.TabIndex = 0;
			// 
			// tGeneral
			// 
			this.tGeneral.Controls.Add(this.iGlobal);
			this.tGeneral.Controls.Add(this.gForms);
			this.tGeneral.Controls.Add(this.gOptions);
			this.tGeneral.Controls.Add(this.bTable);
			this.tGeneral.Controls.Add(this.lTable);
			this.tGeneral.Controls.Add(this.label2);
			this.tGeneral.Controls.Add(this.iName);
			this.tGeneral.Controls.Add(this.label1);
			this.tGeneral.Location = new System.Drawing.Point(4, 22);
			this.tGeneral.Name = "tGeneral";
			this.tGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tGeneral.Size = new System.Drawing.Size(352, 343);
			this.tGeneral.TabIndex = 0;
			this.tGeneral.Text = "General";
			this.tGeneral.UseVisualStyleBackColor = true;
			// 
			// gForms
			// 
			this.gForms.Controls.Add(this.bEditViewer);
			this.gForms.Controls.Add(this.bEditEditor);
			this.gForms.Controls.Add(this.bEditAdd);
			this.gForms.Controls.Add(this.lViewer);
			this.gForms.Controls.Add(this.lEditor);
			this.gForms.Controls.Add(this.lAdd);
			this.gForms.Controls.Add(this.bCreateViewer);
			this.gForms.Controls.Add(this.bDeleteViewer);
			this.gForms.Controls.Add(this.bRemoveViewer);
			this.gForms.Controls.Add(this.bSetViewer);
			this.gForms.Controls.Add(this.label6);
			this.gForms.Controls.Add(this.bCreateEditor);
			this.gForms.Controls.Add(this.bDeleteEditor);
			this.gForms.Controls.Add(this.bRemoveEditor);
			this.gForms.Controls.Add(this.bSetEditor);
			this.gForms.Controls.Add(this.label5);
			this.gForms.Controls.Add(this.bCreateAdd);
			this.gForms.Controls.Add(this.bDeleteAdd);
			this.gForms.Controls.Add(this.bRemoveAdd);
			this.gForms.Controls.Add(this.bSetAdd);
			this.gForms.Controls.Add(this.label4);
			this.gForms.Location = new System.Drawing.Point(6, 208);
			this.gForms.Name = "gForms";
			this.gForms.Size = new System.Drawing.Size(340, 131);
			this.gForms.TabIndex = 6;
			this.gForms.TabStop = false;
			this.gForms.Text = "Forms";
			// 
			// bEditViewer
			// 
			this.bEditViewer.AutoSize = true;
			this.bEditViewer.Location = new System.Drawing.Point(288, 106);
			this.bEditViewer.Name = "bEditViewer";
			this.bEditViewer.Size = new System.Drawing.Size(25, 13);
			this.bEditViewer.TabIndex = 20;
			this.bEditViewer.TabStop = true;
			this.bEditViewer.Text = "Edit";
			this.bEditViewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bEditViewer_LinkClicked);
			// 
			// bEditEditor
			// 
			this.bEditEditor.AutoSize = true;
			this.bEditEditor.Location = new System.Drawing.Point(288, 72);
			this.bEditEditor.Name = "bEditEditor";
			this.bEditEditor.Size = new System.Drawing.Size(25, 13);
			this.bEditEditor.TabIndex = 19;
			this.bEditEditor.TabStop = true;
			this.bEditEditor.Text = "Edit";
			this.bEditEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bEditEditor_LinkClicked);
			// 
			// bEditAdd
			// 
			this.bEditAdd.AutoSize = true;
			this.bEditAdd.Location = new System.Drawing.Point(288, 38);
			this.bEditAdd.Name = "bEditAdd";
			this.bEditAdd.Size = new System.Drawing.Size(25, 13);
			this.bEditAdd.TabIndex = 18;
			this.bEditAdd.TabStop = true;
			this.bEditAdd.Text = "Edit";
			this.bEditAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bEditAdd_LinkClicked);
			// 
			// lViewer
			// 
			this.lViewer.AutoSize = true;
			this.lViewer.Location = new System.Drawing.Point(118, 93);
			this.lViewer.Name = "lViewer";
			this.lViewer.Size = new System.Drawing.Size(0, 13);
			this.lViewer.TabIndex = 17;
			// 
			// lEditor
			// 
			this.lEditor.AutoSize = true;
			this.lEditor.Location = new System.Drawing.Point(115, 59);
			this.lEditor.Name = "lEditor";
			this.lEditor.Size = new System.Drawing.Size(0, 13);
			this.lEditor.TabIndex = 16;
			// 
			// lAdd
			// 
			this.lAdd.AutoSize = true;
			this.lAdd.Location = new System.Drawing.Point(118, 25);
			this.lAdd.Name = "lAdd";
			this.lAdd.Size = new System.Drawing.Size(0, 13);
			this.lAdd.TabIndex = 15;
			// 
			// bCreateViewer
			// 
			this.bCreateViewer.AutoSize = true;
			this.bCreateViewer.Location = new System.Drawing.Point(244, 106);
			this.bCreateViewer.Name = "bCreateViewer";
			this.bCreateViewer.Size = new System.Drawing.Size(38, 13);
			this.bCreateViewer.TabIndex = 14;
			this.bCreateViewer.TabStop = true;
			this.bCreateViewer.Text = "Create";
			this.bCreateViewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bCreateViewer_LinkClicked);
			// 
			// bDeleteViewer
			// 
			this.bDeleteViewer.AutoSize = true;
			this.bDeleteViewer.Location = new System.Drawing.Point(200, 106);
			this.bDeleteViewer.Name = "bDeleteViewer";
			this.bDeleteViewer.Size = new System.Drawing.Size(38, 13);
			this.bDeleteViewer.TabIndex = 13;
			this.bDeleteViewer.TabStop = true;
			this.bDeleteViewer.Text = "Delete";
			this.bDeleteViewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bDeleteViewer_LinkClicked);
			// 
			// bRemoveViewer
			// 
			this.bRemoveViewer.AutoSize = true;
			this.bRemoveViewer.Location = new System.Drawing.Point(147, 106);
			this.bRemoveViewer.Name = "bRemoveViewer";
			this.bRemoveViewer.Size = new System.Drawing.Size(47, 13);
			this.bRemoveViewer.TabIndex = 12;
			this.bRemoveViewer.TabStop = true;
			this.bRemoveViewer.Text = "Remove";
			this.bRemoveViewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bRemoveViewer_LinkClicked);
			// 
			// bSetViewer
			// 
			this.bSetViewer.AutoSize = true;
			this.bSetViewer.Location = new System.Drawing.Point(118, 106);
			this.bSetViewer.Name = "bSetViewer";
			this.bSetViewer.Size = new System.Drawing.Size(23, 13);
			this.bSetViewer.TabIndex = 11;
			this.bSetViewer.TabStop = true;
			this.bSetViewer.Text = "Set";
			this.bSetViewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bSetViewer_LinkClicked);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 93);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Display";
			// 
			// bCreateEditor
			// 
			this.bCreateEditor.AutoSize = true;
			this.bCreateEditor.Location = new System.Drawing.Point(244, 72);
			this.bCreateEditor.Name = "bCreateEditor";
			this.bCreateEditor.Size = new System.Drawing.Size(38, 13);
			this.bCreateEditor.TabIndex = 9;
			this.bCreateEditor.TabStop = true;
			this.bCreateEditor.Text = "Create";
			this.bCreateEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bCreateEditor_LinkClicked);
			// 
			// bDeleteEditor
			// 
			this.bDeleteEditor.AutoSize = true;
			this.bDeleteEditor.Location = new System.Drawing.Point(200, 72);
			this.bDeleteEditor.Name = "bDeleteEditor";
			this.bDeleteEditor.Size = new System.Drawing.Size(38, 13);
			this.bDeleteEditor.TabIndex = 8;
			this.bDeleteEditor.TabStop = true;
			this.bDeleteEditor.Text = "Delete";
			this.bDeleteEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bDeleteEditor_LinkClicked);
			// 
			// bRemoveEditor
			// 
			this.bRemoveEditor.AutoSize = true;
			this.bRemoveEditor.Location = new System.Drawing.Point(147, 72);
			this.bRemoveEditor.Name = "bRemoveEditor";
			this.bRemoveEditor.Size = new System.Drawing.Size(47, 13);
			this.bRemoveEditor.TabIndex = 7;
			this.bRemoveEditor.TabStop = true;
			this.bRemoveEditor.Text = "Remove";
			this.bRemoveEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bRemoveEditor_LinkClicked);
			// 
			// bSetEditor
			// 
			this.bSetEditor.AutoSize = true;
			this.bSetEditor.Location = new System.Drawing.Point(118, 72);
			this.bSetEditor.Name = "bSetEditor";
			this.bSetEditor.Size = new System.Drawing.Size(23, 13);
			this.bSetEditor.TabIndex = 6;
			this.bSetEditor.TabStop = true;
			this.bSetEditor.Text = "Set";
			this.bSetEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bSetEditor_LinkClicked);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 59);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Record editor";
			// 
			// bCreateAdd
			// 
			this.bCreateAdd.AutoSize = true;
			this.bCreateAdd.Location = new System.Drawing.Point(244, 38);
			this.bCreateAdd.Name = "bCreateAdd";
			this.bCreateAdd.Size = new System.Drawing.Size(38, 13);
			this.bCreateAdd.TabIndex = 4;
			this.bCreateAdd.TabStop = true;
			this.bCreateAdd.Text = "Create";
			this.bCreateAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bCreateAdd_LinkClicked);
			// 
			// bDeleteAdd
			// 
			this.bDeleteAdd.AutoSize = true;
			this.bDeleteAdd.Location = new System.Drawing.Point(200, 38);
			this.bDeleteAdd.Name = "bDeleteAdd";
			this.bDeleteAdd.Size = new System.Drawing.Size(38, 13);
			this.bDeleteAdd.TabIndex = 3;
			this.bDeleteAdd.TabStop = true;
			this.bDeleteAdd.Text = "Delete";
			this.bDeleteAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bDeleteAdd_LinkClicked);
			// 
			// bRemoveAdd
			// 
			this.bRemoveAdd.AutoSize = true;
			this.bRemoveAdd.Location = new System.Drawing.Point(147, 38);
			this.bRemoveAdd.Name = "bRemoveAdd";
			this.bRemoveAdd.Size = new System.Drawing.Size(47, 13);
			this.bRemoveAdd.TabIndex = 2;
			this.bRemoveAdd.TabStop = true;
			this.bRemoveAdd.Text = "Remove";
			this.bRemoveAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bRemoveAdd_LinkClicked);
			// 
			// bSetAdd
			// 
			this.bSetAdd.AutoSize = true;
			this.bSetAdd.Location = new System.Drawing.Point(118, 38);
			this.bSetAdd.Name = "bSetAdd";
			this.bSetAdd.Size = new System.Drawing.Size(23, 13);
			this.bSetAdd.TabIndex = 1;
			this.bSetAdd.TabStop = true;
			this.bSetAdd.Text = "Set";
			this.bSetAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bSetAdd_LinkClicked);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(73, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Adding record";
			// 
			// gOptions
			// 
			this.gOptions.Controls.Add(this.iPagination);
			this.gOptions.Controls.Add(this.iCanSort);
			this.gOptions.Controls.Add(this.iCanSearch);
			this.gOptions.Controls.Add(this.iCanMultiSelect);
			this.gOptions.Controls.Add(this.iCanSelect);
			this.gOptions.Controls.Add(this.iCanDelete);
			this.gOptions.Location = new System.Drawing.Point(6, 68);
			this.gOptions.Name = "gOptions";
			this.gOptions.Size = new System.Drawing.Size(340, 134);
			this.gOptions.TabIndex = 5;
			this.gOptions.TabStop = false;
			this.gOptions.Text = "Options";
			// 
			// iPagination
			// 
			this.iPagination.AutoSize = true;
			this.iPagination.Location = new System.Drawing.Point(6, 111);
			this.iPagination.Name = "iPagination";
			this.iPagination.Size = new System.Drawing.Size(97, 17);
			this.iPagination.TabIndex = 5;
			this.iPagination.Text = "Has pagination";
			this.iPagination.UseVisualStyleBackColor = true;
			// 
			// iCanSort
			// 
			this.iCanSort.AutoSize = true;
			this.iCanSort.Location = new System.Drawing.Point(6, 88);
			this.iCanSort.Name = "iCanSort";
			this.iCanSort.Size = new System.Drawing.Size(65, 17);
			this.iCanSort.TabIndex = 4;
			this.iCanSort.Text = "Can sort";
			this.iCanSort.UseVisualStyleBackColor = true;
			// 
			// iCanSearch
			// 
			this.iCanSearch.AutoSize = true;
			this.iCanSearch.Location = new System.Drawing.Point(6, 65);
			this.iCanSearch.Name = "iCanSearch";
			this.iCanSearch.Size = new System.Drawing.Size(80, 17);
			this.iCanSearch.TabIndex = 3;
			this.iCanSearch.Text = "Can search";
			this.iCanSearch.UseVisualStyleBackColor = true;
			// 
			// iCanMultiSelect
			// 
			this.iCanMultiSelect.AutoSize = true;
			this.iCanMultiSelect.Location = new System.Drawing.Point(121, 42);
			this.iCanMultiSelect.Name = "iCanMultiSelect";
			this.iCanMultiSelect.Size = new System.Drawing.Size(107, 17);
			this.iCanMultiSelect.TabIndex = 2;
			this.iCanMultiSelect.Text = "Multiple selection";
			this.iCanMultiSelect.UseVisualStyleBackColor = true;
			// 
			// iCanSelect
			// 
			this.iCanSelect.AutoSize = true;
			this.iCanSelect.Location = new System.Drawing.Point(6, 42);
			this.iCanSelect.Name = "iCanSelect";
			this.iCanSelect.Size = new System.Drawing.Size(76, 17);
			this.iCanSelect.TabIndex = 1;
			this.iCanSelect.Text = "Can select";
			this.iCanSelect.UseVisualStyleBackColor = true;
			this.iCanSelect.CheckedChanged += new System.EventHandler(this.iCanSelect_CheckedChanged);
			// 
			// iCanDelete
			// 
			this.iCanDelete.AutoSize = true;
			this.iCanDelete.Location = new System.Drawing.Point(6, 19);
			this.iCanDelete.Name = "iCanDelete";
			this.iCanDelete.Size = new System.Drawing.Size(77, 17);
			this.iCanDelete.TabIndex = 0;
			this.iCanDelete.Text = "Can delete";
			this.iCanDelete.UseVisualStyleBackColor = true;
			// 
			// bTable
			// 
			this.bTable.AutoSize = true;
			this.bTable.Location = new System.Drawing.Point(297, 29);
			this.bTable.Name = "bTable";
			this.bTable.Size = new System.Drawing.Size(49, 13);
			this.bTable.TabIndex = 4;
			this.bTable.TabStop = true;
			this.bTable.Text = "Set table";
			this.bTable.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bTable_LinkClicked);
			// 
			// lTable
			// 
			this.lTable.Location = new System.Drawing.Point(124, 29);
			this.lTable.Name = "lTable";
			this.lTable.Size = new System.Drawing.Size(167, 13);
			this.lTable.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Table:";
			// 
			// iName
			// 
			this.iName.Location = new System.Drawing.Point(127, 6);
			this.iName.Name = "iName";
			this.iName.Size = new System.Drawing.Size(219, 20);
			this.iName.TabIndex = 1;
			this.iName.TextChanged += new System.EventHandler(this.iName_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// 
			// tCols
			// 
			this.tCols.Controls.Add(this.ColList);
			this.tCols.Controls.Add(this.Buttons);
			this.tCols.Location = new System.Drawing.Point(4, 22);
			this.tCols.Name = "tCols";
			this.tCols.Size = new System.Drawing.Size(352, 321);
			this.tCols.TabIndex = 1;
			this.tCols.Text = "Columns";
			this.tCols.UseVisualStyleBackColor = true;
			// 
			// ColList
			// 
			this.ColList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cField,
            this.cCaption,
            this.cAlign,
            this.cType,
            this.cTable});
			this.ColList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ColList.FullRowSelect = true;
			this.ColList.GridLines = true;
			this.ColList.HideSelection = false;
			this.ColList.Location = new System.Drawing.Point(0, 25);
			this.ColList.Name = "ColList";
			this.ColList.Size = new System.Drawing.Size(352, 296);
			this.ColList.TabIndex = 1;
			this.ColList.UseCompatibleStateImageBehavior = false;
			this.ColList.View = System.Windows.Forms.View.Details;
			this.ColList.SelectedIndexChanged += new System.EventHandler(this.ColList_SelectedIndexChanged);
			this.ColList.DoubleClick += new System.EventHandler(this.ColList_DoubleClick);
			// 
			// cField
			// 
			this.cField.Text = "Field";
			this.cField.Width = 120;
			// 
			// cCaption
			// 
			this.cCaption.Text = "Caption";
			this.cCaption.Width = 120;
			// 
			// cAlign
			// 
			this.cAlign.Text = "Align";
			// 
			// cType
			// 
			this.cType.Text = "Type";
			this.cType.Width = 120;
			// 
			// cTable
			// 
			this.cTable.Text = "In table";
			this.cTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Buttons
			// 
			this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddCol,
            this.bEditCol,
            this.bDeleteCol,
            this.toolStripSeparator1,
            this.bMoveUp,
            this.bMoveDown});
			this.Buttons.Location = new System.Drawing.Point(0, 0);
			this.Buttons.Name = "Buttons";
			this.Buttons.Size = new System.Drawing.Size(352, 25);
			this.Buttons.TabIndex = 0;
			// 
			// bAddCol
			// 
			this.bAddCol.Image = global::cydavia.OpenPortal.Properties.Resources.add;
			this.bAddCol.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bAddCol.Name = "bAddCol";
			this.bAddCol.Size = new System.Drawing.Size(49, 22);
			this.bAddCol.Text = "Add";
			this.bAddCol.Click += new System.EventHandler(this.bAddCol_Click);
			// 
			// bEditCol
			// 
			this.bEditCol.Image = global::cydavia.OpenPortal.Properties.Resources.edit;
			this.bEditCol.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bEditCol.Name = "bEditCol";
			this.bEditCol.Size = new System.Drawing.Size(47, 22);
			this.bEditCol.Text = "Edit";
			this.bEditCol.Click += new System.EventHandler(this.bEditCol_Click);
			// 
			// bDeleteCol
			// 
			this.bDeleteCol.Image = global::cydavia.OpenPortal.Properties.Resources.delete;
			this.bDeleteCol.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDeleteCol.Name = "bDeleteCol";
			this.bDeleteCol.Size = new System.Drawing.Size(60, 22);
			this.bDeleteCol.Text = "Delete";
			this.bDeleteCol.Click += new System.EventHandler(this.bDeleteCol_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// bMoveUp
			// 
			this.bMoveUp.Image = global::cydavia.OpenPortal.Properties.Resources.arrow_up_blue;
			this.bMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bMoveUp.Name = "bMoveUp";
			this.bMoveUp.Size = new System.Drawing.Size(74, 22);
			this.bMoveUp.Text = "Move up";
			this.bMoveUp.Click += new System.EventHandler(this.bMoveUp_Click);
			// 
			// bMoveDown
			// 
			this.bMoveDown.Image = global::cydavia.OpenPortal.Properties.Resources.arrow_down_blue;
			this.bMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bMoveDown.Name = "bMoveDown";
			this.bMoveDown.Size = new System.Drawing.Size(90, 22);
			this.bMoveDown.Text = "Move down";
			this.bMoveDown.Click += new System.EventHandler(this.bMoveDown_Click);
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(216, 387);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(75, 23);
			this.bSave.TabIndex = 1;
			this.bSave.Text = "&Save";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(297, 387);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "&Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bACL
			// 
			this.bACL.AutoSize = true;
			this.bACL.Location = new System.Drawing.Point(12, 392);
			this.bACL.Name = "bACL";
			this.bACL.Size = new System.Drawing.Size(82, 13);
			this.bACL.TabIndex = 4;
			this.bACL.TabStop = true;
			this.bACL.Text = "Edit permissions";
			this.bACL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bACL_LinkClicked);
			// 
			// iGlobal
			// 
			this.iGlobal.AutoSize = true;
			this.iGlobal.Location = new System.Drawing.Point(127, 45);
			this.iGlobal.Name = "iGlobal";
			this.iGlobal.Size = new System.Drawing.Size(197, 17);
			this.iGlobal.TabIndex = 7;
			this.iGlobal.Text = "Allow non-admins to use global table";
			this.iGlobal.UseVisualStyleBackColor = true;
			// 
			// TableDesignDialog
			// 
			this.AcceptButton = this.bSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 432);
			this.Controls.Add(this.bACL);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.Tabs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TableDesignDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Table design";
			this.Tabs.ResumeLayout(false);
			this.tGeneral.ResumeLayout(false);
			this.tGeneral.PerformLayout();
			this.gForms.ResumeLayout(false);
			this.gForms.PerformLayout();
			this.gOptions.ResumeLayout(false);
			this.gOptions.PerformLayout();
			this.tCols.ResumeLayout(false);
			this.tCols.PerformLayout();
			this.Buttons.ResumeLayout(false);
			this.Buttons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
