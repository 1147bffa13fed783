namespace cydavia.OpenPortal
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using WebserviceCaller;

    /// <summary>
    /// A dialog to enter form data
    /// </summary>
    /// <param name="form">INI that defines the form</param>
    /// <param name="data">INI that contains the forms current values</param>
    /// <param name="table">INI that provides the current table information if taken from a table</param>
    /// <param name="tableFields">INI that provides the current table's table fields if taken from a table</param>
    /// <param name="portal">INI that provides the current portal information if taken from a portal</param>
    /// <param name="designer">Marks the form to be used as a form designer</param>
    public partial class FormDesignDialog : Form {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormDesignDialog"/> class.
        /// </summary>
        public FormDesignDialog (Ini form, Ini data, Ini table = null, Ini tableFields = null, Ini portal = null, bool designer = false) {
            // Stays true unless Save completes, so closing by Cancel, Escape or the window frame
            // reports a cancel.
            this.Cancelled = true;
            this.Form = form;
            this.Table = table;
            this.TableFields = tableFields;
            this.Portal = portal;
            this.Data = data;
            this.Designer = designer;
            this.InitializeComponent();
            Ini settings = this.Form.AsIni("settings");
            if (!this.Designer) {
                this.Text = this.Form["name"];
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                // This call rewrites the form's settings, giving every field without a "control"
                // section a generated position. It returns the lowest bottom edge plus 8.
                int height = FormDesignDialog.CreateControlInfos(this.Form, this.Data);
                // Read the settings again because CreateControlInfos replaced them on the form;
                // the earlier copy lacks the generated layout.
                settings = this.Form.AsIni("settings");
                if (!settings.ContainsKey("size")) {
                    // The 87 pixels of extra height match the dialog's minimum height and leave
                    // room for the button panel and window frame. For example, a layout ending at
                    // 200 gives a height of 287, still limited by MaximumSize (600x400).
                    this.Size = new Size(this.Width, height + FormDesignDialog.INITIAL_HEIGHT);
                }
            } else {
                this.KeyPreview = true;
                this.ContextMenuStrip = this.DesignerCM;
            }
            if (settings.ContainsKey("size")) {
                // The size is stored as "WIDTHxHEIGHT", for example "400x300".
                string[] size = settings["size"].Split("x".ToCharArray());
                this.Size = new System.Drawing.Size(int.Parse(size[0]), int.Parse(size[1]));
            }
            this.Fields = new Dictionary<string, Ini>();
            // Fields are keyed by their "field" name; a duplicate name replaces the earlier entry.
            foreach (string ini in settings.AsIni("fields").Values) {
                Ini field = new Ini(ini);
                FormFieldDialog.RepairField(field);
                this.Fields[field["field"]] = field;
                // Fields whose control type is not checkbox, textbox or label give null and are
                // left out of the layout.
                Control c = CreateControl(this.Form, field, this.Data, this);
                if (c == null) {
                    continue;
                }
                if (this.Designer) {
                    c.DoubleClick += this.c_DoubleClick;
                }
                this.Elements.Controls.Add(c);
            }

            FormDesignDialog.SetData(this, data);
            // A View form only shows data, so Save is removed and Cancel becomes the default
            // button.
            if (!this.Designer && this.Form["type"] == "View") {
                this.bCancel.Text = "&Close";
                this.AcceptButton = this.bCancel;
                this.Buttons.Controls.Remove(this.bSave);
                this.bSave.Dispose();
            }
            this.SetButtons();
        }
        private const int INITIAL_HEIGHT = 87;

        #region Properties
        /// <summary>
        /// Gets a value indicating whether this <see cref="FormDesignDialog"/> is cancelled.
        /// </summary>
        public bool Cancelled { get; set; }

        /// <summary>
        /// Gets the form.
        /// </summary>
        public Ini Form { get; private set; }

        /// <summary>
        /// Gets the fields.
        /// </summary>
        public Dictionary<string, Ini> Fields { get; private set; }

        /// <summary>
        /// Gets the portal.
        /// </summary>
        public Ini Portal { get; private set; }

        /// <summary>
        /// Gets the table.
        /// </summary>
        public Ini Table { get; private set; }

        /// <summary>
        /// Gets the table fields.
        /// </summary>
        public Ini TableFields { get; private set; }

        /// <summary>
        /// Gets the data.
        /// </summary>
        public Ini Data { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is designer.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is designer; otherwise, <c>false</c>.
        /// </value>
        public bool Designer { get; private set; }

        #endregion

        #region Handlers

        /// <summary>
        /// Sets the buttons.
        /// </summary>
        private void SetButtons () {
            // In design mode no input is validated. In View mode bSave has been disposed, so it
            // must not be touched.
            if (this.Designer || this.Form["type"] == "View") {
                return;
            }
            bool required = true;
            foreach (Control c in this.Elements.Controls) {
                TextBox tb = c as TextBox;
                if (tb == null) {
                    continue;
                }
                Ini field = c.Tag as Ini;
                if (field == null) {
                    continue;
                }
                bool handled = false;
                // A required field that is empty is flagged without checking its pattern. The
                // pattern is tested only on filled or optional fields.
                if (field.AsBool("required") && tb.Text == "") {
                    required = false;
                    handled = true;
                    tb.BackColor = Color.FromArgb(255, 230, 230);
                }
                if (!handled && field["rx"] != "") {
                    Regex rx = FormFieldDialog.GetRegex(field["rx"]);
                    if (rx != null && !rx.IsMatch(tb.Text)) {
                        required = false;
                        handled = true;
                        tb.BackColor = Color.FromArgb(255, 230, 230);
                    }
                }
                if (!handled) {
                    // Color.Empty returns the box to its default back color after an earlier error
                    // highlight.
                    tb.BackColor = Color.Empty;
                }
            }
            // Save is enabled only when every tagged text box passes both checks. With no text
            // boxes it stays enabled.
            this.bSave.Enabled = required;
        }

        /// <summary>
        /// Handles the TextChanged event of the input control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void input_TextChanged (object sender, EventArgs e) {
            this.SetButtons();
        }

        /// <summary>
        /// Handles the Click event of the Save button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void bSave_Click (object sender, EventArgs e) {
            if (this.Designer) {
                this.StoreDesign(this.Form);
            } else {
                Ini data = FormDesignDialog.GetData(this);
                // Only keys produced by the dialog's controls are overwritten; other values
                // already in Data are kept.
                foreach (string key in data.Keys) {
                    this.Data[key] = data[key];
                }
            }
            this.Cancelled = false;
            this.Close();
        }

        /// <summary>
        /// Stores the design.
        /// </summary>
        /// <param name="form">The form.</param>
        private void StoreDesign (Ini form) {
            Ini settings = form.AsIni("settings");
            // The current window size is stored so the next load restores it.
            settings["size"] = this.Width.ToString() + "x" + this.Height.ToString();
            List<string> fields = new List<string>();
            int count = 0;
            foreach (string key in this.Fields.Keys) {
                Ini field = this.Fields[key];
                // Fields deleted from the layout have no "control" section or no control in the
                // panel. They are stored without a position and get regenerated on the next
                // non-design load.
                if (field.ContainsKey("control") && this.Elements.Controls.ContainsKey(field["field"])) {
                    Ini control = field.AsIni("control");
                    Control c = this.Elements.Controls[field["field"]];
                    control["size"] = c.Width.ToString() + "x" + c.Height.ToString();
                    // AutoScrollPosition is zero or negative while the panel is scrolled.
                    // Subtracting it stores the position relative to the unscrolled content, and
                    // CreateControl adds it back when placing the control.
                    control["location"] = (c.Location.X - this.Elements.AutoScrollPosition.X).ToString() + ";" + (c.Location.Y - this.Elements.AutoScrollPosition.Y).ToString();
                    field.SetIni("control", control);
                }
                fields.Add(field.AsString);
                count++;
            }
            settings.SetList("fields", fields.ToArray());
            form.SetIni("settings", settings);
        }

        /// <summary>
        /// Handles the Click event of the Cancel button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void bCancel_Click (object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Handles the Opening event of the DesignerCM control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void DesignerCM_Opening (object sender, CancelEventArgs e) {
            this.DesignerCM_Select.DropDownItems.Clear();
            this.DesignerCM_Create.DropDownItems.Clear();
            ToolStripItem text = new ToolStripButton("Label");
            text.Click += this.item_Click;
            this.DesignerCM_Create.DropDownItems.Add(text);
            this.DesignerCM_Create.DropDownItems.Add(new ToolStripSeparator());
            foreach (string key in this.Fields.Keys) {
                Ini field = this.Fields[key];
                ToolStripItem i = new ToolStripButton();
                i.Tag = field;
                i.Text = field["field"];
                i.Click += this.item_Click;

                if (this.Elements.Controls.ContainsKey(field["field"])) {
                    this.DesignerCM_Select.DropDownItems.Add(i);
                }
                else {
                    this.DesignerCM_Create.DropDownItems.Add(i);
                }
            }
            this.DesignerCM_Select.Enabled = this.DesignerCM_Select.DropDownItems.Count > 0;
            // The Create menu always starts with "Label" and a separator. Fewer than 3 items means
            // no uncreated fields exist, so the separator at index 1 is removed.
            if (this.DesignerCM_Create.DropDownItems.Count < 3) {
                this.DesignerCM_Create.DropDownItems.RemoveAt(1);
            }
            // Delete is offered only when the focused control carries a field definition.
            this.DesignerCM_Delete.Enabled = this.ActiveControl != null && this.ActiveControl.Tag is Ini;
        }

        /// <summary>
        /// Handles the Click event of the item control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void item_Click (object sender, EventArgs e) {
            ToolStripItem item = sender as ToolStripItem;
            Ini field = item.Tag as Ini;
            int y = 0;
            Control c = null;
            if (field == null) {
                Ini x = new Ini();
                // Type "9" makes CreateControlInfo build a plain label control.
                x["type"] = "9";
                x["label"] = "Label";
                Ini control = new Ini();
                control["control"] = "label";
                x.SetIni("control", control);
                // The label gets a free name and joins the fields, so that Save stores it.
                int z = 1;
                while (this.Fields.ContainsKey("label" + z.ToString())) z++;
                x["field"] = "label" + z.ToString();
                this.Fields[x["field"]] = x;
                FormDesignDialog.CreateControlInfo(x, this.Data, ref y);
                c = FormDesignDialog.CreateControl(this.Form, x, this.Data, this);
            }
            else {
                if (this.Elements.Controls.ContainsKey(field["field"])) {
                    this.Elements.Controls[field["field"]].Focus();
                    return;
                }
                FormDesignDialog.CreateControlInfo(field, this.Data, ref y);
                c = FormDesignDialog.CreateControl(this.Form, field, this.Data, this);
            }
            if (c == null) {
                MessageBox.Show("Failed to create a designable control for \"" + field["field"] + "\".", "Field error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Elements.Controls.Add(c);
            c.DoubleClick += this.c_DoubleClick;
            c.BringToFront();
            c.Focus();
        }

        /// <summary>
        /// Handles the DoubleClick event of the c control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void c_DoubleClick (object sender, EventArgs e) {
            Control c = sender as Control;
            Ini field = c.Tag as Ini;
            using (FormFieldDialog dialog = new FormFieldDialog(field, this.Table, this.TableFields, this.Portal)) {
                dialog.ShowDialog();
                if (dialog.Cancelled) {
                    return;
                }
                this.Elements.Controls.Remove(c);
                int y = 0;
                FormDesignDialog.CreateControlInfo(field, this.Data, ref y);
                Ini x = field.AsIni("control");
                // CreateControlInfo reset the location to the default column at y=0. Restore the
                // position the user had placed the control at, relative to the unscrolled content.
                x["location"] = (c.Location.X - this.Elements.AutoScrollPosition.X).ToString() + ";" + (c.Location.Y - this.Elements.AutoScrollPosition.Y).ToString();
                c.Dispose();
                field.SetIni("control", x);
                c = FormDesignDialog.CreateControl(this.Form, field, this.Data, this);
                if (c == null) {
                    MessageBox.Show("Failed to create a designable control for \"" + field["field"] + "\".", "Field error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.Elements.Controls.Add(c);
                c.DoubleClick += this.c_DoubleClick;
                c.BringToFront();
                c.Focus();
            }
        }

        /// <summary>
        /// Handles the Click event of the delete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DesignerCM_Delete_Click (object sender, EventArgs e) {
            Ini field = this.ActiveControl.Tag as Ini;
            this.Elements.Controls.Remove(this.ActiveControl);
            // Without a "control" section the field counts as unplaced again, so it reappears in
            // the Create menu and would be laid out automatically when the form is shown.
            field.Remove("control");
        }

        /// <summary>
        /// Handles the Click event of the add control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DesignerCM_Add_Click (object sender, EventArgs e) {
            using (FormFieldDialog dialog = new FormFieldDialog(new Ini(), this.Table, this.TableFields, this.Portal)) {
                dialog.ShowDialog();
                if (dialog.Cancelled) {
                    return;
                }
                if (this.Fields.ContainsKey(dialog.Field["field"])) {
                    MessageBox.Show("A field named \"" + dialog.Field["field"] + "\" already exists.", "Field error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.Fields.Add(dialog.Field["field"], dialog.Field);
                int y = 0;
                FormDesignDialog.CreateControlInfo(dialog.Field, this.Data, ref y);
                Control c = FormDesignDialog.CreateControl(this.Form, dialog.Field, this.Data, this);
                if (c == null) {
                    MessageBox.Show("Failed to create a designable control for \"" + dialog.Field["field"] + "\".", "Field error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.Elements.Controls.Add(c);
                c.DoubleClick += this.c_DoubleClick;
                c.BringToFront();
                c.Focus();
            }
        }

        /// <summary>
        /// Handles the Click event of the DesignerCM_AddAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DesignerCM_AddAll_Click (object sender, EventArgs e) {
            // The layout is built on a copy, so the current design is kept in this.Form until
            // Save.
            Ini form = new Ini(this.Form.AsString);
            this.StoreDesign(form);
            int height = FormDesignDialog.CreateControlInfos(form, this.Data);
            this.Fields.Clear();
            foreach (string ini in form.AsIni("settings").AsIni("fields").Values) {
                Ini field = new Ini(ini);
                FormFieldDialog.RepairField(field);
                this.Fields[field["field"]] = field;
                bool found = this.Elements.Controls.ContainsKey(field["field"]);
                Control c = found ? this.Elements.Controls[field["field"]] : FormDesignDialog.CreateControl(form, field, this.Data, this);
                if (c == null) {
                    continue;
                }
                // Existing controls get the freshly parsed field so later edits and saving use the
                // same Ini that is stored in Fields.
                c.Tag = field;
                if (found) {
                    continue;
                }
                c.DoubleClick += this.c_DoubleClick;
                this.Elements.Controls.Add(c);
            }
            // The dialog only grows when the generated layout and the button panel are taller than
            // the current window.
            if (height + FormDesignDialog.INITIAL_HEIGHT > this.Size.Height) {
                this.Size = new Size(this.Width, height + FormDesignDialog.INITIAL_HEIGHT);
            }
        }
        #endregion

        #region Tools

        /// <summary>
        /// Creates the control.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="field">The field.</param>
        /// <param name="data">The data.</param>
        /// <param name="dialog">The <see cref="FormDesignDialog"/> instance.</param>
        public static Control CreateControl (Ini form, Ini field, Ini data, FormDesignDialog dialog = null) {
            FormFieldDialog.RepairField(field );
            bool designer = dialog != null && dialog.Designer;
            bool withEvents = dialog != null && !designer;
            Ini control = field.AsIni("control");
            string type = FormFieldDialog.GetInputType(field["type"]);
            Control c = null;
            switch (control["control"]) {
                case "checkbox":
                    CheckBox cb = new CheckBox();
                    cb.Checked = data[field["field"]] == "1";
                    cb.Text = field["label"];
                    // Checkboxes stay enabled in design mode; elsewhere they are enabled only when
                    // the field is not read-only.
                    cb.Enabled = designer || field["readonly"] != "1";
                    c = cb;
                    break;
                case "textbox":
                    TextBox tb = new TextBox();
                    tb.Multiline = type == "2";
                    if (tb.Multiline) {
                        if (!control.ContainsKey("size")) {
                            tb.Size = new Size(tb.Width, 64);
                        }
                        tb.ScrollBars = ScrollBars.Both;
                    }
                    // "len" must hold an integer; int.Parse throws on anything else.
                    tb.MaxLength = int.Parse(field["len"]);
                    tb.UseSystemPasswordChar = type == "8";
                    tb.Text = data[field["field"]];
                    // Read-only applies to every text box of a View form outside design mode, and
                    // to fields marked readonly in every mode.
                    tb.ReadOnly = (!designer && form["type"] == "View") || field["readonly"] == "1";
                    if (withEvents) {
                        tb.TextChanged += dialog.input_TextChanged;
                    }
                    c = tb;
                    break;
                case "label":
                    Label l = new Label();
                    l.AutoEllipsis = true;
                    l.AutoSize = false;
                    switch (type) {
                        case "5":
                            l.Font = new Font(l.Font, FontStyle.Bold);
                            l.BackColor = SystemColors.ActiveCaption;
                            break;
                        case "6":
                            l.BorderStyle = BorderStyle.FixedSingle;
                            l.BackColor = Color.FromArgb(255, 254, 223);
                            break;
                    }
                    l.Text = field["label"];
                    c = l;
                    break;
                default:
                    return null;
            }
            c.Tag = field;
            int x = 0, y = 0;
            if (dialog != null) {
                // Stored locations are relative to unscrolled content, so the current scroll
                // offset is added to place the control correctly in a scrolled panel.
                x += dialog.Elements.AutoScrollPosition.X;
                y += dialog.Elements.AutoScrollPosition.Y;
            }
            if (control.ContainsKey("size")) {
                string[] size = control["size"].Split("x".ToCharArray());
                c.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
            }
            // The control is wrapped after its size is set and before its location is set. This
            // way the location and name apply to the wrapper that goes into the panel.
            if (designer) c = new DesignAbleControl(dialog, c) { Tag = field };
            if (control.ContainsKey("location")) {
                string[] location = control["location"].Split(";".ToCharArray());
                c.Location = new Point(int.Parse(location[0]) + x, int.Parse(location[1]) + y);
            }
            c.Name = field["field"];
            return c;
        }

        /// <summary>
        /// Determines whether the specified field is an data field.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns>
        ///   <c>true</c> if the specified obj is a field; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsField (Ini obj) {
            // A field with no "control" section has not been placed on the form yet.
            return !obj.ContainsKey("control");
        }

        /// <summary>
        /// Creates the control infos.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="data">The data.</param>
        public static int CreateControlInfos (Ini form, Ini data) {
            Ini settings = form.AsIni("settings");
            Ini fields = settings.AsIni("fields");
            List<Ini> labels = new List<Ini>();
            List<string> used = new List<string>();
            int count = 0, max = 0;

            #region Bestehende Control ermitteln
            // Fields are read by consecutive keys "0", "1", ... and the first missing number ends
            // the scan. Any entries after a gap are ignored here and in the loop below.
            while (fields.ContainsKey(count.ToString())) {
                Ini field = new Ini(fields[count.ToString()]);
                used.Add(field["field"]);
                if (!field.ContainsKey("control")) {
                }
                else {
                    Ini control = field.AsIni("control");
                    string[] location = control["location"].Split(";".ToCharArray());
                    int y = int.Parse(location[1]);
                    string[] size = control["size"].Split("x".ToCharArray());
                    int height = int.Parse(size[1]);
                    if (y + height > max) {
                        max = y + height;
                    }
                }
                count++;
            }
            // Leaves an 8-pixel gap under the lowest existing control before generated controls
            // start.
            max += 8;
            #endregion
            #region Controls erzeugen
            for (int y = 0; y < count; y++) {
                Ini field = new Ini(fields[y.ToString()]);
                if (!field.ContainsKey("control")) {
                    // The label returned for a textbox is collected and only given a unique name
                    // and added after all fields are laid out.
                    Ini label = FormDesignDialog.CreateControlInfo(field, data, ref max, true);
                    // Write the field back so the control section added by CreateControlInfo is
                    // kept in the settings.
                    fields[y.ToString()] = field.AsString;
                    if (label != null) {
                        labels.Add(label);
                    }
                }
            }
            #endregion
            #region Labels anhängen
            int z = 0;
            foreach (Ini field in labels) {
                z++;
                while (used.Contains("label" + z.ToString())) z++;
                field["field"] = "label" + z.ToString();
                // Generated labels are added after the existing entries, so the numeric keys stay
                // consecutive.
                fields.SetIni(count.ToString(), field);
                count++;
            }
            #endregion
            settings.SetIni("fields", fields);
            form.SetIni("settings", settings);
            return max;
        }

        /// <summary>
        /// Creates the control info.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="data">The data.</param>
        /// <param name="y">The y.</param>
        public static Ini CreateControlInfo (Ini field, Ini data, ref int y, bool withLabel = false) {
            Ini control = new Ini();
            Ini result = null;
            switch (FormFieldDialog.GetInputType(field["type"])) {
                case "0":
                    control["control"] = "checkbox";
                    FormDesignDialog.SetSizeAndLocation(field, control, ref y, true, data);
                    break;
                case "1"://textbox
                case "2"://textbox
                case "8"://textbox
                    control["control"] = "textbox";
                    if (withLabel) {
                        result = new Ini("type=9");
                        result["label"] = field["label"];
                        FormDesignDialog.SetSizeAndLocation(result, new Ini("control=label"), ref y, false, data);
                    }
                    FormDesignDialog.SetSizeAndLocation(field, control, ref y, true, data);
                    break;
                case "5"://label
                case "6"://label
                case "9"://label
                    control["control"] = "label";
                    FormDesignDialog.SetSizeAndLocation(field, control, ref y, false, data);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="dialog">The <see cref="FormDesignDialog"/> instance.</param>
        /// <param name="data">The data.</param>
        public static void SetData (FormDesignDialog dialog, Ini data) {
            foreach (Control c in dialog.Elements.Controls) {
                Ini field = c.Tag as Ini;
                if (field == null) {
                    continue;
                }
                Type t = c.GetType();
                // The exact type is compared, so labels and design wrappers are skipped and only
                // plain checkboxes and text boxes take values.
                if (t == typeof(CheckBox)) {
                    (c as CheckBox).Checked = data[field["field"]] == "1";
                }
                else if (t == typeof(TextBox)) {
                    (c as TextBox).Text = data[field["field"]];
                }
            }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="dialog">The <see cref="FormDesignDialog"/> instance.</param>
        /// <returns>An <see cref="Ini"/> instance that contains the dialog data.</returns>
        public static Ini GetData (FormDesignDialog dialog) {
            Ini data = new Ini();
            foreach (Control c in dialog.Elements.Controls) {
                Ini field = c.Tag as Ini;
                if (field == null) {
                    continue;
                }
                Type t = c.GetType();
                if (t == typeof(CheckBox)) {
                    // Checkbox values are stored as "1" or "0", the same form that CreateControl
                    // reads back.
                    data[field["field"]] = (c as CheckBox).Checked ? "1" : "0";
                }
                else if (t == typeof(TextBox)) {
                    data[field["field"]] = (c as TextBox).Text;
                }
            }
            return data;
        }

        /// <summary>
        /// Sets the size and location.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="control">The control.</param>
        /// <param name="y">The y.</param>
        /// <param name="input">if set to <c>true</c> [input].</param>
        private static void SetSizeAndLocation (Ini field, Ini control, ref int y, bool input, Ini data) {
            field.SetIni("control", control);
            // Creates a temporary control from an empty form with no dialog, only to measure its
            // default size. It is disposed right away and has no events.
            using (Control c = FormDesignDialog.CreateControl(new Ini(), field, data)) {
                control["size"] = c.Width.ToString() + "x" + c.Height.ToString();
                // Inputs are placed at x=160 (8*20) and labels at x=8. Only inputs move y forward,
                // so a generated label shares its input's row. For example, at y=16 with a
                // 20-pixel textbox, the label and textbox sit at 16 and the next row starts at 44.
                control["location"] = (8 * (input ? 20 : 1)).ToString() + ";" + y.ToString();
                if (input) {
                    y += c.Height + 8;
                }
            }
            field.SetIni("control", control);
        }
        #endregion
    }
}
