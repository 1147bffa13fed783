namespace cydavia.OpenPortal
{
    partial class FormDesignDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.DesignerCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DesignerCM_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.DesignerCM_Select = new System.Windows.Forms.ToolStripMenuItem();
            this.DesignerCM_Create = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.DesignerCM_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.DesignerCM_AddAll = new System.Windows.Forms.ToolStripMenuItem();
            this.Buttons = new System.Windows.Forms.Panel();
            this.Elements = new System.Windows.Forms.Panel();
            this.DesignerCM.SuspendLayout();
            this.Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(216, 14);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 0;
            this.bSave.Text = "&Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(297, 14);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "&Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // DesignerCM
            // 
            this.DesignerCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DesignerCM_Add,
            this.DesignerCM_AddAll,
            this.toolStripMenuItem2,
            this.DesignerCM_Select,
            this.DesignerCM_Create,
            this.toolStripMenuItem1,
            this.DesignerCM_Delete});
            this.DesignerCM.Name = "DesignerCM";
            this.DesignerCM.Size = new System.Drawing.Size(112, 126);
            this.DesignerCM.Opening += new System.ComponentModel.CancelEventHandler(this.DesignerCM_Opening);
            // 
            // DesignerCM_Add
            // 
            this.DesignerCM_Add.Name = "DesignerCM_Add";
            this.DesignerCM_Add.Size = new System.Drawing.Size(111, 22);
            this.DesignerCM_Add.Text = "Add";
            this.DesignerCM_Add.Click += new System.EventHandler(this.DesignerCM_Add_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(108, 6);
            // 
            // DesignerCM_Select
            // 
            this.DesignerCM_Select.Name = "DesignerCM_Select";
            this.DesignerCM_Select.Size = new System.Drawing.Size(111, 22);
            this.DesignerCM_Select.Text = "Select";
            // 
            // DesignerCM_Create
            // 
            this.DesignerCM_Create.Name = "DesignerCM_Create";
            this.DesignerCM_Create.Size = new System.Drawing.Size(111, 22);
            this.DesignerCM_Create.Text = "Create";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(108, 6);
            // 
            // DesignerCM_Delete
            // 
            this.DesignerCM_Delete.Name = "DesignerCM_Delete";
            this.DesignerCM_Delete.Size = new System.Drawing.Size(111, 22);
            this.DesignerCM_Delete.Text = "Delete";
            this.DesignerCM_Delete.Click += new System.EventHandler(this.DesignerCM_Delete_Click);
            // 
            // DesignerCM_AddAll
            // 
            this.DesignerCM_AddAll.Name = "DesignerCM_AddAll";
            this.DesignerCM_AddAll.Size = new System.Drawing.Size(111, 22);
            this.DesignerCM_AddAll.Text = "Add all";
            this.DesignerCM_AddAll.Click += new System.EventHandler(this.DesignerCM_AddAll_Click);
            // 
            // Buttons
            // 
            this.Buttons.Controls.Add(this.bSave);
            this.Buttons.Controls.Add(this.bCancel);
            this.Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Buttons.Location = new System.Drawing.Point(0, -1);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new System.Drawing.Size(384, 49);
            this.Buttons.TabIndex = 2;
            // 
            // Elements
            // 
            this.Elements.AutoScroll = true;
            this.Elements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Elements.Location = new System.Drawing.Point(0, 0);
            this.Elements.Name = "Elements";
            this.Elements.Size = new System.Drawing.Size(384, 0);
            this.Elements.TabIndex = 3;
            // 
            // FormDesignDialog
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(384, 48);
            this.Controls.Add(this.Elements);
            this.Controls.Add(this.Buttons);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(600, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 87);
            this.Name = "FormDesignDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form design";
            this.DesignerCM.ResumeLayout(false);
            this.Buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.ContextMenuStrip DesignerCM;
        private System.Windows.Forms.ToolStripMenuItem DesignerCM_Select;
        private System.Windows.Forms.ToolStripMenuItem DesignerCM_Create;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem DesignerCM_Delete;
        private System.Windows.Forms.ToolStripMenuItem DesignerCM_Add;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem DesignerCM_AddAll;
        private System.Windows.Forms.Panel Buttons;
        internal System.Windows.Forms.Panel Elements;

    }
}
