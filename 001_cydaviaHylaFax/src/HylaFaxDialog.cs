/*
 * Shows one fax job read-only in a modal dialog with three tabs: the job's config and meta
 * sections as key/value lists, and its log as text. The constructor splits the config and meta
 * entries into list rows and converts the log's line breaks. Both lists share one context menu,
 * which copies the raw text of the section whose tab is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace cydavia.HylaFax
{
    #region Dialog

    public class HylaFaxDialog : Form
    {

        #region WinForm

        private TabControl Tabs;
        private TabPage tConfig;
        private TabPage tMeta;
        private Button bClose;
        private ListView ConfigList;
        private System.Windows.Forms.ColumnHeader cKey;
        private System.Windows.Forms.ColumnHeader cValue;
        private ListView MetaList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private ContextMenuStrip CM;
        private ToolStripMenuItem CM_Copy;
        private TabPage tLog;
        private TextBox iLog;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tabs = new System.Windows.Forms.TabControl();
            this.tConfig = new System.Windows.Forms.TabPage();
            this.ConfigList = new System.Windows.Forms.ListView();
            this.cKey = new System.Windows.Forms.ColumnHeader();
            this.cValue = new System.Windows.Forms.ColumnHeader();
            this.CM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CM_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tMeta = new System.Windows.Forms.TabPage();
            this.MetaList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tLog = new System.Windows.Forms.TabPage();
            this.iLog = new System.Windows.Forms.TextBox();
            this.bClose = new System.Windows.Forms.Button();
            this.Tabs.SuspendLayout();
            this.tConfig.SuspendLayout();
            this.CM.SuspendLayout();
            this.tMeta.SuspendLayout();
            this.tLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tabs
            // 
            this.Tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tabs.Controls.Add(this.tConfig);
            this.Tabs.Controls.Add(this.tMeta);
            this.Tabs.Controls.Add(this.tLog);
            this.Tabs.Location = new System.Drawing.Point(12, 12);
            this.Tabs.Name = "Tabs";
            this.Tabs.SelectedIndex = 0;
            this.Tabs.Size = new System.Drawing.Size(360, 397);
            this.Tabs.TabIndex = 0;
            // 
            // tConfig
            // 
            this.tConfig.Controls.Add(this.ConfigList);
            this.tConfig.Location = new System.Drawing.Point(4, 22);
            this.tConfig.Name = "tConfig";
            this.tConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tConfig.Size = new System.Drawing.Size(352, 371);
            this.tConfig.TabIndex = 0;
            this.tConfig.Text = "Konfiguration";
            this.tConfig.UseVisualStyleBackColor = true;
            // 
            // ConfigList
            // 
            this.ConfigList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cKey,
            this.cValue});
            this.ConfigList.ContextMenuStrip = this.CM;
            this.ConfigList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigList.FullRowSelect = true;
            this.ConfigList.GridLines = true;
            this.ConfigList.HideSelection = false;
            this.ConfigList.Location = new System.Drawing.Point(3, 3);
            this.ConfigList.Name = "ConfigList";
            this.ConfigList.Size = new System.Drawing.Size(346, 365);
            this.ConfigList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ConfigList.TabIndex = 0;
            this.ConfigList.UseCompatibleStateImageBehavior = false;
            this.ConfigList.View = System.Windows.Forms.View.Details;
            // 
            // cKey
            // 
            this.cKey.Text = "Schlüssel";
            this.cKey.Width = 120;
            // 
            // cValue
            // 
            this.cValue.Text = "Wert";
            this.cValue.Width = 200;
            // 
            // CM
            // 
            this.CM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CM_Copy});
            this.CM.Name = "CM";
            this.CM.Size = new System.Drawing.Size(122, 26);
            // 
            // CM_Copy
            // 
            this.CM_Copy.Name = "CM_Copy";
            this.CM_Copy.Size = new System.Drawing.Size(121, 22);
            this.CM_Copy.Text = "Kopieren";
            this.CM_Copy.Click += new System.EventHandler(this.CM_Copy_Click);
            // 
            // tMeta
            // 
            this.tMeta.Controls.Add(this.MetaList);
            this.tMeta.Location = new System.Drawing.Point(4, 22);
            this.tMeta.Name = "tMeta";
            this.tMeta.Padding = new System.Windows.Forms.Padding(3);
            this.tMeta.Size = new System.Drawing.Size(352, 371);
            this.tMeta.TabIndex = 1;
            this.tMeta.Text = "Metadaten";
            this.tMeta.UseVisualStyleBackColor = true;
            // 
            // MetaList
            // 
            this.MetaList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.MetaList.ContextMenuStrip = this.CM;
            this.MetaList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MetaList.FullRowSelect = true;
            this.MetaList.GridLines = true;
            this.MetaList.HideSelection = false;
            this.MetaList.Location = new System.Drawing.Point(3, 3);
            this.MetaList.Name = "MetaList";
            this.MetaList.Size = new System.Drawing.Size(346, 365);
            this.MetaList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.MetaList.TabIndex = 1;
            this.MetaList.UseCompatibleStateImageBehavior = false;
            this.MetaList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Schlüssel";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Wert";
            this.columnHeader2.Width = 200;
            // 
            // tLog
            // 
            this.tLog.Controls.Add(this.iLog);
            this.tLog.Location = new System.Drawing.Point(4, 22);
            this.tLog.Name = "tLog";
            this.tLog.Size = new System.Drawing.Size(352, 371);
            this.tLog.TabIndex = 2;
            this.tLog.Text = "Protokoll";
            this.tLog.UseVisualStyleBackColor = true;
            // 
            // iLog
            // 
            this.iLog.AcceptsReturn = true;
            this.iLog.AcceptsTab = true;
            this.iLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iLog.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iLog.HideSelection = false;
            this.iLog.Location = new System.Drawing.Point(0, 0);
            this.iLog.MaxLength = 4194304;
            this.iLog.Multiline = true;
            this.iLog.Name = "iLog";
            this.iLog.ReadOnly = true;
            this.iLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.iLog.Size = new System.Drawing.Size(352, 371);
            this.iLog.TabIndex = 0;
            this.iLog.WordWrap = false;
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(297, 415);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 1;
            this.bClose.Text = "Schli&eßen";
            this.bClose.UseVisualStyleBackColor = true;
            // 
            // HylaFaxDialog
            // 
            this.AcceptButton = this.bClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(384, 450);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.Tabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HylaFaxDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Faxjob";
            this.Tabs.ResumeLayout(false);
            this.tConfig.ResumeLayout(false);
            this.CM.ResumeLayout(false);
            this.tMeta.ResumeLayout(false);
            this.tLog.ResumeLayout(false);
            this.tLog.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Kept for the copy menu, which reads the raw section strings from it rather than the list
        /// rows.
        /// </summary>
        public WebserviceCaller.Ini Job { get; private set; }
        public HylaFaxDialog(WebserviceCaller.Ini job)
        {
            Job = job;
            // Must run before the lists are filled, because the ListView and TextBox fields are
            // null until it creates them.
            InitializeComponent();

            WebserviceCaller.Ini gJobConfig = Job.AsIni("config");
            // One row per key, with the value as sub-item; both lists sort ascending by key text,
            // so the Ini's own order is not kept.
            foreach (string key in gJobConfig.Keys)
            {
                ListViewItem gItem = new ListViewItem() { Text = key };
                gItem.SubItems.Add(gJobConfig[key]);
                ConfigList.Items.Add(gItem);
            }

            WebserviceCaller.Ini gJobMeta = Job.AsIni("meta");
            foreach (string key in gJobMeta.Keys)
            {
                ListViewItem gItem = new ListViewItem() { Text = key };
                gItem.SubItems.Add(gJobMeta[key]);
                MetaList.Items.Add(gItem);
            }

            // A multiline TextBox breaks lines only at CRLF, so "a\nb" becomes "a\r\nb" and shows
            // as two lines.
            iLog.Text = Job["log"].Replace("\n", "\r\n");
        }

        private void CM_Copy_Click(object sender, EventArgs e)
        {
            // Index 0 is the config tab and 1 the meta tab; on the log tab, index 2, nothing is
            // copied.
            switch (Tabs.SelectedIndex)
            {
                case 0: Clipboard.SetText(Job["config"]); break;
                case 1: Clipboard.SetText(Job["meta"]); break;
            }
        }

    }

    #endregion

}
