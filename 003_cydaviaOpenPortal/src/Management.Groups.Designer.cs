namespace cydavia.OpenPortal
{
	partial class Management_Groups_List
	{
		#region Vom Komponenten-Designer generierter Code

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
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Internal", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Portal", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Individual", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Management_Groups_List));
            this.GroupList = new ListViewExt();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.GroupImages = new System.Windows.Forms.ImageList(this.components);
            this.GroupTools = new System.Windows.Forms.ToolStrip();
            this.bRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bAddGroup = new System.Windows.Forms.ToolStripButton();
            this.bEditGroup = new System.Windows.Forms.ToolStripButton();
            this.bDeleteGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.iGroupFilter = new System.Windows.Forms.ToolStripTextBox();
            this.FilterGroupsTimer = new System.Windows.Forms.Timer(this.components);
            this.GroupTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupList
            // 
            this.GroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cName});
            this.GroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroup1.Header = "Internal";
            listViewGroup1.Name = "lIntern";
            listViewGroup2.Header = "Portal";
            listViewGroup2.Name = "lPortal";
            listViewGroup3.Header = "Individual";
            listViewGroup3.Name = "lInd";
            this.GroupList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
            this.GroupList.HideSelection = false;
            this.GroupList.LargeImageList = this.GroupImages;
            this.GroupList.Location = new System.Drawing.Point(0, 25);
            this.GroupList.Name = "GroupList";
            this.GroupList.ShowItemToolTips = true;
            this.GroupList.Size = new System.Drawing.Size(798, 469);
            this.GroupList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.GroupList.TabIndex = 1;
            this.GroupList.UseCompatibleStateImageBehavior = false;
            this.GroupList.SelectedIndexChanged += new System.EventHandler(this.GroupList_SelectedIndexChanged);
            this.GroupList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GroupList_MouseDoubleClick);
            // 
            // cName
            // 
            this.cName.Text = "Name";
            // 
            // GroupImages
            // 
            this.GroupImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GroupImages.ImageStream")));
            this.GroupImages.TransparentColor = System.Drawing.Color.Transparent;
            this.GroupImages.Images.SetKeyName(0, "users1.png");
            // 
            // GroupTools
            // 
            this.GroupTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRefresh,
            this.toolStripSeparator1,
            this.bAddGroup,
            this.bEditGroup,
            this.bDeleteGroup,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.iGroupFilter});
            this.GroupTools.Location = new System.Drawing.Point(0, 0);
            this.GroupTools.Name = "GroupTools";
            this.GroupTools.Size = new System.Drawing.Size(798, 25);
            this.GroupTools.TabIndex = 0;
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bAddGroup
            // 
            this.bAddGroup.Image = global::cydavia.OpenPortal.Properties.Resources.add;
            this.bAddGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAddGroup.Name = "bAddGroup";
            this.bAddGroup.Size = new System.Drawing.Size(49, 22);
            this.bAddGroup.Text = "Add";
            this.bAddGroup.Click += new System.EventHandler(this.bAddGroup_Click);
            // 
            // bEditGroup
            // 
            this.bEditGroup.Image = global::cydavia.OpenPortal.Properties.Resources.edit;
            this.bEditGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bEditGroup.Name = "bEditGroup";
            this.bEditGroup.Size = new System.Drawing.Size(47, 22);
            this.bEditGroup.Text = "Edit";
            this.bEditGroup.Click += new System.EventHandler(this.bEditGroup_Click);
            // 
            // bDeleteGroup
            // 
            this.bDeleteGroup.Image = global::cydavia.OpenPortal.Properties.Resources.delete;
            this.bDeleteGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDeleteGroup.Name = "bDeleteGroup";
            this.bDeleteGroup.Size = new System.Drawing.Size(60, 22);
            this.bDeleteGroup.Text = "Delete";
            this.bDeleteGroup.Click += new System.EventHandler(this.bDeleteGroup_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel2.Text = "Filter:";
            // 
            // iGroupFilter
            // 
            this.iGroupFilter.Name = "iGroupFilter";
            this.iGroupFilter.Size = new System.Drawing.Size(100, 25);
            this.iGroupFilter.TextChanged += new System.EventHandler(this.iGroupFilter_TextChanged);
            // 
            // FilterGroupsTimer
            // 
            this.FilterGroupsTimer.Interval = 300;
            this.FilterGroupsTimer.Tick += new System.EventHandler(this.FilterGroupsTimer_Tick);
            // 
            // Management_Groups_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupList);
            this.Controls.Add(this.GroupTools);
            this.Name = "Management_Groups_List";
            this.Size = new System.Drawing.Size(798, 494);
            this.GroupTools.ResumeLayout(false);
            this.GroupTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		private ListViewExt GroupList;
		private System.Windows.Forms.ColumnHeader cName;
		private System.Windows.Forms.ToolStrip GroupTools;
		private System.Windows.Forms.ToolStripButton bAddGroup;
		private System.Windows.Forms.ToolStripButton bEditGroup;
		private System.Windows.Forms.ToolStripButton bDeleteGroup;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripTextBox iGroupFilter;
		private System.Windows.Forms.Timer FilterGroupsTimer;
		private System.Windows.Forms.ImageList GroupImages;
		private System.Windows.Forms.ToolStripButton bRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	}
}
