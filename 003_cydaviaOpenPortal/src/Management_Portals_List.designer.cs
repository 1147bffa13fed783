namespace cydavia.OpenPortal {
	partial class Management_Portals_List {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Management_Portals_List));
			this.Buttons = new System.Windows.Forms.ToolStrip();
			this.bRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.bAdd = new System.Windows.Forms.ToolStripButton();
			this.bEdit = new System.Windows.Forms.ToolStripButton();
			this.bDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.iFilter = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.bDefault = new System.Windows.Forms.ToolStripButton();
			this.bStatus = new System.Windows.Forms.ToolStripDropDownButton();
			this.bEnable = new System.Windows.Forms.ToolStripMenuItem();
			this.bDisable = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.bClearCache = new System.Windows.Forms.ToolStripButton();
			this.bOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.bACL = new System.Windows.Forms.ToolStripButton();
			this.PortalList = new System.Windows.Forms.ListView();
			this.cId = new System.Windows.Forms.ColumnHeader();
			this.cName = new System.Windows.Forms.ColumnHeader();
			this.cEnabled = new System.Windows.Forms.ColumnHeader();
			this.PortalImages = new System.Windows.Forms.ImageList(this.components);
			this.FilterTimer = new System.Windows.Forms.Timer(this.components);
			this.cStart = new System.Windows.Forms.ColumnHeader();
			this.Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// Buttons
			// 
			this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRefresh,
            this.toolStripSeparator4,
            this.bAdd,
            this.bEdit,
            this.bDelete,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.iFilter,
            this.toolStripSeparator2,
            this.bDefault,
            this.bStatus,
            this.toolStripSeparator3,
            this.bClearCache,
            this.bOpen,
            this.toolStripSeparator5,
            this.bACL});
			this.Buttons.Location = new System.Drawing.Point(0, 0);
			this.Buttons.Name = "Buttons";
			this.Buttons.Size = new System.Drawing.Size(762, 25);
			this.Buttons.TabIndex = 0;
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
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// bDefault
			// 
			this.bDefault.Image = global::cydavia.OpenPortal.Properties.Resources.home;
			this.bDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDefault.Name = "bDefault";
			this.bDefault.Size = new System.Drawing.Size(65, 22);
			this.bDefault.Text = "Default";
			this.bDefault.Click += new System.EventHandler(this.bDefault_Click);
			// 
			// bStatus
			// 
			this.bStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bEnable,
            this.bDisable});
			this.bStatus.Image = global::cydavia.OpenPortal.Properties.Resources._lock;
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
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// bClearCache
			// 
			this.bClearCache.Image = global::cydavia.OpenPortal.Properties.Resources.folder_delete;
			this.bClearCache.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bClearCache.Name = "bClearCache";
			this.bClearCache.Size = new System.Drawing.Size(88, 22);
			this.bClearCache.Text = "Clear cache";
			this.bClearCache.Click += new System.EventHandler(this.bClearCache_Click);
			// 
			// bOpen
			// 
			this.bOpen.Image = global::cydavia.OpenPortal.Properties.Resources.window_earth;
			this.bOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bOpen.Name = "bOpen";
			this.bOpen.Size = new System.Drawing.Size(56, 22);
			this.bOpen.Text = "Open";
			this.bOpen.Click += new System.EventHandler(this.bOpen_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// bACL
			// 
			this.bACL.Image = global::cydavia.OpenPortal.Properties.Resources.check;
			this.bACL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bACL.Name = "bACL";
			this.bACL.Size = new System.Drawing.Size(90, 20);
			this.bACL.Text = "Permissions";
			this.bACL.Click += new System.EventHandler(this.bACL_Click);
			// 
			// PortalList
			// 
			this.PortalList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cId,
            this.cName,
            this.cEnabled,
            this.cStart});
			this.PortalList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PortalList.FullRowSelect = true;
			this.PortalList.GridLines = true;
			this.PortalList.HideSelection = false;
			this.PortalList.LargeImageList = this.PortalImages;
			this.PortalList.Location = new System.Drawing.Point(0, 25);
			this.PortalList.Name = "PortalList";
			this.PortalList.ShowItemToolTips = true;
			this.PortalList.Size = new System.Drawing.Size(762, 454);
			this.PortalList.SmallImageList = this.PortalImages;
			this.PortalList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.PortalList.TabIndex = 1;
			this.PortalList.UseCompatibleStateImageBehavior = false;
			this.PortalList.View = System.Windows.Forms.View.Details;
			this.PortalList.SelectedIndexChanged += new System.EventHandler(this.PortalList_SelectedIndexChanged);
			this.PortalList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PortalList_MouseDoubleClick);
			// 
			// cId
			// 
			this.cId.Text = "ID";
			// 
			// cName
			// 
			this.cName.Text = "Name";
			this.cName.Width = 240;
			// 
			// cEnabled
			// 
			this.cEnabled.Text = "Enabled";
			// 
			// PortalImages
			// 
			this.PortalImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PortalImages.ImageStream")));
			this.PortalImages.TransparentColor = System.Drawing.Color.Transparent;
			this.PortalImages.Images.SetKeyName(0, "id_card.png");
			this.PortalImages.Images.SetKeyName(1, "home.png");
			// 
			// FilterTimer
			// 
			this.FilterTimer.Interval = 250;
			this.FilterTimer.Tick += new System.EventHandler(this.FilterTimer_Tick);
			// 
			// cStart
			// 
			this.cStart.Text = "Start";
			this.cStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.cStart.Width = 40;
			// 
			// Management_Portals_List
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PortalList);
			this.Controls.Add(this.Buttons);
			this.Name = "Management_Portals_List";
			this.Size = new System.Drawing.Size(762, 479);
			this.Buttons.ResumeLayout(false);
			this.Buttons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip Buttons;
		private System.Windows.Forms.ToolStripButton bAdd;
		private System.Windows.Forms.ToolStripButton bEdit;
		private System.Windows.Forms.ToolStripButton bDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripTextBox iFilter;
		private System.Windows.Forms.ListView PortalList;
		private System.Windows.Forms.ColumnHeader cId;
		private System.Windows.Forms.ColumnHeader cName;
		private System.Windows.Forms.ColumnHeader cEnabled;
		private System.Windows.Forms.ImageList PortalImages;
		private System.Windows.Forms.Timer FilterTimer;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton bDefault;
		private System.Windows.Forms.ToolStripDropDownButton bStatus;
		private System.Windows.Forms.ToolStripMenuItem bEnable;
		private System.Windows.Forms.ToolStripMenuItem bDisable;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton bClearCache;
		private System.Windows.Forms.ToolStripButton bOpen;
		private System.Windows.Forms.ToolStripButton bRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton bACL;
		private System.Windows.Forms.ColumnHeader cStart;
	}
}
