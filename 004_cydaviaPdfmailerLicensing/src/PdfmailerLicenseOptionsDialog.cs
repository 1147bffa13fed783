/*
 * Shows license option text in a fixed-width, multiline box and can optionally let the user edit
 * and save it. The caller sets editability through the constructor, shows the form, and after it
 * closes reads Cancelled and LicenseOptions; only the save button clears Cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static cydavia.PdfmailerLicensing.Properties.Resources;

namespace cydavia.PdfmailerLicensing
{
    public class PdfmailerLicenseOptionsDialog : Form
    {
        private TextBox iOptions;
        private Panel pButtons;
        private Button bCancel;
        private Button bSave;
        private IContainer components = null;

        public bool Cancelled { get; set; }
        public string LicenseOptions { get { return iOptions.Text; } }

        public PdfmailerLicenseOptionsDialog(string options, bool canEdit = false)
        {
            // Starts true, so any close other than the save button (the cancel button, Escape
            // through CancelButton, or the window's close box) reports a cancel.
            Cancelled = true;
            InitializeComponent();
            iOptions.Text = options;
            iOptions.ReadOnly = !canEdit;
            // In read-only mode the whole button panel is hidden and save is disabled, so
            // Cancelled stays true.
            pButtons.Visible = bSave.Enabled = canEdit;
        }

        private void BSave_Click(object sender, EventArgs e)
        {
            // Cleared before Close so the caller sees the saved state once ShowDialog returns.
            Cancelled = false;
            this.Close();
        }

        private void BCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfmailerLicenseOptionsDialog));
            this.iOptions = new System.Windows.Forms.TextBox();
            this.pButtons = new System.Windows.Forms.Panel();
            this.bCancel = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.pButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // iOptions
            // 
            this.iOptions.AcceptsReturn = true;
            this.iOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iOptions.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iOptions.HideSelection = false;
            this.iOptions.Location = new System.Drawing.Point(0, 0);
            this.iOptions.Multiline = true;
            this.iOptions.Name = "iOptions";
            this.iOptions.ReadOnly = true;
            this.iOptions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.iOptions.Size = new System.Drawing.Size(800, 406);
            this.iOptions.TabIndex = 0;
            this.iOptions.WordWrap = false;
            // 
            // pButtons
            // 
            this.pButtons.Controls.Add(this.bCancel);
            this.pButtons.Controls.Add(this.bSave);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButtons.Location = new System.Drawing.Point(0, 406);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(800, 44);
            this.pButtons.TabIndex = 1;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(713, 3);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Abbr&echen";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.BCancel_Click);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(632, 3);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 0;
            this.bSave.Text = "&Speichern";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.BSave_Click);
            // 
            // PdfmailerLicenseOptionsDialog
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.iOptions);
            this.Controls.Add(this.pButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PdfmailerLicenseOptionsDialog";
            this.Text = "cydavia PDFMAILER Lizenz Optionen";
            this.pButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
