/*
 * Edits a form definition held as an Ini object, whose input fields are kept as serialized Ini
 * strings in the "fields" list of the form's "settings". The constructor parses those strings into
 * the in-memory Fields list. It also requests the table's fields from the "table" service when the
 * caller does not pass them. The add, edit, delete, automatic and designer actions change Fields
 * and then call RebuildFieldTable, which redraws the list view and refreshes the buttons through
 * SetButtons. Saving writes Fields back into Settings, sends AddForm or UpdateForm to the "form"
 * service, and clears Cancelled only when the server accepts the change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// Allows viewing and editing input forms.
    /// </summary>
    public class FormDialog : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox iName;
        private System.Windows.Forms.GroupBox gFields;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.LinkLabel bACL;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The Tag of each item holds the Ini object from Fields that the item shows, so the edit
        /// and delete actions can map a selected row back to its entry in Fields.
        /// </summary>
        private System.Windows.Forms.ListView FieldList;
        private System.Windows.Forms.ColumnHeader cField;
        private System.Windows.Forms.ColumnHeader cLabel;
        private System.Windows.Forms.ColumnHeader cType;
        private System.Windows.Forms.ColumnHeader cRegex;
        private System.Windows.Forms.ColumnHeader cRequired;
        private System.Windows.Forms.ColumnHeader cReadOnly;
        private System.Windows.Forms.ColumnHeader cLength;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bAdd;
        private System.Windows.Forms.ToolStripButton bEdit;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ColumnHeader cTable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bAuto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton bDesigner;
        private System.Windows.Forms.CheckBox iGlobal;

        /// <summary>
        /// Initializes a new dialog.
        /// </summary>
        /// <param name="form">The form to view and edit.</param>
        /// <param name="portal">The portal the form is part of, or null if none is known.</param>
        /// <param name="table">The table that is edited with the form.</param>
        /// <param name="tableFields">The fields on the <paramref name="table"/>.</param>
        /// <param name="usage">The intended usage of this input form, or null if none is known.</param>
        public FormDialog(cydavia.WebserviceCaller.Ini form, cydavia.WebserviceCaller.Ini portal, cydavia.WebserviceCaller.Ini table, cydavia.WebserviceCaller.Ini tableFields = null, string usage = null)
        {
            // Cancelled starts as true, so closing the dialog in any way other than a successful
            // save reports a cancellation; only bSave_Click sets it to false.
            Cancelled = true;
            Form = form;
            // Settings is taken from the form's "settings" entry; saving writes the field list
            // back into this object and sends it as a string.
            Settings = Form.AsIni("settings");
            Table = table;

            cydavia.WebserviceCaller.Ini parameters = new cydavia.WebserviceCaller.Ini();
            parameters["sid"] = cydavia.WebserviceCaller.WebserviceRequest.SessionId;
            // A null portal is sent as "-1"; bSave_Click and its LoadForm call follow the same
            // rule.
            parameters["portal"] = portal == null ? "-1" : portal["id"];
            parameters["table"] = Table["name"];
            // The table fields are requested only when none were passed in. Later code uses
            // TableFields as a lookup keyed by field name.
            TableFields = tableFields == null ? cydavia.WebserviceCaller.WebserviceRequest.SendRequestIni(cydavia.WebserviceCaller.WebserviceRequest.GetServiceUri("table"), "TableFields", parameters) : tableFields;
            Portal = portal;
            Usage = usage;

            // The controls are created here, so bACL, iName and FieldList must not be touched
            // before this call.
            InitializeComponent();
            // An empty id marks a new form, which bSave_Click sends with AddForm, so permissions
            // can't be edited until the form has been created.
            if (form["id"] == "") bACL.Enabled = false;
            Fields = new List<cydavia.WebserviceCaller.Ini>();
            // Each value of the "fields" sub-section is one serialized field definition, and the
            // order in which they are read becomes the order of the list.
            foreach (string s in Settings.AsIni("fields").Values)
            {
                cydavia.WebserviceCaller.Ini i = new cydavia.WebserviceCaller.Ini(s);
                // Each loaded field is passed through FormFieldDialog.RepairField before it is
                // added to Fields.
                FormFieldDialog.RepairField(i);
                Fields.Add(i);
            }

            iName.Text = form["name"];
            iGlobal.Checked = form.AsBool("global");
            // RebuildFieldTable ends with SetButtons, so Save starts disabled when the name is
            // empty or no fields were loaded.
            RebuildFieldTable();
        }

        /// <summary>
        /// Gets or sets if the dialog was cancelled without saving.
        /// </summary>
        public bool Cancelled { get; set; }

        /// <summary>
        /// Gets the form that is edited.
        /// </summary>
        public cydavia.WebserviceCaller.Ini Form { get; private set; }

        /// <summary>
        /// Gets the form settings.
        /// </summary>
        public cydavia.WebserviceCaller.Ini Settings { get; private set; }

        /// <summary>
        /// Gets the portal the form is part of.
        /// </summary>
        public cydavia.WebserviceCaller.Ini Portal { get; private set; }

        /// <summary>
        /// Gets the table that is edited with this form.
        /// </summary>
        public cydavia.WebserviceCaller.Ini Table { get; private set; }

        /// <summary>
        /// Gets the fields on the <see cref="Table"/>.
        /// </summary>
        public cydavia.WebserviceCaller.Ini TableFields { get; private set; }

        /// <summary>
        /// Gets the intended usage of this input form.
        /// </summary>
        /// <remarks>Only used if a new form is created.</remarks>
        public string Usage { get; private set; }

        /// <summary>
        /// Gets the list of fields from the form setting.
        /// </summary>
        private List<cydavia.WebserviceCaller.Ini> Fields { get; set; }

        /// <summary>
        /// Sets if the buttons are enabled or disabled.
        /// </summary>
        private void SetButtons()
        {
            // Save needs a non-empty name and at least one field; for example, a new form with
            // zero fields keeps Save disabled even after a name is typed.
            bSave.Enabled = iName.Text != "" && Fields.Count > 0;
            bEdit.Enabled = bDelete.Enabled = FieldList.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Rebuilds the field table.
        /// </summary>
        private void RebuildFieldTable()
        {
            // Drawing and layout are suspended while the list is refilled, so the control does not
            // redraw once for each item.
            FieldList.SuspendLayout();
            FieldList.BeginUpdate();
            // The view is always rebuilt from Fields rather than patched, which keeps Fields the
            // single source of what is shown and saved.
            FieldList.Items.Clear();

            foreach (cydavia.WebserviceCaller.Ini i in Fields)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = i;
                item.Text = i["field"];
                // Sub-items must be added in column order: label, type, regex, required, readonly,
                // length, in table.
                item.SubItems.Add(i["label"]);
                item.SubItems.Add(FormFieldDialog.GetInputTypeName(i["type"]));
                item.SubItems.Add(i["rx"]);
                // Boolean settings are shown as "X" for true and "-" for false.
                item.SubItems.Add(i.AsBool("required") ? "X" : "-");
                item.SubItems.Add(i.AsBool("readonly") ? "X" : "-");
                item.SubItems.Add(i["len"]);
                // A field whose name is not a key of TableFields shows "-" here, for example a
                // field typed in by hand for a column the table lacks.
                item.SubItems.Add(TableFields.ContainsKey(i["field"]) ? "X" : "-");
                FieldList.Items.Add(item);
            }

            FieldList.EndUpdate();
            FieldList.ResumeLayout(true);
            // Clearing the items drops the selection, so the button states are refreshed after
            // every rebuild.
            SetButtons();
        }

        /// <summary>
        /// The name has changed.
        /// </summary>
        private void iName_TextChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        /// <summary>
        /// Adds a new field to the list.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {
            cydavia.WebserviceCaller.Ini field = new cydavia.WebserviceCaller.Ini();

            // The new field starts as an empty Ini and is added only if the field dialog is not
            // cancelled.
            using (FormFieldDialog dlgField = new FormFieldDialog(field, Table, TableFields, Portal))
            {
                dlgField.ShowDialog();
                if (dlgField.Cancelled) return;
                // The dialog's Field property is what gets added to the list.
                Fields.Add(dlgField.Field);
                RebuildFieldTable();
            }
        }

        /// <summary>
        /// Edits the currently selected field.
        /// </summary>
        private void bEdit_Click(object sender, EventArgs e)
        {
            // Edit is enabled only while something is selected, so index 0 exists here; when
            // several rows are selected, only the first one is edited.
            cydavia.WebserviceCaller.Ini field = FieldList.SelectedItems[0].Tag as cydavia.WebserviceCaller.Ini;

            using (FormFieldDialog dlgField = new FormFieldDialog(field, Table, TableFields, Portal))
            {
                dlgField.ShowDialog();
                // On success nothing in Fields is replaced, so changes reach Fields only through
                // the object shared with the field dialog.
                if (dlgField.Cancelled) return;
                RebuildFieldTable();
            }
        }

        /// <summary>
        /// Deletes the selected fields.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            // Answering No leaves Fields and the view untouched.
            if (MessageBox.Show("Do you really want to delete the selected fields?", "Delete fields?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Entries are removed from Fields by the reference stored in each Tag; the list view
            // itself is not changed until the rebuild below.
            foreach (ListViewItem i in FieldList.SelectedItems)
                Fields.Remove(i.Tag as cydavia.WebserviceCaller.Ini);
            
            RebuildFieldTable();
        }

        /// <summary>
        /// The selected item in the list has changed.
        /// </summary>
        private void FieldList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        /// <summary>
        /// An item in the field list was double-clicked.
        /// </summary>
        private void FieldList_DoubleClick(object sender, EventArgs e)
        {
            // Going through the tool strip button keeps its enabled state in effect, so a
            // double-click without a selection does not open the editor.
            bEdit.PerformClick();
        }

        /// <summary>
        /// Edits the ACL.
        /// </summary>
        private void bACL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cydavia.WebserviceCaller.Ini parameters = new cydavia.WebserviceCaller.Ini();
            parameters["sid"] = cydavia.WebserviceCaller.WebserviceRequest.SessionId;
            // The ACL object is looked up by the form's "_aclid" value, and the "id" of the reply
            // is parsed as an integer for the permission dialog.
            parameters["oid"] = Form["_aclid"];
            cydavia.WebserviceCaller.Ini acl = cydavia.WebserviceCaller.WebserviceRequest.SendRequestIni(cydavia.WebserviceCaller.WebserviceRequest.GetServiceUri("acl"), "LoadObject", parameters);
            
            // A reply with no entries counts as a failed load.
            if (acl.Count < 1)
            {
                MessageBox.Show("Failed to load the ACL object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (PermissionDialog dlgPerm = new PermissionDialog(int.Parse(acl["id"]), Form["_acltype"]))
            {
                dlgPerm.ShowDialog();
            }
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            cydavia.WebserviceCaller.Ini parameters = new cydavia.WebserviceCaller.Ini();
            parameters["sid"] = cydavia.WebserviceCaller.WebserviceRequest.SessionId;
            // These parameters are common to both adding and updating a form.
            parameters["portal"] = Portal == null ? "-1" : Portal["id"];
            parameters["name"] = iName.Text;
            parameters.SetBool("global", iGlobal.Checked);

            // New forms send the table name and Usage; existing forms send only their id, so Usage
            // matters only when a form is created.
            if (Form["id"] == "")
            {
                parameters["table"] = Table["name"];
                parameters["type"] = Usage;
            }
            else
            {
                parameters["id"] = Form["id"];
            }

            List<string> fields = new List<string>();
            // Fields is serialized into Settings in list order before the request, so Settings
            // holds the current fields even if the request then fails.
            foreach (cydavia.WebserviceCaller.Ini i in Fields)
                fields.Add(i.AsString);
            Settings.SetList("fields", fields.ToArray());

            parameters["settings"] = Settings.AsString;

            try
            {
                // The same empty-id test picks AddForm for new forms and UpdateForm for existing
                // ones.
                string result = cydavia.WebserviceCaller.WebserviceRequest.SendRequestString(cydavia.WebserviceCaller.WebserviceRequest.GetServiceUri("form"), Form["id"] == "" ? "AddForm" : "UpdateForm", parameters);
                // AddForm must return a positive number, which is used as the new id; UpdateForm
                // must return exactly "1". For example, a reply of "0" counts as a refusal for
                // either call, and a non-numeric AddForm reply makes int.Parse throw, which the
                // catch below reports.
                if ((Form["id"] == "" && int.Parse(result) < 1) || (Form["id"] != "" && result != "1"))
                {
                    MessageBox.Show("The server refused the request.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // After a successful add, Form is replaced by the server's copy loaded with the
                // new id, so callers that read Form afterwards see the stored record.
                if (Form["id"] == "")
                {
                    // The parameters are cleared so that only the LoadForm arguments are sent.
                    parameters.Clear();
                    parameters["sid"] = cydavia.WebserviceCaller.WebserviceRequest.SessionId;
                    parameters["portal"] = Portal == null ? "-1" : Portal["id"];
                    parameters["id"] = result;
                    Form = cydavia.WebserviceCaller.WebserviceRequest.SendRequestIni(cydavia.WebserviceCaller.WebserviceRequest.GetServiceUri("form"), "LoadForm", parameters);
                }
            }
            catch (Exception ex)
            {
                // Any exception from these requests is shown in full, and the dialog stays open
                // with Cancelled still true.
                MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // This point is reached only after the server accepted the change.
            Cancelled = false;
            Close();
        }

        /// <summary>
        /// Closes the dialog without saving.
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            // Cancelled keeps the value true that it was given in the constructor.
            Close();
        }

        /// <summary>
        /// Adds the remaining table fields as automatically generated input fields.
        /// </summary>
        private void bAuto_Click(object sender, EventArgs e)
        {
            Dictionary<string, cydavia.WebserviceCaller.Ini> tableFields = new Dictionary<string, cydavia.WebserviceCaller.Ini>();
            // Each table field becomes a new Ini built from its TableFields value, keyed by the
            // field's name.
            foreach (string key in TableFields.Keys) tableFields[key] = new cydavia.WebserviceCaller.Ini(TableFields[key]);
            foreach (ListViewItem item in FieldList.Items)
            {
                cydavia.WebserviceCaller.Ini field = item.Tag as cydavia.WebserviceCaller.Ini;
                // Table fields already used by a listed field, matched on its "field" value, are
                // dropped, so only unused table fields are appended.
                if (tableFields.ContainsKey(field["field"])) tableFields.Remove(field["field"]);
            }

            // The remaining fields are appended after the existing ones.
            Fields.AddRange(tableFields.Values);
            RebuildFieldTable();
        }

        /// <summary>
        /// Opens the form designer.
        /// </summary>
        private void bDesigner_Click(object sender, EventArgs e)
        {
            // The designer works on a separate Ini parsed from Form's string, with the current
            // Fields written into its settings; Form itself stays unchanged, and the settings
            // other than the field list come from Form, not from Settings.
            cydavia.WebserviceCaller.Ini form = new cydavia.WebserviceCaller.Ini();
            form.AsString = Form.AsString;
            cydavia.WebserviceCaller.Ini settings = form.AsIni("settings");
            List<string> fields = new List<string>();
            foreach (cydavia.WebserviceCaller.Ini i in Fields)
                fields.Add(i.AsString);
            settings.SetList("fields", fields.ToArray());
            form.SetIni("settings", settings);

            using (FormDesignDialog dlgDesigner = new FormDesignDialog(form, new cydavia.WebserviceCaller.Ini(), Table, TableFields, Portal, true))
            {
                dlgDesigner.ShowDialog();
                // If the designer is cancelled, Settings and Fields are left as they were.
                if (dlgDesigner.Cancelled) return;
                // When the designer is accepted, Settings is replaced, and bSave_Click later sends
                // this new object.
                Settings = dlgDesigner.Form.AsIni("settings");
            }

            // Fields is refilled from the new settings, which discards the old entries that the
            // list items referred to; the rebuild below replaces those items.
            Fields.Clear();
            // Fields are rebuilt from the designer's settings, without the repair done in the
            // constructor.
            foreach (string s in Settings.AsIni("fields").Values) Fields.Add(new cydavia.WebserviceCaller.Ini(s));
            RebuildFieldTable();
        }

        /// <summary>
        /// Cleans up the components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the dialog layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.iName = new System.Windows.Forms.TextBox();
            this.gFields = new System.Windows.Forms.GroupBox();
            this.FieldList = new System.Windows.Forms.ListView();
            this.cField = new System.Windows.Forms.ColumnHeader();
            this.cLabel = new System.Windows.Forms.ColumnHeader();
            this.cType = new System.Windows.Forms.ColumnHeader();
            this.cRegex = new System.Windows.Forms.ColumnHeader();
            this.cRequired = new System.Windows.Forms.ColumnHeader();
            this.cReadOnly = new System.Windows.Forms.ColumnHeader();
            this.cLength = new System.Windows.Forms.ColumnHeader();
            this.cTable = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bAdd = new System.Windows.Forms.ToolStripButton();
            this.bEdit = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bDesigner = new System.Windows.Forms.ToolStripButton();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bACL = new System.Windows.Forms.LinkLabel();
            this.iGlobal = new System.Windows.Forms.CheckBox();
            this.gFields.SuspendLayout();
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
            this.iName.Location = new System.Drawing.Point(127, 12);
            this.iName.Name = "iName";
            this.iName.Size = new System.Drawing.Size(245, 20);
            this.iName.TabIndex = 1;
            this.iName.TextChanged += new System.EventHandler(this.iName_TextChanged);
            // 
            // gFields
            // 
            this.gFields.Controls.Add(this.FieldList);
            this.gFields.Controls.Add(this.toolStrip1);
            this.gFields.Location = new System.Drawing.Point(12, 61);
            this.gFields.Name = "gFields";
            this.gFields.Size = new System.Drawing.Size(360, 282);
            this.gFields.TabIndex = 2;
            this.gFields.TabStop = false;
            this.gFields.Text = "Fields";
            // 
            // FieldList
            // 
            this.FieldList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cField,
            this.cLabel,
            this.cType,
            this.cRegex,
            this.cRequired,
            this.cReadOnly,
            this.cLength,
            this.cTable});
            this.FieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldList.FullRowSelect = true;
            this.FieldList.GridLines = true;
            this.FieldList.HideSelection = false;
            this.FieldList.Location = new System.Drawing.Point(3, 41);
            this.FieldList.Name = "FieldList";
            this.FieldList.Size = new System.Drawing.Size(354, 238);
            this.FieldList.TabIndex = 1;
            this.FieldList.UseCompatibleStateImageBehavior = false;
            this.FieldList.View = System.Windows.Forms.View.Details;
            this.FieldList.SelectedIndexChanged += new System.EventHandler(this.FieldList_SelectedIndexChanged);
            this.FieldList.DoubleClick += new System.EventHandler(this.FieldList_DoubleClick);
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
            // cType
            // 
            this.cType.Text = "Type";
            this.cType.Width = 80;
            // 
            // cRegex
            // 
            this.cRegex.Text = "Regex";
            this.cRegex.Width = 80;
            // 
            // cRequired
            // 
            this.cRequired.Text = "Required";
            this.cRequired.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cReadOnly
            // 
            this.cReadOnly.Text = "Readonly";
            this.cReadOnly.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cLength
            // 
            this.cLength.Text = "Length";
            this.cLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cLength.Width = 50;
            // 
            // cTable
            // 
            this.cTable.Text = "In table";
            this.cTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cTable.Width = 50;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdd,
            this.bEdit,
            this.bDelete,
            this.toolStripSeparator1,
            this.bAuto,
            this.toolStripSeparator2,
            this.bDesigner});
            this.toolStrip1.Location = new System.Drawing.Point(3, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(354, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bAuto
            // 
            this.bAuto.Image = global::cydavia.OpenPortal.Properties.Resources.application_add;
            this.bAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAuto.Name = "bAuto";
            this.bAuto.Size = new System.Drawing.Size(83, 22);
            this.bAuto.Text = "Automatic";
            this.bAuto.Click += new System.EventHandler(this.bAuto_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bDesigner
            // 
            this.bDesigner.Image = global::cydavia.OpenPortal.Properties.Resources.window_application;
            this.bDesigner.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDesigner.Name = "bDesigner";
            this.bDesigner.Size = new System.Drawing.Size(73, 22);
            this.bDesigner.Text = "Designer";
            this.bDesigner.Click += new System.EventHandler(this.bDesigner_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(216, 349);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 3;
            this.bSave.Text = "&Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(297, 349);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "&Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bACL
            // 
            this.bACL.AutoSize = true;
            this.bACL.Location = new System.Drawing.Point(12, 354);
            this.bACL.Name = "bACL";
            this.bACL.Size = new System.Drawing.Size(82, 13);
            this.bACL.TabIndex = 5;
            this.bACL.TabStop = true;
            this.bACL.Text = "Edit permissions";
            this.bACL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bACL_LinkClicked);
            // 
            // iGlobal
            // 
            this.iGlobal.AutoSize = true;
            this.iGlobal.Location = new System.Drawing.Point(127, 38);
            this.iGlobal.Name = "iGlobal";
            this.iGlobal.Size = new System.Drawing.Size(197, 17);
            this.iGlobal.TabIndex = 6;
            this.iGlobal.Text = "Allow non-admins to use global table";
            this.iGlobal.UseVisualStyleBackColor = true;
            // 
            // FormDialog
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(384, 387);
            this.Controls.Add(this.iGlobal);
            this.Controls.Add(this.bACL);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.gFields);
            this.Controls.Add(this.iName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form";
            this.gFields.ResumeLayout(false);
            this.gFields.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
