namespace cydavia.OpenPortal
{
    partial class FormFieldDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.iField = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.iLabel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.iType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.iRegex = new System.Windows.Forms.TextBox();
            this.iRequired = new System.Windows.Forms.CheckBox();
            this.iReadOnly = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.iLen = new System.Windows.Forms.NumericUpDown();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.pRegex = new System.Windows.Forms.PictureBox();
            this.bAuto = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.iLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRegex)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Field:";
            // 
            // iField
            // 
            this.iField.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.iField.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.iField.FormattingEnabled = true;
            this.iField.Location = new System.Drawing.Point(127, 12);
            this.iField.Name = "iField";
            this.iField.Size = new System.Drawing.Size(245, 21);
            this.iField.Sorted = true;
            this.iField.TabIndex = 1;
            this.iField.TextChanged += new System.EventHandler(this.iField_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Label:";
            // 
            // iLabel
            // 
            this.iLabel.Location = new System.Drawing.Point(127, 39);
            this.iLabel.Name = "iLabel";
            this.iLabel.Size = new System.Drawing.Size(245, 20);
            this.iLabel.TabIndex = 3;
            this.iLabel.TextChanged += new System.EventHandler(this.iLabel_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Input:";
            // 
            // iType
            // 
            this.iType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iType.FormattingEnabled = true;
            this.iType.Items.AddRange(new object[] {
            "Boolean",
            "String",
            "LongText",
            "Select",
            "Navigation",
            "Caption",
            "Notice",
            "Link",
            "Password",
            "Label"});
            this.iType.Location = new System.Drawing.Point(127, 65);
            this.iType.Name = "iType";
            this.iType.Size = new System.Drawing.Size(121, 21);
            this.iType.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Regular expression:";
            // 
            // iRegex
            // 
            this.iRegex.Location = new System.Drawing.Point(127, 92);
            this.iRegex.Name = "iRegex";
            this.iRegex.Size = new System.Drawing.Size(223, 20);
            this.iRegex.TabIndex = 7;
            this.iRegex.TextChanged += new System.EventHandler(this.iRegex_TextChanged);
            // 
            // iRequired
            // 
            this.iRequired.AutoSize = true;
            this.iRequired.Location = new System.Drawing.Point(127, 118);
            this.iRequired.Name = "iRequired";
            this.iRequired.Size = new System.Drawing.Size(69, 17);
            this.iRequired.TabIndex = 8;
            this.iRequired.Text = "Required";
            this.iRequired.UseVisualStyleBackColor = true;
            // 
            // iReadOnly
            // 
            this.iReadOnly.AutoSize = true;
            this.iReadOnly.Location = new System.Drawing.Point(127, 141);
            this.iReadOnly.Name = "iReadOnly";
            this.iReadOnly.Size = new System.Drawing.Size(71, 17);
            this.iReadOnly.TabIndex = 9;
            this.iReadOnly.Text = "Readonly";
            this.iReadOnly.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Length:";
            // 
            // iLen
            // 
            this.iLen.Location = new System.Drawing.Point(127, 164);
            this.iLen.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.iLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.iLen.Name = "iLen";
            this.iLen.Size = new System.Drawing.Size(120, 20);
            this.iLen.TabIndex = 11;
            this.iLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(216, 190);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 12;
            this.bSave.Text = "&Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(297, 190);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 13;
            this.bCancel.Text = "&Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // pRegex
            // 
            this.pRegex.Location = new System.Drawing.Point(356, 95);
            this.pRegex.Name = "pRegex";
            this.pRegex.Size = new System.Drawing.Size(16, 16);
            this.pRegex.TabIndex = 14;
            this.pRegex.TabStop = false;
            // 
            // bAuto
            // 
            this.bAuto.AutoSize = true;
            this.bAuto.Location = new System.Drawing.Point(12, 195);
            this.bAuto.Name = "bAuto";
            this.bAuto.Size = new System.Drawing.Size(77, 13);
            this.bAuto.TabIndex = 15;
            this.bAuto.TabStop = true;
            this.bAuto.Text = "Fill auto-values";
            this.bAuto.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bAuto_LinkClicked);
            // 
            // FormFieldDialog
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(384, 230);
            this.Controls.Add(this.bAuto);
            this.Controls.Add(this.pRegex);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.iLen);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.iReadOnly);
            this.Controls.Add(this.iRequired);
            this.Controls.Add(this.iRegex);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.iType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.iLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.iField);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFieldDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form field";
            ((System.ComponentModel.ISupportInitialize)(this.iLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRegex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox iField;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox iLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox iType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox iRegex;
        private System.Windows.Forms.CheckBox iRequired;
        private System.Windows.Forms.CheckBox iReadOnly;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown iLen;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.PictureBox pRegex;
        private System.Windows.Forms.LinkLabel bAuto;
    }
}
