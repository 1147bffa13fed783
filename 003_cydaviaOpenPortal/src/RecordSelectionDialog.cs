/*
 * Edits one record selection held in an Ini and saves it through the "table" web service. The
 * constructor fills every control from the selection's lowercase keys and hosts an AvalonEdit
 * TextEditor with SQL highlighting for the base query. Save is enabled only while a name and a
 * real table are set. bSave_Click sends the fields as AddSelection when the selection has no "id",
 * otherwise as UpdateSelection. Cancelled stays true unless the server accepts the request, so
 * callers check it after ShowDialog.
 */
namespace cydavia.OpenPortal {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Windows.Forms.Integration;
	using System.Xml;
	
	using cydavia.OpenPortal.Properties;
	using cydavia.WebserviceCaller;

	using ICSharpCode.AvalonEdit;
	using ICSharpCode.AvalonEdit.Highlighting;
	using ICSharpCode.AvalonEdit.Highlighting.Xshd;

	public class RecordSelectionDialog : Form {

		/// <summary>
		/// Placeholder shown in lTable when no table is chosen; SetButtons treats it the same as an
		/// empty label.
		/// </summary>
		private const string NoTableText = "(No table set)";

		private Label label1;
		private TextBox iName;
		private CheckBox iTemp;
		private Label label2;
		private Label lTable;
		private LinkLabel bSetTable;
		private TabControl tabControl1;
		private TabPage tGeneral;
		private Button bSave;
		private Button bCancel;
		private LinkLabel bACL;
		private TabPage tSQL;
		private ElementHost Host;
		private GroupBox gSort;
		private GroupBox gSearch;
		private TextBox iOrderAlias;
		private ComboBox iOrderDir;
		private Label label7;
		private Label label6;
		private TextBox iOrderCol;
		private Label label5;
		private TextBox iQueryAlias;
		private Label label4;
		private TextBox iQueryCol;
		private Label label3;
		private NumericUpDown iPageCount;
		private Label label9;
		private NumericUpDown iPageLimit;
		private Label label8;
		private TextBox iDefaultOrder;
		private Label label10;
		private TextEditor Editor = null;
		private IContainer components = null;

		/// <summary>
		/// A null portal is allowed and is sent as "-1" on save; a selection whose "id" is empty is
		/// saved as a new one.
		/// </summary>
		public RecordSelectionDialog(Ini portal, Ini selection) {
			this.Portal = portal;
			this.Selection = selection;
			// Starts true so that every way of closing except a successful save reports a cancel.
			this.Cancelled = true;

			this.InitializeComponent();

			// Created here because InitializeComponent leaves Host.Child null, and Host must exist
			// before it can hold the editor.
			this.Host.Child = this.Editor = new TextEditor();

			// LoadSkin
			IHighlightingDefinition def;
			// The highlighting definition is stored as a string resource, so it is turned back
			// into UTF-8 bytes to give XmlTextReader a stream.
			using(var stream = new MemoryStream(Encoding.UTF8.GetBytes(Resources.SQL_xshd)))
				using(var reader = new XmlTextReader(stream))
					def = HighlightingLoader.Load(reader, HighlightingManager.Instance);

			HighlightingManager.Instance.RegisterHighlighting("sql", new string[] { ".sql" }, def);
			this.Editor.SyntaxHighlighting = def;
			this.Editor.FontFamily = new System.Windows.Media.FontFamily("Consolas");
			this.Editor.FontSize = 14;
			this.Editor.Options.CutCopyWholeLine = true;
			this.Editor.Options.EnableEmailHyperlinks = false;
			this.Editor.Options.EnableHyperlinks = false;
			this.Editor.ShowLineNumbers = true;
			this.Editor.WordWrap = true;

			this.iName.Text = selection["name"];
			this.iTemp.Checked = selection.AsBool("usetemptable");
			// An empty tablename shows the placeholder, which keeps Save disabled.
			this.lTable.Text = selection["tablename"] == "" ? NoTableText : selection["tablename"];
			this.iQueryCol.Text = selection["querycolumn"];
			this.iQueryAlias.Text = selection["querytablealias"];
			int count = 0;
			// An empty or unparsable value becomes 0, so "" or "abc" gives 0; on the page limit, 0
			// means all hits.
			if(!int.TryParse(selection["pagelimit"], out count))
				count = 0;
			this.iPageLimit.Value = (decimal)count;
			if(!int.TryParse(selection["pagecount"], out count))
				count = 0;
			this.iPageCount.Value = (decimal)count;
			this.iOrderCol.Text = selection["order"];
			// Only the exact text "Descending" selects index 1; anything else falls back to
			// "Ascending" at index 0, matching the combo's item order.
			this.iOrderDir.SelectedIndex = selection["orderdirection"] == "Descending" ? 1 : 0;
			this.iOrderAlias.Text = selection["ordertablealias"];
			this.iDefaultOrder.Text = selection["defaultorder"];
			this.Editor.Text = selection["basequery"];
			// Permissions can only be edited for a selection that already has an ACL id.
			this.bACL.Enabled = selection["_aclid"] != "";

			this.SetButtons();
		}

