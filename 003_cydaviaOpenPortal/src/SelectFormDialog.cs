/*
 * Lets the user pick one form of a portal's table whose "type" equals the requested usage. The
 * constructor fetches the list from the "form" service and fills the list view before the dialog
 * is shown. Choosing stores the form's Ini in SelectedForm and clears Cancelled.
 */
namespace cydavia.OpenPortal {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using cydavia.OpenPortal.Properties;
    using cydavia.WebserviceCaller;

    public class SelectFormDialog : Form {
        private ToolStrip Buttons;
        private ListView FormList;
        private ToolStripButton bChoose;
        private ColumnHeader cName;
        private ImageList imageList1;
        private IContainer components = null;

        /// <summary>
        /// The request runs in the constructor with no try block, so a failing call throws out of
        /// the constructor.
        /// </summary>
        public SelectFormDialog(int portal, string table, string usage) {
            this.Cancelled = true;
            this.Portal = portal;
            this.Table = table;
            this.Usage = usage;

            this.InitializeComponent();

            Ini prm = new Ini();
            prm["sid"] = WebserviceRequest.SessionId;
            prm["portal"] = this.Portal.ToString();
            prm["table"] = this.Table;
            this.FormList.SuspendLayout();
            this.FormList.BeginUpdate();
            Ini forms = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "Forms", prm);
            // Each value in the reply is itself a serialized Ini for one form; rows of another
            // type are skipped.
            foreach(string row in forms.Values) {
                Ini form = new Ini(row);
                if(form["type"] != this.Usage) continue;
                ListViewItem item = new ListViewItem();
                // The whole form Ini is kept on the item so bChoose_Click can return it.
                item.Tag = form;
                // For example, name "Orders" and id 12 give "Orders (#12)"; the list sorts
                // ascending by this text.
                item.Text = form["name"] + " (#" + form["id"] + ")";
                this.FormList.Items.Add(item);
            }
            this.FormList.EndUpdate();
            this.FormList.ResumeLayout(true);

            this.SetButtons();
        }

        public bool Cancelled { get; set; }
        public int Portal { get; private set; }
        public string Table { get; private set; }
        public string Usage { get; private set; }

        public Ini SelectedForm { get; private set; }

        // UI Helpers

        private void SetButtons() {
            // MultiSelect is off, so at most one item can be selected.
            this.bChoose.Enabled = this.FormList.SelectedItems.Count > 0;
        }

        private void bChoose_Click(object sender, System.EventArgs e) {
            // Relies on SetButtons disabling the button while nothing is selected.
            this.SelectedForm = this.FormList.SelectedItems[0].Tag as Ini;
            this.Cancelled = false;
            this.Close();
        }
		private void FormList_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.SetButtons();
		}
		private void FormList_DoubleClick(object sender, System.EventArgs e) {
			// Double-clicking goes through the Choose button, so it follows the same path as
			// clicking Choose.
			this.bChoose.PerformClick();
		}

        // Designer

        protected override void Dispose(bool disposing) {
            if(disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.Buttons = new ToolStrip();
            this.FormList = new ListView();
            this.bChoose = new ToolStripButton();
            this.cName = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.Buttons.SuspendLayout();
            this.SuspendLayout();
            // Buttons
            this.Buttons.Items.AddRange(new ToolStripItem[] { this.bChoose });
            this.Buttons.Location = new Point(0, 0);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new Size(284, 25);
            this.Buttons.TabIndex = 0;
            // FormList
            this.FormList.Columns.AddRange(new ColumnHeader[] { this.cName });
            this.FormList.Dock = DockStyle.Fill;
            this.FormList.HideSelection = false;
            this.FormList.Location = new Point(0, 25);
            this.FormList.MultiSelect = false;
            this.FormList.Name = "FormList";
            this.FormList.ShowItemToolTips = true;
            this.FormList.Size = new Size(284, 236);
            this.FormList.Sorting = SortOrder.Ascending;
            this.FormList.TabIndex = 1;
            this.FormList.UseCompatibleStateImageBehavior = false;
            this.FormList.SelectedIndexChanged += new EventHandler(this.FormList_SelectedIndexChanged);
            this.FormList.DoubleClick += new EventHandler(this.FormList_DoubleClick);
            // bChoose
            this.bChoose.Image = Resources.add;
            this.bChoose.ImageTransparentColor = Color.Magenta;
            this.bChoose.Name = "bChoose";
            this.bChoose.Size = new Size(67, 22);
            this.bChoose.Text = "Choose";
            this.bChoose.Click += new EventHandler(this.bChoose_Click);
            // cName
            this.cName.Text = "Name";
            // imageList1
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // SelectFormDialog
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Controls.Add(this.FormList);
            this.Controls.Add(this.Buttons);
            this.Name = "SelectFormDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select form";
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    } //end of class SelectFormDialog
} // end of namespace cydavia.OpenPortal
