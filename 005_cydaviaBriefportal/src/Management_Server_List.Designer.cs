namespace cydavia.Briefportal {
    partial class Management_Server_List {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Management_Server_List));
            this.Buttons = new System.Windows.Forms.ToolStrip();
            this.bRefersh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bAdd = new System.Windows.Forms.ToolStripButton();
            this.bEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bManage = new System.Windows.Forms.ToolStripSplitButton();
            this.bAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.bOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.bReset = new System.Windows.Forms.ToolStripMenuItem();
            this.bDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.bUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.bFastUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.bStatusUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.bPutty = new System.Windows.Forms.ToolStripMenuItem();
            this.bWinSCP = new System.Windows.Forms.ToolStripMenuItem();
            this.bDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.bScript = new System.Windows.Forms.ToolStripMenuItem();
            this.ServerList = new System.Windows.Forms.ListView();
            this.cID = new System.Windows.Forms.ColumnHeader();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.cAPI = new System.Windows.Forms.ColumnHeader();
            this.cStatus = new System.Windows.Forms.ColumnHeader();
            this.cCompany = new System.Windows.Forms.ColumnHeader();
            this.cCreated = new System.Windows.Forms.ColumnHeader();
            this.cUpdated = new System.Windows.Forms.ColumnHeader();
            this.cIP = new System.Windows.Forms.ColumnHeader();
            this.cServer = new System.Windows.Forms.ColumnHeader();
            this.cDomain = new System.Windows.Forms.ColumnHeader();
            this.cDiscUsage = new System.Windows.Forms.ColumnHeader();
            this.CM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CM_CopyIP = new System.Windows.Forms.ToolStripMenuItem();
            this.ListImages = new System.Windows.Forms.ImageList(this.components);
            this.ListUpdate = new System.Windows.Forms.Timer(this.components);
            this.bEnterScript = new System.Windows.Forms.ToolStripMenuItem();
            this.Buttons.SuspendLayout();
            this.CM.SuspendLayout();
            this.SuspendLayout();
            // 
            // Buttons
            // 
            this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRefersh,
            this.toolStripSeparator1,
            this.bAdd,
            this.bEdit,
            this.toolStripSeparator2,
            this.bManage});
            this.Buttons.Location = new System.Drawing.Point(0, 0);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new System.Drawing.Size(1240, 25);
            this.Buttons.TabIndex = 0;
            // 
            // bRefersh
            // 
            this.bRefersh.Image = global::cydavia.Briefportal.Properties.Resources.refresh;
            this.bRefersh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bRefersh.Name = "bRefersh";
            this.bRefersh.Size = new System.Drawing.Size(95, 22);
            this.bRefersh.Text = "Aktualisieren";
            this.bRefersh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bAdd
            // 
            this.bAdd.Image = global::cydavia.Briefportal.Properties.Resources.add;
            this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(89, 22);
            this.bAdd.Text = "Hinzufügen";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bEdit
            // 
            this.bEdit.Image = global::cydavia.Briefportal.Properties.Resources.edit;
            this.bEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(83, 22);
            this.bEdit.Text = "Bearbeiten";
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bManage
            // 
            this.bManage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdmin,
            this.bOpen,
            this.toolStripMenuItem1,
            this.bReset,
            this.bDelete,
            this.toolStripMenuItem2,
            this.bUpdate,
            this.bFastUpdate,
            this.bStatusUpdate,
            this.toolStripMenuItem3,
            this.bPutty,
            this.bWinSCP,
            this.bDebug,
            this.bScript});
            this.bManage.Image = global::cydavia.Briefportal.Properties.Resources.media_play_green;
            this.bManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bManage.Name = "bManage";
            this.bManage.Size = new System.Drawing.Size(117, 22);
            this.bManage.Text = "Administrieren";
            this.bManage.ButtonClick += new System.EventHandler(this.bManage_Click);
            // 
            // bAdmin
            // 
            this.bAdmin.Image = global::cydavia.Briefportal.Properties.Resources.gear;
            this.bAdmin.Name = "bAdmin";
            this.bAdmin.Size = new System.Drawing.Size(180, 22);
            this.bAdmin.Text = "Verwalten";
            this.bAdmin.Click += new System.EventHandler(this.bAdmin_Click);
            // 
            // bOpen
            // 
            this.bOpen.Name = "bOpen";
            this.bOpen.Size = new System.Drawing.Size(180, 22);
            this.bOpen.Text = "Öffnen";
            this.bOpen.Click += new System.EventHandler(this.bOpen_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // bReset
            // 
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(180, 22);
            this.bReset.Text = "Zurücksetzen";
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // bDelete
            // 
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(180, 22);
            this.bDelete.Text = "Löschen";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
            // 
            // bUpdate
            // 
            this.bUpdate.Image = global::cydavia.Briefportal.Properties.Resources.application_server_run;
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(180, 22);
            this.bUpdate.Text = "Software Update";
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // bFastUpdate
            // 
            this.bFastUpdate.Name = "bFastUpdate";
            this.bFastUpdate.Size = new System.Drawing.Size(180, 22);
            this.bFastUpdate.Text = "Schnelles Update";
            this.bFastUpdate.Click += new System.EventHandler(this.bFastUpdate_Click);
            // 
            // bStatusUpdate
            // 
            this.bStatusUpdate.Name = "bStatusUpdate";
            this.bStatusUpdate.Size = new System.Drawing.Size(180, 22);
            this.bStatusUpdate.Text = "Status Update";
            this.bStatusUpdate.Click += new System.EventHandler(this.bStatusUpdate_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
            // 
            // bPutty
            // 
            this.bPutty.Image = global::cydavia.Briefportal.Properties.Resources.putty;
            this.bPutty.Name = "bPutty";
            this.bPutty.Size = new System.Drawing.Size(180, 22);
            this.bPutty.Text = "Putty";
            this.bPutty.Click += new System.EventHandler(this.bPutty_Click);
            // 
            // bWinSCP
            // 
            this.bWinSCP.Name = "bWinSCP";
            this.bWinSCP.Size = new System.Drawing.Size(180, 22);
            this.bWinSCP.Text = "WinSCP";
            this.bWinSCP.Click += new System.EventHandler(this.bWinSCP_Click);
            // 
            // bDebug
            // 
            this.bDebug.Image = global::cydavia.Briefportal.Properties.Resources.bug_yellow;
            this.bDebug.Name = "bDebug";
            this.bDebug.Size = new System.Drawing.Size(180, 22);
            this.bDebug.Text = "Debug Protokoll";
            this.bDebug.Click += new System.EventHandler(this.bDebug_Click);
            // 
            // bScript
            // 
            this.bScript.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bEnterScript});
            this.bScript.Name = "bScript";
            this.bScript.Size = new System.Drawing.Size(180, 22);
            this.bScript.Text = "Script";
            // 
            // ServerList
            // 
            this.ServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cID,
            this.cName,
            this.cAPI,
            this.cStatus,
            this.cCompany,
            this.cCreated,
            this.cUpdated,
            this.cIP,
            this.cServer,
            this.cDomain,
            this.cDiscUsage});
            this.ServerList.ContextMenuStrip = this.CM;
            this.ServerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ServerList.FullRowSelect = true;
            this.ServerList.GridLines = true;
            this.ServerList.HideSelection = false;
            this.ServerList.Location = new System.Drawing.Point(0, 25);
            this.ServerList.Name = "ServerList";
            this.ServerList.Size = new System.Drawing.Size(1240, 427);
            this.ServerList.SmallImageList = this.ListImages;
            this.ServerList.TabIndex = 1;
            this.ServerList.UseCompatibleStateImageBehavior = false;
            this.ServerList.View = System.Windows.Forms.View.Details;
            this.ServerList.SelectedIndexChanged += new System.EventHandler(this.ServerList_SelectedIndexChanged);
            this.ServerList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ServerList_MouseDoubleClick);
            // 
            // cID
            // 
            this.cID.Text = "ID";
            // 
            // cName
            // 
            this.cName.Text = "Name";
            this.cName.Width = 180;
            // 
            // cAPI
            // 
            this.cAPI.Text = "API";
            this.cAPI.Width = 80;
            // 
            // cStatus
            // 
            this.cStatus.Text = "Status";
            this.cStatus.Width = 120;
            // 
            // cCompany
            // 
            this.cCompany.Text = "Firma";
            this.cCompany.Width = 180;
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
            // cIP
            // 
            this.cIP.Text = "IP Adresse";
            this.cIP.Width = 120;
            // 
            // cServer
            // 
            this.cServer.Text = "Server";
            this.cServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cDomain
            // 
            this.cDomain.Text = "Domain";
            this.cDomain.Width = 120;
            // 
            // cDiscUsage
            // 
            this.cDiscUsage.Text = "SSD";
            this.cDiscUsage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cDiscUsage.Width = 50;
            // 
            // CM
            // 
            this.CM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CM_CopyIP});
            this.CM.Name = "CM";
            this.CM.Size = new System.Drawing.Size(159, 26);
            this.CM.Opening += new System.ComponentModel.CancelEventHandler(this.CM_Opening);
            // 
            // CM_CopyIP
            // 
            this.CM_CopyIP.Name = "CM_CopyIP";
            this.CM_CopyIP.Size = new System.Drawing.Size(158, 22);
            this.CM_CopyIP.Text = "Copy IP address";
            this.CM_CopyIP.Click += new System.EventHandler(this.CM_CopyIP_Click);
            // 
            // ListImages
            // 
            this.ListImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListImages.ImageStream")));
            this.ListImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ListImages.Images.SetKeyName(0, "server.png");
            this.ListImages.Images.SetKeyName(1, "server_new.png");
            this.ListImages.Images.SetKeyName(2, "warning.png");
            this.ListImages.Images.SetKeyName(3, "error.png");
            // 
            // ListUpdate
            // 
            this.ListUpdate.Enabled = true;
            this.ListUpdate.Interval = 5000;
            this.ListUpdate.Tick += new System.EventHandler(this.ListUpdate_Tick);
            // 
            // bEnterScript
            // 
            this.bEnterScript.Name = "bEnterScript";
            this.bEnterScript.Size = new System.Drawing.Size(180, 22);
            this.bEnterScript.Text = "Script eingeben";
            this.bEnterScript.Click += new System.EventHandler(this.bEnterScript_Click);
            // 
            // Management_Server_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ServerList);
            this.Controls.Add(this.Buttons);
            this.Name = "Management_Server_List";
            this.Size = new System.Drawing.Size(1240, 452);
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.CM.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip Buttons;
        private System.Windows.Forms.ToolStripButton bRefersh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bAdd;
        private System.Windows.Forms.ToolStripButton bEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ListView ServerList;
        private System.Windows.Forms.ColumnHeader cID;
        private System.Windows.Forms.ColumnHeader cName;
        private System.Windows.Forms.ColumnHeader cStatus;
        private System.Windows.Forms.ColumnHeader cCompany;
        private System.Windows.Forms.ColumnHeader cCreated;
        private System.Windows.Forms.ColumnHeader cUpdated;
        private System.Windows.Forms.ColumnHeader cIP;
        private System.Windows.Forms.ColumnHeader cServer;
        private System.Windows.Forms.ColumnHeader cDomain;
        private System.Windows.Forms.ContextMenuStrip CM;
        private System.Windows.Forms.ToolStripMenuItem CM_CopyIP;
        private System.Windows.Forms.ImageList ListImages;
        private System.Windows.Forms.ColumnHeader cDiscUsage;
        private System.Windows.Forms.Timer ListUpdate;
        private System.Windows.Forms.ToolStripSplitButton bManage;
        private System.Windows.Forms.ToolStripMenuItem bAdmin;
        private System.Windows.Forms.ToolStripMenuItem bOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem bReset;
        private System.Windows.Forms.ToolStripMenuItem bDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem bUpdate;
        private System.Windows.Forms.ToolStripMenuItem bStatusUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem bDebug;
        private System.Windows.Forms.ToolStripMenuItem bPutty;
        private System.Windows.Forms.ToolStripMenuItem bFastUpdate;
        private System.Windows.Forms.ToolStripMenuItem bWinSCP;
        private System.Windows.Forms.ColumnHeader cAPI;
        private System.Windows.Forms.ToolStripMenuItem bScript;
        private System.Windows.Forms.ToolStripMenuItem bEnterScript;
    }
}
