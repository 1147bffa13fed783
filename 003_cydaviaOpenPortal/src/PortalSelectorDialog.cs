/*
 * A small form that edits a selector's path and domain pattern for PortalDialog. Save copies both
 * text fields into the Ini it was given and clears Cancelled. Cancel closes without touching that
 * Ini.
 */
using System;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
	/// <summary>
	/// Edit/create portal selector dialog.
	/// </summary>
	public class PortalSelectorDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox iPath;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox iDomain;
		private System.Windows.Forms.Button bSave;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.LinkLabel bACL;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sel">The edited selector. If null or empty, a new selector is created.</param>
		public PortalSelectorDialog(Ini sel = null) {
			if (sel == null) sel = new Ini();
			Cancelled = true;
			Selector = sel;
			InitializeComponent();
			// An empty path marks a new selector, which starts with path "/" and domain ".*".
			if (sel["path"] == "") {
				iPath.Text = "/";
				iDomain.Text = ".*";
			} else {
				iPath.Text = sel["path"];
				iDomain.Text = sel["domain"];
			}
			// Without an id there is no permission entry to edit.
			if (sel["id"] == "") bACL.Visible = false;
			SetButtons();
		}
		
		/// <summary>
		/// True if the dialog was cancelled.
		/// </summary>
		public bool Cancelled {
			get;
			set;
		}
		
		/// <summary>
		/// The portal selector in result.
		/// </summary>
		public Ini Selector {
			get;
			private set;
		}
		
		/// <summary>
		/// Deterine button enabled state.
		/// </summary>
		private void SetButtons() {
			// Only the path is required, so an empty domain still allows saving.
			bSave.Enabled = iPath.Text != "";
		}
		
		/// <summary>
		/// Handle changed 'iPath' text field.
		/// </summary>
		private void iPath_TextChanged(object sender, System.EventArgs e) {
			SetButtons();
		}
		
		/// <summary>
		/// Handle changed 'iDomain' text field.
		/// </summary>
		private void iDomain_TextChanged(object sender, System.EventArgs e) {
			// Domain changes refresh the buttons too, though only the path affects them.
			SetButtons();
		}

		private void bSave_Click(object sender, System.EventArgs e) {
			// The fields are written into the same Ini the caller passed in, so PortalDialog sees
			// the edit through its own reference.
			Selector["path"] = iPath.Text;
			Selector["domain"] = iDomain.Text;
			Cancelled = false;
			Close();
		}

		private void bCancel_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void bACL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// Permissions are opened using the selector's "_aclid" value and a fixed type name.
			using (PermissionDialog dlg = new PermissionDialog(int.Parse(Selector["_aclid"]), "cydavia\\PortalSelector")) {
				dlg.ShowDialog();
			}
		}
		
		/// <summary>
		/// Cleanup designer resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer function to set up all components.
		/// </summary>
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.iPath = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.iDomain = new System.Windows.Forms.TextBox();
			this.bSave = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.bACL = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Abs. path:";
			// 
			// iPath
			// 
			this.iPath.Location = new System.Drawing.Point(120, 12);
			this.iPath.Name = "iPath";
			this.iPath.Size = new System.Drawing.Size(252, 20);
			this.iPath.TabIndex = 1;
			this.iPath.TextChanged += new System.EventHandler(this.iPath_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Domain RegExp.:";
			// 
			// iDomain
			// 
			this.iDomain.Location = new System.Drawing.Point(120, 38);
			this.iDomain.Name = "iDomain";
			this.iDomain.Size = new System.Drawing.Size(252, 20);
			this.iDomain.TabIndex = 3;
			this.iDomain.TextChanged += new System.EventHandler(this.iDomain_TextChanged);
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(216, 64);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(75, 23);
			this.bSave.TabIndex = 4;
			this.bSave.Text = "&Save";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(297, 64);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 5;
			this.bCancel.Text = "&Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bACL
			// 
			this.bACL.AutoSize = true;
			this.bACL.Location = new System.Drawing.Point(12, 69);
			this.bACL.Name = "bACL";
			this.bACL.Size = new System.Drawing.Size(82, 13);
			this.bACL.TabIndex = 6;
			this.bACL.TabStop = true;
			this.bACL.Text = "Edit permissions";
			this.bACL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bACL_LinkClicked);
			// 
			// PortalSelectorDialog
			// 
			this.AcceptButton = this.bSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 103);
			this.Controls.Add(this.bACL);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.iDomain);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.iPath);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PortalSelectorDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Portal selector";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
