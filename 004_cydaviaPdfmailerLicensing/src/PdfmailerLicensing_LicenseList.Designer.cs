using cydavia.WebserviceCaller;
namespace cydavia.PdfmailerLicensing
{
    partial class PdfmailerLicensing_LicenseList
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Buttons = new System.Windows.Forms.ToolStrip();
            this.bUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bAdd = new System.Windows.Forms.ToolStripButton();
            this.bEdit = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bView = new System.Windows.Forms.ToolStripButton();
            this.bActivation = new System.Windows.Forms.ToolStripSplitButton();
            this.bActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.bDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.bExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lFind = new System.Windows.Forms.ToolStripLabel();
            this.iQuery = new System.Windows.Forms.ToolStripTextBox();
            this.LicenseList = new cydavia.WebserviceCaller.ScrollingListView();
            this.cID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cCompany = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cProduct = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cTest = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cEnabled = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cCount = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cServer = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cSMTP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cExpires = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cPartner = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cEmail = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cCreated = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cContract = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cCancelled = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.QueryTimer = new System.Windows.Forms.Timer(this.components);
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.cSign = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // Buttons
            // 
            this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bUpdate,
            this.toolStripSeparator1,
            this.bAdd,
            this.bEdit,
            this.bDelete,
            this.toolStripSeparator3,
            this.bView,
            this.bActivation,
            this.bExport,
            this.toolStripSeparator2,
            this.lFind,
            this.iQuery});
            this.Buttons.Location = new System.Drawing.Point(0, 0);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new System.Drawing.Size(738, 25);
            this.Buttons.TabIndex = 0;
            // 
            // bUpdate
            // 
            this.bUpdate.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.refresh;
            this.bUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(95, 22);
            this.bUpdate.Text = "Aktualisieren";
            this.bUpdate.Click += new System.EventHandler(this.BUpdate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bAdd
            // 
            this.bAdd.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.add;
            this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(89, 22);
            this.bAdd.Text = "Hinzufügen";
            this.bAdd.Click += new System.EventHandler(this.BAdd_Click);
            // 
            // bEdit
            // 
            this.bEdit.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.edit;
            this.bEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(83, 22);
            this.bEdit.Text = "Bearbeiten";
            this.bEdit.Click += new System.EventHandler(this.BEdit_Click);
            // 
            // bDelete
            // 
            this.bDelete.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.delete;
            this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(71, 22);
            this.bDelete.Text = "Löschen";
            this.bDelete.Click += new System.EventHandler(this.BDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // bView
            // 
            this.bView.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.certificate_view;
            this.bView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bView.Name = "bView";
            this.bView.Size = new System.Drawing.Size(76, 22);
            this.bView.Text = "Anzeigen";
            this.bView.Click += new System.EventHandler(this.BView_Click);
            // 
            // bActivation
            // 
            this.bActivation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bActivate,
            this.bDeactivate});
            this.bActivation.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.lock_preferences;
            this.bActivation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bActivation.Name = "bActivation";
            this.bActivation.Size = new System.Drawing.Size(100, 22);
            this.bActivation.Text = "Aktivierung";
            // 
            // bActivate
            // 
            this.bActivate.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.lock_open;
            this.bActivate.Name = "bActivate";
            this.bActivate.Size = new System.Drawing.Size(109, 22);
            this.bActivate.Text = "Aktiv";
            this.bActivate.Click += new System.EventHandler(this.BActivate_Click);
            // 
            // bDeactivate
            // 
            this.bDeactivate.Image = global::cydavia.PdfmailerLicensing.Properties.Resources._lock;
            this.bDeactivate.Name = "bDeactivate";
            this.bDeactivate.Size = new System.Drawing.Size(109, 22);
            this.bDeactivate.Text = "Inaktiv";
            this.bDeactivate.Click += new System.EventHandler(this.BDeactivate_Click);
            // 
            // bExport
            // 
            this.bExport.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.table;
            this.bExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bExport.Name = "bExport";
            this.bExport.Size = new System.Drawing.Size(61, 22);
            this.bExport.Text = "Export";
            this.bExport.ToolTipText = "Alle berechneten Lizenzen exportieren";
            this.bExport.Click += new System.EventHandler(this.BExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // lFind
            // 
            this.lFind.Name = "lFind";
            this.lFind.Size = new System.Drawing.Size(42, 22);
            this.lFind.Text = "Suche:";
            // 
            // iQuery
            // 
            this.iQuery.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.iQuery.Name = "iQuery";
            this.iQuery.Size = new System.Drawing.Size(100, 23);
            this.iQuery.TextChanged += new System.EventHandler(this.IQuery_TextChanged);
            // 
            // LicenseList
            // 
            this.LicenseList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cID,
            this.cCompany,
            this.cProduct,
            this.cTest,
            this.cEnabled,
            this.cCount,
            this.cServer,
            this.cSMTP,
            this.cSign,
            this.cExpires,
            this.cPartner,
            this.cEmail,
            this.cCreated,
            this.cContract,
            this.cCancelled});
            this.LicenseList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LicenseList.FullRowSelect = true;
            this.LicenseList.GridLines = true;
            this.LicenseList.HideSelection = false;
            this.LicenseList.Location = new System.Drawing.Point(0, 25);
            this.LicenseList.Name = "LicenseList";
            this.LicenseList.ShowGroups = false;
            this.LicenseList.Size = new System.Drawing.Size(738, 405);
            this.LicenseList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.LicenseList.TabIndex = 1;
            this.LicenseList.UseCompatibleStateImageBehavior = false;
            this.LicenseList.View = System.Windows.Forms.View.Details;
            this.LicenseList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LicenseList_Scroll);
            this.LicenseList.SelectedIndexChanged += new System.EventHandler(this.LicenseList_SelectedIndexChanged);
            this.LicenseList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LicenseList_MouseDoubleClick);
            this.LicenseList.Resize += new System.EventHandler(this.LicenseList_Resize);
            // 
            // cID
            // 
            this.cID.Text = "ID";
            this.cID.Width = 80;
            // 
            // cCompany
            // 
            this.cCompany.Text = "Firma";
            this.cCompany.Width = 240;
            // 
            // cProduct
            // 
            this.cProduct.Text = "Produkt";
            this.cProduct.Width = 240;
            // 
            // cTest
            // 
            this.cTest.Text = "Test";
            this.cTest.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cEnabled
            // 
            this.cEnabled.Text = "Aktiv";
            this.cEnabled.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cCount
            // 
            this.cCount.Text = "Benutzer";
            this.cCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cServer
            // 
            this.cServer.Text = "Server";
            this.cServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cSMTP
            // 
            this.cSMTP.Text = "SMTP";
            this.cSMTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cExpires
            // 
            this.cExpires.Text = "Ablauf";
            this.cExpires.Width = 80;
            // 
            // cPartner
            // 
            this.cPartner.Text = "Partner";
            this.cPartner.Width = 180;
            // 
            // cEmail
            // 
            this.cEmail.Text = "Emailadresse";
            this.cEmail.Width = 180;
            // 
            // cCreated
            // 
            this.cCreated.Text = "Erstellt";
            this.cCreated.Width = 80;
            // 
            // cContract
            // 
            this.cContract.Text = "Vertrag";
            this.cContract.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cContract.Width = 80;
            // 
            // cCancelled
            // 
            this.cCancelled.Text = "Gekündigt";
            this.cCancelled.Width = 80;
            // 
            // QueryTimer
            // 
            this.QueryTimer.Interval = 300;
            this.QueryTimer.Tick += new System.EventHandler(this.QueryTimer_Tick);
            // 
            // sfd
            // 
            this.sfd.DefaultExt = "xlsx";
            this.sfd.Filter = "Excel Tabellen (*.xlsx)|*.xlsx";
            this.sfd.RestoreDirectory = true;
            this.sfd.Title = "Lizenzen speichern";
            // 
            // cSign
            // 
            this.cSign.Text = "Sign";
            this.cSign.Width = 80;
            // 
            // PdfmailerLicensing_LicenseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LicenseList);
            this.Controls.Add(this.Buttons);
            this.Name = "PdfmailerLicensing_LicenseList";
            this.Size = new System.Drawing.Size(738, 430);
            this.Load += new System.EventHandler(this.PdfmailerLicensing_LicenseList_Load);
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip Buttons;
		private ScrollingListView LicenseList;
		private System.Windows.Forms.ColumnHeader cID;
		private System.Windows.Forms.ColumnHeader cCompany;
		private System.Windows.Forms.ColumnHeader cCount;
		private System.Windows.Forms.ColumnHeader cServer;
		private System.Windows.Forms.ColumnHeader cSMTP;
		private System.Windows.Forms.ColumnHeader cExpires;
		private System.Windows.Forms.ToolStripButton bUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bAdd;
        private System.Windows.Forms.ToolStripButton bEdit;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel lFind;
        private System.Windows.Forms.ToolStripTextBox iQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSplitButton bActivation;
        private System.Windows.Forms.ToolStripMenuItem bActivate;
        private System.Windows.Forms.ToolStripMenuItem bDeactivate;
        private System.Windows.Forms.ColumnHeader cEnabled;
        private System.Windows.Forms.Timer QueryTimer;
        private System.Windows.Forms.ToolStripButton bView;
        private System.Windows.Forms.ColumnHeader cPartner;
        private System.Windows.Forms.ColumnHeader cProduct;
        private System.Windows.Forms.ColumnHeader cEmail;
        private System.Windows.Forms.ColumnHeader cCreated;
        private System.Windows.Forms.ColumnHeader cTest;
        private System.Windows.Forms.ToolStripButton bExport;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.ColumnHeader cContract;
        private System.Windows.Forms.ColumnHeader cCancelled;
        private System.Windows.Forms.ColumnHeader cSign;
    }
}
