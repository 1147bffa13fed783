namespace cydavia.PdfmailerLicensing
{
	partial class PortalDataDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.iUstId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.iCompany = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.iStr = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.iZip = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.iCity = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.iCountry = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.iSalutation = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.iTitle = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.iPreName = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.iName = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.iPhone = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.iUri = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.iType = new System.Windows.Forms.ComboBox();
			this.bOk = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.bImportFile = new System.Windows.Forms.LinkLabel();
			this.bImportClipboard = new System.Windows.Forms.LinkLabel();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Ust.-ID-Nr.:";
			// 
			// iUstId
			// 
			this.iUstId.Location = new System.Drawing.Point(120, 12);
			this.iUstId.Name = "iUstId";
			this.iUstId.Size = new System.Drawing.Size(100, 20);
			this.iUstId.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Firmenname:";
			// 
			// iCompany
			// 
			this.iCompany.Location = new System.Drawing.Point(120, 38);
			this.iCompany.Name = "iCompany";
			this.iCompany.Size = new System.Drawing.Size(252, 20);
			this.iCompany.TabIndex = 3;
			this.iCompany.TextChanged += new System.EventHandler(this.iCompany_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Straße && Hausnr.:";
			// 
			// iStr
			// 
			this.iStr.Location = new System.Drawing.Point(120, 64);
			this.iStr.Name = "iStr";
			this.iStr.Size = new System.Drawing.Size(252, 20);
			this.iStr.TabIndex = 5;
			this.iStr.TextChanged += new System.EventHandler(this.iStr_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Postleitzahl:";
			// 
			// iZip
			// 
			this.iZip.Location = new System.Drawing.Point(120, 90);
			this.iZip.Name = "iZip";
			this.iZip.Size = new System.Drawing.Size(100, 20);
			this.iZip.TabIndex = 7;
			this.iZip.TextChanged += new System.EventHandler(this.iZip_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 119);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Ort:";
			// 
			// iCity
			// 
			this.iCity.Location = new System.Drawing.Point(120, 116);
			this.iCity.Name = "iCity";
			this.iCity.Size = new System.Drawing.Size(252, 20);
			this.iCity.TabIndex = 9;
			this.iCity.TextChanged += new System.EventHandler(this.iCity_TextChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 145);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(34, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Land:";
			// 
			// iCountry
			// 
			this.iCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iCountry.FormattingEnabled = true;
			this.iCountry.Location = new System.Drawing.Point(120, 142);
			this.iCountry.Name = "iCountry";
			this.iCountry.Size = new System.Drawing.Size(252, 21);
			this.iCountry.TabIndex = 11;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 172);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(44, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Anrede:";
			// 
			// iSalutation
			// 
			this.iSalutation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iSalutation.FormattingEnabled = true;
			this.iSalutation.Location = new System.Drawing.Point(120, 169);
			this.iSalutation.Name = "iSalutation";
			this.iSalutation.Size = new System.Drawing.Size(100, 21);
			this.iSalutation.TabIndex = 13;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 199);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(30, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "Titel:";
			// 
			// iTitle
			// 
			this.iTitle.Location = new System.Drawing.Point(120, 196);
			this.iTitle.Name = "iTitle";
			this.iTitle.Size = new System.Drawing.Size(252, 20);
			this.iTitle.TabIndex = 15;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 225);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(52, 13);
			this.label9.TabIndex = 16;
			this.label9.Text = "Vorname:";
			// 
			// iPreName
			// 
			this.iPreName.Location = new System.Drawing.Point(120, 222);
			this.iPreName.Name = "iPreName";
			this.iPreName.Size = new System.Drawing.Size(252, 20);
			this.iPreName.TabIndex = 17;
			this.iPreName.TextChanged += new System.EventHandler(this.iPreName_TextChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 251);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(38, 13);
			this.label10.TabIndex = 18;
			this.label10.Text = "Name:";
			// 
			// iName
			// 
			this.iName.Location = new System.Drawing.Point(120, 248);
			this.iName.Name = "iName";
			this.iName.Size = new System.Drawing.Size(252, 20);
			this.iName.TabIndex = 19;
			this.iName.TextChanged += new System.EventHandler(this.iName_TextChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 277);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(83, 13);
			this.label11.TabIndex = 20;
			this.label11.Text = "Telefonnummer:";
			// 
			// iPhone
			// 
			this.iPhone.Location = new System.Drawing.Point(120, 274);
			this.iPhone.Name = "iPhone";
			this.iPhone.Size = new System.Drawing.Size(252, 20);
			this.iPhone.TabIndex = 21;
			this.iPhone.TextChanged += new System.EventHandler(this.iPhone_TextChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 303);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(84, 13);
			this.label12.TabIndex = 22;
			this.label12.Text = "Homepage URI:";
			// 
			// iUri
			// 
			this.iUri.Location = new System.Drawing.Point(120, 300);
			this.iUri.Name = "iUri";
			this.iUri.Size = new System.Drawing.Size(252, 20);
			this.iUri.TabIndex = 23;
			this.iUri.TextChanged += new System.EventHandler(this.iUri_TextChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(12, 329);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(74, 13);
			this.label13.TabIndex = 24;
			this.label13.Text = "Unternehmen:";
			// 
			// iType
			// 
			this.iType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iType.FormattingEnabled = true;
			this.iType.Location = new System.Drawing.Point(120, 326);
			this.iType.Name = "iType";
			this.iType.Size = new System.Drawing.Size(252, 21);
			this.iType.TabIndex = 25;
			this.iType.SelectedIndexChanged += new System.EventHandler(this.iBranch_SelectedIndexChanged);
			// 
			// bOk
			// 
			this.bOk.Location = new System.Drawing.Point(216, 353);
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(75, 23);
			this.bOk.TabIndex = 26;
			this.bOk.Text = "&Ok";
			this.bOk.UseVisualStyleBackColor = true;
			this.bOk.Click += new System.EventHandler(this.bOk_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(297, 353);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 27;
			this.bCancel.Text = "Abbr&echen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.BCancel_Click);
			// 
			// bImportFile
			// 
			this.bImportFile.AutoSize = true;
			this.bImportFile.Location = new System.Drawing.Point(12, 358);
			this.bImportFile.Name = "bImportFile";
			this.bImportFile.Size = new System.Drawing.Size(53, 13);
			this.bImportFile.TabIndex = 28;
			this.bImportFile.TabStop = true;
			this.bImportFile.Text = "Aus Datei";
			this.bImportFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BImportFile_LinkClicked);
			// 
			// bImportClipboard
			// 
			this.bImportClipboard.AutoSize = true;
			this.bImportClipboard.Location = new System.Drawing.Point(71, 358);
			this.bImportClipboard.Name = "bImportClipboard";
			this.bImportClipboard.Size = new System.Drawing.Size(107, 13);
			this.bImportClipboard.TabIndex = 29;
			this.bImportClipboard.TabStop = true;
			this.bImportClipboard.Text = "Von Zwischenablage";
			this.bImportClipboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BImportClipboard_LinkClicked);
			// 
			// ofd
			// 
			this.ofd.DefaultExt = "ini";
			this.ofd.Filter = "INI Dateien (*.ini)|*.ini";
			this.ofd.RestoreDirectory = true;
			// 
			// PortalDataDialog
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 386);
			this.Controls.Add(this.bImportClipboard);
			this.Controls.Add(this.bImportFile);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOk);
			this.Controls.Add(this.iType);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.iUri);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.iPhone);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.iName);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.iPreName);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.iTitle);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.iSalutation);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.iCountry);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.iCity);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.iZip);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.iStr);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.iCompany);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.iUstId);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PortalDataDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Briefportal Anwenderdaten";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox iUstId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox iCompany;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox iStr;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox iZip;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox iCity;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox iCountry;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox iSalutation;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox iTitle;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox iPreName;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox iName;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox iPhone;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox iUri;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox iType;
		private System.Windows.Forms.Button bOk;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.LinkLabel bImportFile;
		private System.Windows.Forms.LinkLabel bImportClipboard;
		private System.Windows.Forms.OpenFileDialog ofd;
	}
}
