namespace cydavia.OpenPortal
{
    partial class Management_Modules_List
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Management_Modules_List));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Enabled", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Disabled", System.Windows.Forms.HorizontalAlignment.Left);
            this.ListImages = new System.Windows.Forms.ImageList(this.components);
            this.Buttons = new System.Windows.Forms.ToolStrip();
            this.bRrefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bPortal = new System.Windows.Forms.ToolStripDropDownButton();
            this.bGlobal = new System.Windows.Forms.ToolStripMenuItem();
            this.bSetPortal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bInstall = new System.Windows.Forms.ToolStripButton();
            this.bUninstall = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.iFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bStatus = new System.Windows.Forms.ToolStripDropDownButton();
            this.bEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.bDisable = new System.Windows.Forms.ToolStripMenuItem();
            this.Split = new System.Windows.Forms.SplitContainer();
            this.ModuleList = new ListViewExt();
            this.cId = new System.Windows.Forms.ColumnHeader();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.cDescription = new System.Windows.Forms.ColumnHeader();
            this.pModule = new System.Windows.Forms.Panel();
            this.Tabs = new System.Windows.Forms.TabControl();
            this.tGeneral = new System.Windows.Forms.TabPage();
            this.gFail = new System.Windows.Forms.GroupBox();
            this.Failed = new System.Windows.Forms.ListBox();
            this.gDepending = new System.Windows.Forms.GroupBox();
            this.Depending = new System.Windows.Forms.ListBox();
            this.lName = new System.Windows.Forms.Label();
            this.gDepencies = new System.Windows.Forms.GroupBox();
            this.Depencies = new System.Windows.Forms.ListBox();
            this.pImage = new System.Windows.Forms.PictureBox();
            this.lVersion = new System.Windows.Forms.Label();
            this.lDescription = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tSettings = new System.Windows.Forms.TabPage();
            this.bSave = new System.Windows.Forms.Button();
            this.Settings = new System.Windows.Forms.WebBrowser();
            this.tReadme = new System.Windows.Forms.TabPage();
            this.ReadmeContent = new System.Windows.Forms.WebBrowser();
            this.tLicense = new System.Windows.Forms.TabPage();
            this.iLicense = new System.Windows.Forms.TextBox();
            this.FilterTimer = new System.Windows.Forms.Timer(this.components);
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Split)).BeginInit();
            this.Split.Panel1.SuspendLayout();
            this.Split.Panel2.SuspendLayout();
            this.Split.SuspendLayout();
            this.pModule.SuspendLayout();
            this.Tabs.SuspendLayout();
            this.tGeneral.SuspendLayout();
            this.gFail.SuspendLayout();
            this.gDepending.SuspendLayout();
            this.gDepencies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pImage)).BeginInit();
            this.tSettings.SuspendLayout();
            this.tReadme.SuspendLayout();
            this.tLicense.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListImages
            // 
            this.ListImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListImages.ImageStream")));
            this.ListImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ListImages.Images.SetKeyName(0, "component_green.png");
            this.ListImages.Images.SetKeyName(1, "component_red.png");
            // 
            // Buttons
            // 
            this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRrefresh,
            this.toolStripSeparator1,
            this.bPortal,
            this.toolStripSeparator2,
            this.bInstall,
            this.bUninstall,
            this.toolStripSeparator3,
            this.toolStripLabel1,
            this.iFilter,
            this.toolStripSeparator4,
            this.bStatus});
            this.Buttons.Location = new System.Drawing.Point(0, 0);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new System.Drawing.Size(654, 25);
            this.Buttons.TabIndex = 0;
            // 
            // bRrefresh
            // 
            this.bRrefresh.Image = global::cydavia.OpenPortal.Properties.Resources.refresh;
            this.bRrefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bRrefresh.Name = "bRrefresh";
            this.bRrefresh.Size = new System.Drawing.Size(66, 22);
            this.bRrefresh.Text = "Refresh";
            this.bRrefresh.Click += new System.EventHandler(this.bRrefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bInstall
            // 
            this.bInstall.Image = global::cydavia.OpenPortal.Properties.Resources.component_new;
            this.bInstall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bInstall.Name = "bInstall";
            this.bInstall.Size = new System.Drawing.Size(58, 22);
            this.bInstall.Text = "Install";
            this.bInstall.Click += new System.EventHandler(this.bInstall_Click);
            // 
            // bUninstall
            // 
            this.bUninstall.Image = global::cydavia.OpenPortal.Properties.Resources.component_delete;
            this.bUninstall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bUninstall.Name = "bUninstall";
            this.bUninstall.Size = new System.Drawing.Size(73, 22);
            this.bUninstall.Text = "Uninstall";
            this.bUninstall.Click += new System.EventHandler(this.bUninstall_Click);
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
            this.iFilter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.iFilter.Name = "iFilter";
            this.iFilter.Size = new System.Drawing.Size(100, 25);
            this.iFilter.TextChanged += new System.EventHandler(this.iFilter_TextChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // bStatus
            // 
            this.bStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bEnable,
            this.bDisable});
            this.bStatus.Image = global::cydavia.OpenPortal.Properties.Resources.component_preferences;
            this.bStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bStatus.Name = "bStatus";
            this.bStatus.Size = new System.Drawing.Size(68, 22);
            this.bStatus.Text = "Status";
            // 
            // bEnable
            // 
            this.bEnable.Name = "bEnable";
            this.bEnable.Size = new System.Drawing.Size(119, 22);
            this.bEnable.Text = "Enabled";
            this.bEnable.Click += new System.EventHandler(this.bEnable_Click);
            // 
            // bDisable
            // 
            this.bDisable.Name = "bDisable";
            this.bDisable.Size = new System.Drawing.Size(119, 22);
            this.bDisable.Text = "Disabled";
            this.bDisable.Click += new System.EventHandler(this.bDisable_Click);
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
            this.Split.Panel1.Controls.Add(this.ModuleList);
            // 
            // Split.Panel2
            // 
            this.Split.Panel2.Controls.Add(this.pModule);
            this.Split.Size = new System.Drawing.Size(654, 390);
            this.Split.SplitterDistance = 103;
            this.Split.TabIndex = 1;
            // 
            // ModuleList
            // 
            this.ModuleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cId,
            this.cName,
            this.cDescription});
            this.ModuleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModuleList.FullRowSelect = true;
            this.ModuleList.GridLines = true;
            listViewGroup1.Header = "Enabled";
            listViewGroup1.Name = "gEnabled";
            listViewGroup2.Header = "Disabled";
            listViewGroup2.Name = "gDisabled";
            this.ModuleList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.ModuleList.HideSelection = false;
            this.ModuleList.Location = new System.Drawing.Point(0, 0);
            this.ModuleList.MultiSelect = false;
            this.ModuleList.Name = "ModuleList";
            this.ModuleList.ShowItemToolTips = true;
            this.ModuleList.Size = new System.Drawing.Size(654, 103);
            this.ModuleList.SmallImageList = this.ListImages;
            this.ModuleList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ModuleList.TabIndex = 0;
            this.ModuleList.UseCompatibleStateImageBehavior = false;
            this.ModuleList.View = System.Windows.Forms.View.Details;
            this.ModuleList.SelectedIndexChanged += new System.EventHandler(this.ModuleList_SelectedIndexChanged);
            // 
            // cId
            // 
            this.cId.Text = "ID";
            this.cId.Width = 120;
            // 
            // cName
            // 
            this.cName.Text = "Name";
            this.cName.Width = 180;
            // 
            // cDescription
            // 
            this.cDescription.Text = "Description";
            this.cDescription.Width = 320;
            // 
            // pModule
            // 
            this.pModule.AutoScroll = true;
            this.pModule.Controls.Add(this.Tabs);
            this.pModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pModule.Location = new System.Drawing.Point(0, 0);
            this.pModule.Name = "pModule";
            this.pModule.Size = new System.Drawing.Size(654, 283);
            this.pModule.TabIndex = 0;
            // 
            // Tabs
            // 
            this.Tabs.Controls.Add(this.tGeneral);
            this.Tabs.Controls.Add(this.tSettings);
            this.Tabs.Controls.Add(this.tReadme);
            this.Tabs.Controls.Add(this.tLicense);
            this.Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tabs.Location = new System.Drawing.Point(0, 0);
            this.Tabs.Name = "Tabs";
            this.Tabs.SelectedIndex = 0;
            this.Tabs.Size = new System.Drawing.Size(654, 283);
            this.Tabs.TabIndex = 7;
            // 
            // tGeneral
            // 
            this.tGeneral.AutoScroll = true;
            this.tGeneral.Controls.Add(this.gFail);
            this.tGeneral.Controls.Add(this.gDepending);
            this.tGeneral.Controls.Add(this.lName);
            this.tGeneral.Controls.Add(this.gDepencies);
            this.tGeneral.Controls.Add(this.pImage);
            this.tGeneral.Controls.Add(this.lVersion);
            this.tGeneral.Controls.Add(this.lDescription);
            this.tGeneral.Controls.Add(this.label1);
            this.tGeneral.Location = new System.Drawing.Point(4, 22);
            this.tGeneral.Name = "tGeneral";
            this.tGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tGeneral.Size = new System.Drawing.Size(646, 257);
            this.tGeneral.TabIndex = 0;
            this.tGeneral.Text = "General";
            this.tGeneral.UseVisualStyleBackColor = true;
            // 
            // gFail
            // 
            this.gFail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gFail.Controls.Add(this.Failed);
            this.gFail.Location = new System.Drawing.Point(6, 298);
            this.gFail.Name = "gFail";
            this.gFail.Size = new System.Drawing.Size(498, 100);
            this.gFail.TabIndex = 7;
            this.gFail.TabStop = false;
            this.gFail.Text = "Failed depencies";
            // 
            // Failed
            // 
            this.Failed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Failed.FormattingEnabled = true;
            this.Failed.Location = new System.Drawing.Point(3, 16);
            this.Failed.Name = "Failed";
            this.Failed.Size = new System.Drawing.Size(492, 81);
            this.Failed.TabIndex = 0;
            // 
            // gDepending
            // 
            this.gDepending.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gDepending.Controls.Add(this.Depending);
            this.gDepending.Location = new System.Drawing.Point(6, 192);
            this.gDepending.Name = "gDepending";
            this.gDepending.Size = new System.Drawing.Size(498, 100);
            this.gDepending.TabIndex = 6;
            this.gDepending.TabStop = false;
            this.gDepending.Text = "Depending modules";
            // 
            // Depending
            // 
            this.Depending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Depending.FormattingEnabled = true;
            this.Depending.Location = new System.Drawing.Point(3, 16);
            this.Depending.Name = "Depending";
            this.Depending.Size = new System.Drawing.Size(492, 81);
            this.Depending.TabIndex = 0;
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lName.Location = new System.Drawing.Point(6, 3);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(171, 29);
            this.lName.TabIndex = 0;
            this.lName.Text = "Module name";
            // 
            // gDepencies
            // 
            this.gDepencies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gDepencies.Controls.Add(this.Depencies);
            this.gDepencies.Location = new System.Drawing.Point(6, 86);
            this.gDepencies.Name = "gDepencies";
            this.gDepencies.Size = new System.Drawing.Size(501, 100);
            this.gDepencies.TabIndex = 5;
            this.gDepencies.TabStop = false;
            this.gDepencies.Text = "Depencies";
            // 
            // Depencies
            // 
            this.Depencies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Depencies.FormattingEnabled = true;
            this.Depencies.Location = new System.Drawing.Point(3, 16);
            this.Depencies.Name = "Depencies";
            this.Depencies.Size = new System.Drawing.Size(495, 81);
            this.Depencies.TabIndex = 0;
            // 
            // pImage
            // 
            this.pImage.Location = new System.Drawing.Point(6, 48);
            this.pImage.Name = "pImage";
            this.pImage.Size = new System.Drawing.Size(32, 32);
            this.pImage.TabIndex = 1;
            this.pImage.TabStop = false;
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(57, 32);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(80, 13);
            this.lVersion.TabIndex = 4;
            this.lVersion.Text = "Version number";
            // 
            // lDescription
            // 
            this.lDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDescription.Location = new System.Drawing.Point(44, 48);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size(463, 32);
            this.lDescription.TabIndex = 2;
            this.lDescription.Text = "Module description";
            this.lDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Version:";
            // 
            // tSettings
            // 
            this.tSettings.Controls.Add(this.bSave);
            this.tSettings.Controls.Add(this.Settings);
            this.tSettings.Location = new System.Drawing.Point(4, 22);
            this.tSettings.Name = "tSettings";
            this.tSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tSettings.Size = new System.Drawing.Size(646, 257);
            this.tSettings.TabIndex = 1;
            this.tSettings.Text = "Settings";
            this.tSettings.UseVisualStyleBackColor = true;
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(542, 201);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 0;
            this.bSave.Text = "&Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // Settings
            // 
            this.Settings.AllowWebBrowserDrop = false;
            this.Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Settings.IsWebBrowserContextMenuEnabled = false;
            this.Settings.Location = new System.Drawing.Point(3, 3);
            this.Settings.MinimumSize = new System.Drawing.Size(20, 20);
            this.Settings.Name = "Settings";
            this.Settings.ScriptErrorsSuppressed = true;
            this.Settings.Size = new System.Drawing.Size(640, 251);
            this.Settings.TabIndex = 1;
            // 
            // tReadme
            // 
            this.tReadme.Controls.Add(this.ReadmeContent);
            this.tReadme.Location = new System.Drawing.Point(4, 22);
            this.tReadme.Name = "tReadme";
            this.tReadme.Size = new System.Drawing.Size(646, 257);
            this.tReadme.TabIndex = 2;
            this.tReadme.Text = "Readme";
            this.tReadme.UseVisualStyleBackColor = true;
            // 
            // ReadmeContent
            // 
            this.ReadmeContent.AllowWebBrowserDrop = false;
            this.ReadmeContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadmeContent.Location = new System.Drawing.Point(0, 0);
            this.ReadmeContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.ReadmeContent.Name = "ReadmeContent";
            this.ReadmeContent.ScriptErrorsSuppressed = true;
            this.ReadmeContent.Size = new System.Drawing.Size(646, 257);
            this.ReadmeContent.TabIndex = 0;
            // 
            // tLicense
            // 
            this.tLicense.Controls.Add(this.iLicense);
            this.tLicense.Location = new System.Drawing.Point(4, 22);
            this.tLicense.Name = "tLicense";
            this.tLicense.Size = new System.Drawing.Size(646, 257);
            this.tLicense.TabIndex = 3;
            this.tLicense.Text = "License";
            this.tLicense.UseVisualStyleBackColor = true;
            // 
            // iLicense
            // 
            this.iLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iLicense.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iLicense.Location = new System.Drawing.Point(0, 0);
            this.iLicense.Multiline = true;
            this.iLicense.Name = "iLicense";
            this.iLicense.ReadOnly = true;
            this.iLicense.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.iLicense.Size = new System.Drawing.Size(646, 257);
            this.iLicense.TabIndex = 0;
            // 
            // FilterTimer
            // 
            this.FilterTimer.Interval = 300;
            this.FilterTimer.Tick += new System.EventHandler(this.FilterTimer_Tick);
            // 
            // ofd
            // 
            this.ofd.DefaultExt = "mip";
            this.ofd.Filter = "Modules (*.mip;*.php)|*.mip;*.php";
            this.ofd.RestoreDirectory = true;
            this.ofd.Title = "Choose module installer package";
            // 
            // Management_Modules_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Split);
            this.Controls.Add(this.Buttons);
            this.Name = "Management_Modules_List";
            this.Size = new System.Drawing.Size(654, 415);
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.Split.Panel1.ResumeLayout(false);
            this.Split.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Split)).EndInit();
            this.Split.ResumeLayout(false);
            this.pModule.ResumeLayout(false);
            this.Tabs.ResumeLayout(false);
            this.tGeneral.ResumeLayout(false);
            this.tGeneral.PerformLayout();
            this.gFail.ResumeLayout(false);
            this.gDepending.ResumeLayout(false);
            this.gDepencies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pImage)).EndInit();
            this.tSettings.ResumeLayout(false);
            this.tReadme.ResumeLayout(false);
            this.tLicense.ResumeLayout(false);
            this.tLicense.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList ListImages;
        private System.Windows.Forms.ToolStrip Buttons;
        private System.Windows.Forms.ToolStripButton bRrefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton bPortal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton bInstall;
        private System.Windows.Forms.ToolStripButton bUninstall;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox iFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton bStatus;
        private System.Windows.Forms.ToolStripMenuItem bGlobal;
        private System.Windows.Forms.ToolStripMenuItem bSetPortal;
        private System.Windows.Forms.ToolStripMenuItem bEnable;
        private System.Windows.Forms.ToolStripMenuItem bDisable;
        private System.Windows.Forms.SplitContainer Split;
        private ListViewExt ModuleList;
        private System.Windows.Forms.ColumnHeader cId;
        private System.Windows.Forms.ColumnHeader cName;
        private System.Windows.Forms.ColumnHeader cDescription;
        private System.Windows.Forms.Timer FilterTimer;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Panel pModule;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.PictureBox pImage;
        private System.Windows.Forms.Label lDescription;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gDepending;
        private System.Windows.Forms.ListBox Depending;
        private System.Windows.Forms.GroupBox gDepencies;
        private System.Windows.Forms.ListBox Depencies;
        private System.Windows.Forms.TabControl Tabs;
        private System.Windows.Forms.TabPage tGeneral;
        private System.Windows.Forms.TabPage tSettings;
        private System.Windows.Forms.GroupBox gFail;
        private System.Windows.Forms.ListBox Failed;
        private System.Windows.Forms.TabPage tReadme;
        private System.Windows.Forms.TabPage tLicense;
        private System.Windows.Forms.TextBox iLicense;
        private System.Windows.Forms.WebBrowser ReadmeContent;
        private System.Windows.Forms.WebBrowser Settings;
        private System.Windows.Forms.Button bSave;
    }
}