		public bool Cancelled { get; set; }
		public Ini Portal { get; private set; }
		public Ini Selection { get; private set; }

		// UI Helpers

		private void SetButtons() {
			// Save needs a non-empty name and a table picked through SetTable, not the
			// placeholder.
			this.bSave.Enabled = this.iName.Text != "" && this.lTable.Text != "" && this.lTable.Text != NoTableText;
		}

		// Event Handlers

		private void iName_TextChanged(object sender, EventArgs e) {
			this.SetButtons();
		}

		private void bSetTable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			using(var dlg = new SelectTableDialog()) {
				dlg.ShowDialog();
				// A cancelled table choice leaves the current table unchanged.
				if(dlg.Cancelled) return;
				this.lTable.Text = dlg.SelectedTable;
			}
			this.SetButtons();
		}

		private void bACL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			Ini prm = new Ini();
			prm["sid"] = WebserviceRequest.SessionId;
			prm["oid"] = Selection["_aclid"];
			// An empty reply from LoadObject counts as a failed load.
			Ini acl = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", prm);
			if(acl.Count < 1) {
				MessageBox.Show("Failed to load the ACL object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			using(var dlg = new PermissionDialog(int.Parse(acl["id"]), Selection["_acltype"]))
				dlg.ShowDialog();
		}

		private void bSave_Click(object sender, EventArgs e) {
			Ini prm = new Ini();
			prm["sid"] = WebserviceRequest.SessionId;
			prm["portal"] = this.Portal == null ? "-1" : this.Portal["id"];
			// "id" is sent only for an existing selection, and the same check picks
			// UpdateSelection over AddSelection below.
			if(Selection["id"] != "") prm["id"] = Selection["id"];
			prm["name"] = this.iName.Text;
			prm["table"] = this.lTable.Text;
			// These keys are camelCase, while the constructor reads the lowercase forms.
			prm.SetInt("pageLimit", (int)this.iPageLimit.Value);
			prm.SetInt("pageCount", (int)this.iPageCount.Value);
			prm.SetBool("useTempTable", this.iTemp.Checked);
			prm["queryColumn"] = this.iQueryCol.Text;
			prm["queryTableAlias"] = this.iQueryAlias.Text;
			prm["order"] = this.iOrderCol.Text;
			// Sends the item text "Ascending" or "Descending", the same strings the constructor
			// compares against.
			prm["orderDirection"] = (string)this.iOrderDir.SelectedItem;
			prm["orderTableAlias"] = this.iOrderAlias.Text;
			prm["defaultOrder"] = this.iDefaultOrder.Text;
			prm["baseQuery"] = this.Editor.Text;
			try {
				string result = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("table"), Selection["id"] == "" ? "AddSelection" : "UpdateSelection", prm);
				// An empty reply or "0" means refusal; the dialog stays open with Cancelled still
				// true.
				if(result == "" || result == "0") {
					MessageBox.Show("The server refused the request.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			catch(Exception ex) {
				MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Only this path clears Cancelled before closing.
			this.Cancelled = false;
			this.Close();
		}
		private void bCancel_Click(object sender, EventArgs e) {
			this.Close();
		}

		// Designer

		protected override void Dispose(bool disposing) {
			if(disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The combo items are added in the order Ascending, Descending, which the constructor's
		/// index mapping depends on. bSave is the AcceptButton and bCancel the CancelButton.
		/// </summary>
		private void InitializeComponent() {
			this.label1 = new Label();
			this.iName = new TextBox();
			this.iTemp = new CheckBox();
			this.label2 = new Label();
			this.lTable = new Label();
			this.bSetTable = new LinkLabel();
			this.tabControl1 = new TabControl();
			this.tGeneral = new TabPage();
			this.gSort = new GroupBox();
			this.iOrderAlias = new TextBox();
			this.iOrderDir = new ComboBox();
			this.label7 = new Label();
			this.label6 = new Label();
			this.iOrderCol = new TextBox();
			this.label5 = new Label();
			this.gSearch = new GroupBox();
			this.iPageCount = new NumericUpDown();
			this.label9 = new Label();
			this.iPageLimit = new NumericUpDown();
			this.label8 = new Label();
			this.iQueryAlias = new TextBox();
			this.label4 = new Label();
			this.iQueryCol = new TextBox();
			this.label3 = new Label();
			this.tSQL = new TabPage();
			this.Host = new ElementHost();
			this.bSave = new Button();
			this.bCancel = new Button();
			this.bACL = new LinkLabel();
			this.label10 = new Label();
			this.iDefaultOrder = new TextBox();
			this.tabControl1.SuspendLayout();
			this.tGeneral.SuspendLayout();
			this.gSort.SuspendLayout();
			this.gSearch.SuspendLayout();
			((ISupportInitialize)this.iPageCount).BeginInit();
			((ISupportInitialize)this.iPageLimit).BeginInit();
			this.tSQL.SuspendLayout();
			this.SuspendLayout();
			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// iName
			this.iName.Location = new Point(121, 6);
			this.iName.Name = "iName";
			this.iName.Size = new Size(290, 20);
			this.iName.TabIndex = 1;
			this.iName.TextChanged += new EventHandler(this.iName_TextChanged);
			// iTemp
			this.iTemp.AutoSize = true;
			this.iTemp.Location = new Point(417, 8);
			this.iTemp.Name = "iTemp";
			this.iTemp.Size = new Size(129, 17);
			this.iTemp.TabIndex = 2;
			this.iTemp.Text = "Use a temporary table";
			this.iTemp.UseVisualStyleBackColor = true;
			// label2
			this.label2.AutoSize = true;
			this.label2.Location = new Point(6, 29);
			this.label2.Name = "label2";
			this.label2.Size = new Size(37, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Table:";
			// lTable
			this.lTable.Location = new Point(118, 29);
			this.lTable.Name = "lTable";
			this.lTable.Size = new Size(174, 13);
			this.lTable.TabIndex = 4;
			// bSetTable
			this.bSetTable.AutoSize = true;
			this.bSetTable.Location = new Point(298, 29);
			this.bSetTable.Name = "bSetTable";
			this.bSetTable.Size = new Size(49, 13);
			this.bSetTable.TabIndex = 5;
			this.bSetTable.TabStop = true;
			this.bSetTable.Text = "Set table";
			this.bSetTable.LinkClicked += new LinkLabelLinkClickedEventHandler(this.bSetTable_LinkClicked);
			// tabControl1
			this.tabControl1.Controls.Add(this.tGeneral);
			this.tabControl1.Controls.Add(this.tSQL);
			this.tabControl1.Location = new Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(560, 308);
			this.tabControl1.TabIndex = 6;
			// tGeneral
			this.tGeneral.Controls.Add(this.gSort);
			this.tGeneral.Controls.Add(this.gSearch);
			this.tGeneral.Controls.Add(this.iName);
			this.tGeneral.Controls.Add(this.bSetTable);
			this.tGeneral.Controls.Add(this.label1);
			this.tGeneral.Controls.Add(this.lTable);
			this.tGeneral.Controls.Add(this.iTemp);
			this.tGeneral.Controls.Add(this.label2);
			this.tGeneral.Location = new Point(4, 22);
			this.tGeneral.Name = "tGeneral";
			this.tGeneral.Padding = new Padding(3);
			this.tGeneral.Size = new Size(552, 282);
			this.tGeneral.TabIndex = 0;
			this.tGeneral.Text = "General";
			this.tGeneral.UseVisualStyleBackColor = true;
			// gSort
			this.gSort.Controls.Add(this.iDefaultOrder);
			this.gSort.Controls.Add(this.label10);
			this.gSort.Controls.Add(this.iOrderAlias);
			this.gSort.Controls.Add(this.iOrderDir);
			this.gSort.Controls.Add(this.label7);
			this.gSort.Controls.Add(this.label6);
			this.gSort.Controls.Add(this.iOrderCol);
			this.gSort.Controls.Add(this.label5);
			this.gSort.Location = new Point(284, 45);
			this.gSort.Name = "gSort";
			this.gSort.Size = new Size(262, 231);
			this.gSort.TabIndex = 7;
			this.gSort.TabStop = false;
			this.gSort.Text = "Sorting";
			// iOrderAlias
			this.iOrderAlias.Location = new Point(6, 111);
			this.iOrderAlias.Name = "iOrderAlias";
			this.iOrderAlias.Size = new Size(250, 20);
			this.iOrderAlias.TabIndex = 6;
			// iOrderDir
			this.iOrderDir.DropDownStyle = ComboBoxStyle.DropDownList;
			this.iOrderDir.FormattingEnabled = true;
			this.iOrderDir.Items.AddRange(new object[] { "Ascending", "Descending" });
			this.iOrderDir.Location = new Point(6, 71);
			this.iOrderDir.Name = "iOrderDir";
			this.iOrderDir.Size = new Size(121, 21);
			this.iOrderDir.TabIndex = 5;
			// label7
			this.label7.AutoSize = true;
			this.label7.Location = new Point(6, 95);
			this.label7.Name = "label7";
			this.label7.Size = new Size(78, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Table alias(es):";
			// label6
			this.label6.AutoSize = true;
			this.label6.Location = new Point(6, 55);
			this.label6.Name = "label6";
			this.label6.Size = new Size(52, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "Direction:";
			// iOrderCol
			this.iOrderCol.Location = new Point(6, 32);
			this.iOrderCol.Name = "iOrderCol";
			this.iOrderCol.Size = new Size(250, 20);
			this.iOrderCol.TabIndex = 1;
			// label5
			this.label5.AutoSize = true;
			this.label5.Location = new Point(6, 16);
			this.label5.Name = "label5";
			this.label5.Size = new Size(45, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Column:";
			// gSearch
			this.gSearch.Controls.Add(this.iPageCount);
			this.gSearch.Controls.Add(this.label9);
			this.gSearch.Controls.Add(this.iPageLimit);
			this.gSearch.Controls.Add(this.label8);
			this.gSearch.Controls.Add(this.iQueryAlias);
			this.gSearch.Controls.Add(this.label4);
			this.gSearch.Controls.Add(this.iQueryCol);
			this.gSearch.Controls.Add(this.label3);
			this.gSearch.Location = new Point(9, 45);
			this.gSearch.Name = "gSearch";
			this.gSearch.Size = new Size(269, 231);
			this.gSearch.TabIndex = 6;
			this.gSearch.TabStop = false;
			this.gSearch.Text = "Searching";
			// iPageCount
			this.iPageCount.Location = new Point(6, 151);
			this.iPageCount.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			this.iPageCount.Name = "iPageCount";
			this.iPageCount.Size = new Size(120, 20);
			this.iPageCount.TabIndex = 7;
			// label9
			this.label9.AutoSize = true;
			this.label9.Location = new Point(6, 135);
			this.label9.Name = "label9";
			this.label9.Size = new Size(210, 13);
			this.label9.TabIndex = 6;
			this.label9.Text = "Max. number of visible pages in pagination:";
			// iPageLimit
			this.iPageLimit.Location = new Point(6, 112);
			this.iPageLimit.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.iPageLimit.Name = "iPageLimit";
			this.iPageLimit.Size = new Size(120, 20);
			this.iPageLimit.TabIndex = 5;
			// label8
			this.label8.AutoSize = true;
			this.label8.Location = new Point(6, 94);
			this.label8.Name = "label8";
			this.label8.Size = new Size(130, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Hits per page (zero for all):";
			// iQueryAlias
			this.iQueryAlias.Location = new Point(6, 71);
			this.iQueryAlias.Name = "iQueryAlias";
			this.iQueryAlias.Size = new Size(257, 20);
			this.iQueryAlias.TabIndex = 3;
			// label4
			this.label4.AutoSize = true;
			this.label4.Location = new Point(6, 55);
			this.label4.Name = "label4";
			this.label4.Size = new Size(78, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Table alias(es):";
			// iQueryCol
			this.iQueryCol.Location = new Point(6, 32);
			this.iQueryCol.Name = "iQueryCol";
			this.iQueryCol.Size = new Size(257, 20);
			this.iQueryCol.TabIndex = 1;
			// label3
			this.label3.AutoSize = true;
			this.label3.Location = new Point(6, 16);
			this.label3.Name = "label3";
			this.label3.Size = new Size(56, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Column(s):";
			// tSQL
			this.tSQL.Controls.Add(this.Host);
			this.tSQL.Location = new Point(4, 22);
			this.tSQL.Name = "tSQL";
			this.tSQL.Size = new Size(552, 282);
			this.tSQL.TabIndex = 1;
			this.tSQL.Text = "SQL";
			this.tSQL.UseVisualStyleBackColor = true;
			// Host
			this.Host.Dock = DockStyle.Fill;
			this.Host.Location = new Point(0, 0);
			this.Host.Name = "Host";
			this.Host.Size = new Size(552, 282);
			this.Host.TabIndex = 0;
			this.Host.Child = null;
			// bSave
			this.bSave.Location = new Point(410, 326);
			this.bSave.Name = "bSave";
			this.bSave.Size = new Size(75, 23);
			this.bSave.TabIndex = 7;
			this.bSave.Text = "&Save";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new EventHandler(this.bSave_Click);
			// bCancel
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point(497, 326);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size(75, 23);
			this.bCancel.TabIndex = 8;
			this.bCancel.Text = "&Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new EventHandler(this.bCancel_Click);
			// bACL
			this.bACL.AutoSize = true;
			this.bACL.Location = new Point(12, 331);
			this.bACL.Name = "bACL";
			this.bACL.Size = new Size(82, 13);
			this.bACL.TabIndex = 9;
			this.bACL.TabStop = true;
			this.bACL.Text = "Edit permissions";
			this.bACL.LinkClicked += new LinkLabelLinkClickedEventHandler(this.bACL_LinkClicked);
			// label10
			this.label10.AutoSize = true;
			this.label10.Location = new Point(6, 134);
			this.label10.Name = "label10";
			this.label10.Size = new Size(78, 13);
			this.label10.TabIndex = 7;
			this.label10.Text = "Default sorting:";
			// iDefaultOrder
			this.iDefaultOrder.Location = new Point(6, 151);
			this.iDefaultOrder.Name = "iDefaultOrder";
			this.iDefaultOrder.Size = new Size(250, 20);
			this.iDefaultOrder.TabIndex = 8;
			// RecordSelectionDialog
			this.AcceptButton = this.bSave;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new Size(584, 361);
			this.Controls.Add(this.bACL);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RecordSelectionDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Record selection";
			this.tabControl1.ResumeLayout(false);
			this.tGeneral.ResumeLayout(false);
			this.tGeneral.PerformLayout();
			this.gSort.ResumeLayout(false);
			this.gSort.PerformLayout();
			this.gSearch.ResumeLayout(false);
			this.gSearch.PerformLayout();
			((ISupportInitialize)this.iPageCount).EndInit();
			((ISupportInitialize)this.iPageLimit).EndInit();
			this.tSQL.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	} //end of class RecordSelectionDialog
} //end of namespace cydavia.OpenPortal
