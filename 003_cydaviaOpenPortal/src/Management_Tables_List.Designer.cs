using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cydavia.OpenPortal
{
	partial class Management_Tables_List
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Buttons = new System.Windows.Forms.ToolStrip();
			this.bRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bPortal = new System.Windows.Forms.ToolStripDropDownButton();
			this.bGlobal = new System.Windows.Forms.ToolStripMenuItem();
			this.bSetPortal = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.bDesign = new System.Windows.Forms.ToolStripButton();
			this.bSelections = new System.Windows.Forms.ToolStripButton();
			this.bForms = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.bACL = new System.Windows.Forms.ToolStripButton();
			this.TableList = new System.Windows.Forms.ListView();
			this.cName = new System.Windows.Forms.ColumnHeader();
			this.cACL = new System.Windows.Forms.ColumnHeader();
			this.cDesign = new System.Windows.Forms.ColumnHeader();
			this.Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// Buttons
			// 
			this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRefresh,
            this.toolStripSeparator1,
            this.bPortal,
            this.toolStripSeparator2,
            this.bDesign,
            this.bSelections,
            this.bForms,
            this.toolStripSeparator3,
            this.bACL});
			this.Buttons.Location = new Point(0, 0);
			this.Buttons.Name = "Buttons";
			this.Buttons.Size = new Size(712, 25);
			this.Buttons.TabIndex = 0;
			// 
			// bRefresh
			// 
			this.bRefresh.Image = Properties.Resources.refresh;
			this.bRefresh.ImageTransparentColor = Color.Magenta;
			this.bRefresh.Name = "bRefresh";
			this.bRefresh.Size = new Size(66, 22);
			this.bRefresh.Text = "Refresh";
			this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// bPortal
			// 
			this.bPortal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bGlobal,
            this.bSetPortal});
			this.bPortal.Image = Properties.Resources.home;
			this.bPortal.ImageTransparentColor = Color.Magenta;
			this.bPortal.Name = "bPortal";
			this.bPortal.Size = new Size(70, 22);
			this.bPortal.Text = "Global";
			// 
			// bGlobal
			// 
			this.bGlobal.Name = "bGlobal";
			this.bGlobal.Size = new Size(133, 22);
			this.bGlobal.Text = "Global";
			this.bGlobal.Click += new System.EventHandler(this.bGlobal_Click);
			// 
			// bSetPortal
			// 
			this.bSetPortal.Name = "bSetPortal";
			this.bSetPortal.Size = new Size(133, 22);
			this.bSetPortal.Text = "Set portal...";
			this.bSetPortal.Click += new System.EventHandler(this.bSetPortal_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			// 
			// bDesign
			// 
			this.bDesign.Image = Properties.Resources.presentation;
			this.bDesign.ImageTransparentColor = Color.Magenta;
			this.bDesign.Name = "bDesign";
			this.bDesign.Size = new Size(68, 22);
			this.bDesign.Text = "Designs";
			this.bDesign.Click += new System.EventHandler(this.bDesign_Click);
			// 
			// bSelections
			// 
			this.bSelections.Image = Properties.Resources.tables;
			this.bSelections.ImageTransparentColor = Color.Magenta;
			this.bSelections.Name = "bSelections";
			this.bSelections.Size = new Size(80, 22);
			this.bSelections.Text = "Selections";
			this.bSelections.Click += new System.EventHandler(this.bSelections_Click);
			// 
			// bForms
			// 
			this.bForms.Image = Properties.Resources.document;
			this.bForms.ImageTransparentColor = Color.Magenta;
			this.bForms.Name = "bForms";
			this.bForms.Size = new Size(60, 22);
			this.bForms.Text = "Forms";
			this.bForms.Click += new System.EventHandler(this.bForms_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 25);
			// 
			// bACL
			// 
			this.bACL.Image = Properties.Resources.check;
			this.bACL.ImageTransparentColor = Color.Magenta;
			this.bACL.Name = "bACL";
			this.bACL.Size = new Size(90, 22);
			this.bACL.Text = "Permissions";
			this.bACL.Click += new System.EventHandler(this.bACL_Click);
			// 
			// TableList
			// 
			this.TableList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cName,
            this.cACL,
            this.cDesign});
			this.TableList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableList.FullRowSelect = true;
			this.TableList.GridLines = true;
			this.TableList.HideSelection = false;
			this.TableList.Location = new Point(0, 25);
			this.TableList.MultiSelect = false;
			this.TableList.Name = "TableList";
			this.TableList.ShowItemToolTips = true;
			this.TableList.Size = new Size(712, 458);
			this.TableList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.TableList.TabIndex = 1;
			this.TableList.UseCompatibleStateImageBehavior = false;
			this.TableList.View = System.Windows.Forms.View.Details;
			this.TableList.SelectedIndexChanged += new System.EventHandler(this.TableList_SelectedIndexChanged);
			this.TableList.DoubleClick += new System.EventHandler(this.TableList_DoubleClick);
			// 
			// cName
			// 
			this.cName.Text = "Name";
			this.cName.Width = 240;
			// 
			// cACL
			// 
			this.cACL.Text = "ACL";
			this.cACL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.cACL.Width = 40;
			// 
			// cDesign
			// 
			this.cDesign.Text = "Has design";
			this.cDesign.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.cDesign.Width = 80;
			// 
			// Management_Tables_List
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TableList);
			this.Controls.Add(this.Buttons);
			this.Name = "Management_Tables_List";
			this.Size = new Size(712, 483);
			this.Buttons.ResumeLayout(false);
			this.Buttons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private ToolStrip Buttons;
		private ListView TableList;
		private ColumnHeader cName;
		private ColumnHeader cACL;
		private ToolStripButton bRefresh;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton bACL;
		private ToolStripDropDownButton bPortal;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem bGlobal;
		private ToolStripMenuItem bSetPortal;
		private ColumnHeader cDesign;
		private ToolStripButton bDesign;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton bSelections;
		private ToolStripButton bForms;
	}
}
