/*
 * Modal dialog that lets a customer-data deletion proceed only after the user types an exact
 * confirmation phrase. GetConfirmation shows it and returns true only when the delete button
 * closed it. Cancelled starts true and only the delete click clears it, so closing any other way
 * counts as cancel.
 */
using System;
using System.Windows.Forms;

namespace cydavia.Briefportal {
	/// <summary>
	/// Kundendaten löschen
	/// </summary>
	public class ConfirmDeleteCustomerData : Form {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox iConfirm;
		private System.Windows.Forms.Button bDelete;
		private System.Windows.Forms.Button bCancel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Kundendaten löschen
		/// </summary>
		public ConfirmDeleteCustomerData() {
			// Set before any event can fire, so Escape, the close box or the cancel button all
			// leave the answer at cancelled.
			Cancelled=true;
			InitializeComponent();
			// The box starts empty, so this disables the delete button until the phrase is typed.
			SetButtons();
		}
		
		/// <summary>
		/// Status: Benutzer hat abgebrochen
		/// </summary>
		public bool Cancelled{get;set;}
		
		/// <summary>
		/// Schlatflächen anpassen
		/// </summary>
		private void SetButtons(){
			// Exact, case-sensitive comparison with no trimming: a trailing space or lower-case
			// "kundendaten löschen" keeps the button disabled.
			bDelete.Enabled=iConfirm.Text=="Kundendaten löschen";
		}
		
		/// <summary>
		/// Eingabe geändert
		/// </summary>
		private void iConfirm_TextChanged(object sender, EventArgs e){
			SetButtons();
		}
		
		/// <summary>
		/// Schlatfläche gedrückt
		/// </summary>
		private void bDelete_Click(object sender, EventArgs e){
			Cancelled=false;
			Close();
		}
		
		/// <summary>
		/// Schlatfläche gedrückt
		/// </summary>
		private void bCancel_Click(object sender, EventArgs e){
			Close();
		}
		
		/// <summary>
		/// Benutzer um Bestätigung bitten
		/// </summary>
		public static bool GetConfirmation(){
			using(var f=new ConfirmDeleteCustomerData()){
				f.ShowDialog();
				return !f.Cancelled;
			}
		}
		
		protected override void Dispose(bool disposing){
			if(disposing && components!=null)components.Dispose();
			base.Dispose(disposing);
		}

		#region Vom Windows Form Designer generierter Code

		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmDeleteCustomerData));
			this.label1 = new System.Windows.Forms.Label();
			this.iConfirm = new System.Windows.Forms.TextBox();
			this.bDelete = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 103);
			this.label1.TabIndex = 0;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// iConfirm
			// 
			this.iConfirm.Location = new System.Drawing.Point(12, 115);
			this.iConfirm.Name = "iConfirm";
			this.iConfirm.Size = new System.Drawing.Size(360, 20);
			this.iConfirm.TabIndex = 1;
			this.iConfirm.TextChanged += new System.EventHandler(this.iConfirm_TextChanged);
			// 
			// bDelete
			// 
			this.bDelete.Location = new System.Drawing.Point(12, 141);
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(178, 23);
			this.bDelete.TabIndex = 3;
			this.bDelete.Text = "Kundendaten JETZT LÖSCHEN";
			this.bDelete.UseVisualStyleBackColor = true;
			this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(297, 141);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "Abbr&echen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// ConfirmDeleteCustomerData
			// 
			this.AcceptButton = this.bCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 179);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bDelete);
			this.Controls.Add(this.iConfirm);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirmDeleteCustomerData";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kundendaten löschen?";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
