namespace cydavia.HylaFax
{
    partial class HylaFaxManager_List
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.bRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bEdit = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.iQuery = new System.Windows.Forms.ToolStripTextBox();
            this.JobList = new System.Windows.Forms.ListView();
            this.cID = new System.Windows.Forms.ColumnHeader();
            this.cReference = new System.Windows.Forms.ColumnHeader();
            this.cCompany = new System.Windows.Forms.ColumnHeader();
            this.cSender = new System.Windows.Forms.ColumnHeader();
            this.cRecipient = new System.Windows.Forms.ColumnHeader();
            this.cColor = new System.Windows.Forms.ColumnHeader();
            this.cCreated = new System.Windows.Forms.ColumnHeader();
            this.cUpdated = new System.Windows.Forms.ColumnHeader();
            this.cStatus = new System.Windows.Forms.ColumnHeader();
            this.QueryTimer = new System.Windows.Forms.Timer(this.components);
            this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // Buttons
            // 
            this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRefresh,
            this.toolStripSeparator1,
            this.bEdit,
            this.bDelete,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.iQuery});
            this.Buttons.Location = new System.Drawing.Point(0, 0);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new System.Drawing.Size(652, 25);
            this.Buttons.TabIndex = 0;
            this.Buttons.Text = "toolStrip1";
            // 
            // bRefresh
            // 
            this.bRefresh.Image = global::cydavia.HylaFax.Properties.Resources.refresh;
            this.bRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(95, 22);
            this.bRefresh.Text = "Aktualisieren";
            this.bRefresh.Click += new System.EventHandler(this.BUpdate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bEdit
            // 
            this.bEdit.Image = global::cydavia.HylaFax.Properties.Resources.edit;
            this.bEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(64, 22);
            this.bEdit.Text = "Öffnen";
            this.bEdit.Click += new System.EventHandler(this.BEdit_Click);
            // 
            // bDelete
            // 
            this.bDelete.Image = global::cydavia.HylaFax.Properties.Resources.delete;
            this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(71, 22);
            this.bDelete.Text = "Löschen";
            this.bDelete.Click += new System.EventHandler(this.BDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel1.Text = "Filter:";
            // 
            // iQuery
            // 
            this.iQuery.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.iQuery.Name = "iQuery";
            this.iQuery.Size = new System.Drawing.Size(100, 25);
            this.iQuery.TextChanged += new System.EventHandler(this.IQuery_TextChanged);
            // 
            // JobList
            // 
            this.JobList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cID,
            this.cReference,
            this.cCompany,
            this.cSender,
            this.cRecipient,
            this.cColor,
            this.cCreated,
            this.cUpdated,
            this.cStatus});
            this.JobList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JobList.FullRowSelect = true;
            this.JobList.GridLines = true;
            this.JobList.HideSelection = false;
            this.JobList.Location = new System.Drawing.Point(0, 25);
            this.JobList.Name = "JobList";
            this.JobList.Size = new System.Drawing.Size(652, 384);
            this.JobList.TabIndex = 1;
            this.JobList.UseCompatibleStateImageBehavior = false;
            this.JobList.View = System.Windows.Forms.View.Details;
            this.JobList.SelectedIndexChanged += new System.EventHandler(this.JobList_SelectedIndexChanged);
            this.JobList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.JobList_MouseDoubleClick);
            // 
            // cID
            // 
            this.cID.Text = "ID";
            // 
            // cReference
            // 
            this.cReference.Text = "Reference";
            this.cReference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cCompany
            // 
            this.cCompany.Text = "Firma";
            this.cCompany.Width = 180;
            // 
            // cSender
            // 
            this.cSender.Text = "Absender";
            this.cSender.Width = 150;
            // 
            // cRecipient
            // 
            this.cRecipient.Text = "Empfänger";
            this.cRecipient.Width = 150;
            // 
            // cColor
            // 
            this.cColor.Text = "Farbe";
            this.cColor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cColor.Width = 50;
            // 
            // cCreated
            // 
            this.cCreated.Text = "Erstellt";
            this.cCreated.Width = 120;
            // 
            // cUpdated
            // 
            this.cUpdated.Text = "Aktualisiert";
            this.cUpdated.Width = 120;
            // 
            // cStatus
            // 
            this.cStatus.Text = "Status";
            this.cStatus.Width = 120;
            // 
            // QueryTimer
            // 
            this.QueryTimer.Interval = 300;
            this.QueryTimer.Tick += new System.EventHandler(this.QueryTimer_Tick);
            // 
            // RefreshTimer
            // 
            this.RefreshTimer.Interval = 10000;
            this.RefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // 
            // HylaFaxManager_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.JobList);
            this.Controls.Add(this.Buttons);
            this.Name = "HylaFaxManager_List";
            this.Size = new System.Drawing.Size(652, 409);
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip Buttons;
        private System.Windows.Forms.ListView JobList;
        private System.Windows.Forms.ColumnHeader cID;
        private System.Windows.Forms.ColumnHeader cCompany;
        private System.Windows.Forms.ColumnHeader cSender;
        private System.Windows.Forms.ColumnHeader cRecipient;
        private System.Windows.Forms.ColumnHeader cCreated;
        private System.Windows.Forms.ColumnHeader cUpdated;
        private System.Windows.Forms.ToolStripButton bRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bEdit;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox iQuery;
        private System.Windows.Forms.Timer QueryTimer;
        private System.Windows.Forms.ColumnHeader cColor;
        private System.Windows.Forms.ColumnHeader cStatus;
        private System.Windows.Forms.ColumnHeader cReference;
        private System.Windows.Forms.Timer RefreshTimer;
    }
}
