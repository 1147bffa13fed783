using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// Exceptions should not be ignored
#pragma warning disable RCS1075

namespace cydavia.RestApi
{
   partial class UploadDebugDialog
   {
      private IContainer components=null;
      private TabControl Tabs;
      private TabPage tXrechnung;
      private TabPage tZugferd;
      private TabPage tXml;
      private TabPage tJson;
      private TabPage tPdf;
      private TabPage tHtml;
      private TabControl XrechnungTabs;
      private TabPage tXrechnungXml;
      private ToolStrip XrechnungButtons;
      private ToolStripButton bSaveXrechnung;
      private WebBrowser XrechnungBrowser;
      private TabPage tXrechnungError;
      private WebBrowser XrechnungErrorBrowser;
      private ToolStrip XrechnungErrorButtons;
      private ToolStripButton bSaveXrechnungError;
      private TabControl ZugferdTabs;
      private TabPage tZugferdXml;
      private WebBrowser ZugferdBrowser;
      private ToolStrip ZugferdButtons;
      private ToolStripButton bSaveZugferd;
      private TabPage tZugferdError;
      private WebBrowser ZugferdErrorBrowser;
      private ToolStrip ZugferdErrorButtons;
      private ToolStripButton bSaveZugferdError;
      private TabControl XmlTabs;
      private TabPage tXmlXml;
      private TabPage tXmlError;
      private WebBrowser XmlBrowser;
      private ToolStrip XmlButtons;
      private ToolStripButton bSaveXml;
      private Label lXmlError;
      private TabControl JsonTabs;
      private TabPage tJsonJson;
      private ToolStrip JsonButtons;
      private ToolStripButton bSaveJson;
      private TabPage tJsonError;
      private System.Windows.Forms.Integration.ElementHost JsonHost;
      private Label lJsonError;
      private TabControl PdfTabs;
      private TabPage tPdfPdf;
      private WebBrowser PdfBrowser;
      private ToolStrip PdfButtons;
      private ToolStripButton bSavePdf;
      private TabPage tPdfError;
      private Label lPdfError;
      private WebBrowser HtmlBrowser;
      private ToolStrip HtmlButtons;
      private ToolStripButton bSaveHtml;
      private SaveFileDialog XmlSfd;
      private SaveFileDialog JsonSfd;
      private SaveFileDialog PdfSfd;
      private SaveFileDialog HtmlSfd;
      private FolderBrowserDialog fbd;
      private ToolStrip Buttons;
      private ToolStripButton bSaveAll;
      private TabPage tRequest;
      private System.Windows.Forms.Integration.ElementHost OriginalRequestHost;
      private ToolStrip OriginalRequestButtons;
      private ToolStripButton bSaveOriginalRequest;
      private TabPage tJsonProcessed;
      private System.Windows.Forms.Integration.ElementHost JsonProcessedHost;
      private ToolStrip ProcessedJsonButtons;
      private ToolStripButton tSaveJsonProcessed;
      private TabControl RequestTabs;
      private TabPage tOriginalRequest;
      private TabPage tProcessedRequest;
      private System.Windows.Forms.Integration.ElementHost ProcessedRequestHost;
      private ToolStrip ProcessedRequestButtons;
      private ToolStripButton bSaveProcessedRequest;
      private TabPage tRequestError;
      private Label lRequestError;
      private TabPage tErrors;
      private ListView ErrorList;
      private ColumnHeader tErrorProcessor;
      private ColumnHeader tErrorMessage;
      private TabPage tXrechnungOriginal;
      private System.Windows.Forms.Integration.ElementHost XrechnungHost;
      private TabPage tZugferdOriginal;
      private System.Windows.Forms.Integration.ElementHost ZugferdHost;
      private TabPage tXmlOriginal;
      private System.Windows.Forms.Integration.ElementHost XmlHost;
      private TabPage tPdfmailer;
      private TextBox iPdfmailer;
      private ToolStrip PdfmailerButtons;
      private ToolStripButton bSavePdfmailer;
      private SaveFileDialog CfgSfd;
      private TabPage tStack;
      private TextBox iStack;
      private TabPage tXsl;
      private System.Windows.Forms.Integration.ElementHost XslHost;
      private ToolStrip toolStrip1;
      private ToolStripButton bSaveXsl;
      private SaveFileDialog XslSfd;
      private TabPage tDebug;
      private TextBox iDebug;
      private ToolStrip toolStrip2;
      private ToolStripButton bSaveDebug;
      private SaveFileDialog TxtSfd;

      protected override void Dispose(bool disposing)
      {
         if(disposing && (components!=null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.Tabs = new TabControl();
         this.tErrors = new TabPage();
         this.ErrorList = new ListView();
         this.tErrorProcessor = new ColumnHeader();
         this.tErrorMessage = new ColumnHeader();
         this.tXrechnung = new TabPage();
         this.XrechnungTabs = new TabControl();
         this.tXrechnungXml = new TabPage();
         this.XrechnungBrowser = new WebBrowser();
         this.XrechnungButtons = new ToolStrip();
         this.bSaveXrechnung = new ToolStripButton();
         this.tXrechnungError = new TabPage();
         this.XrechnungErrorBrowser = new WebBrowser();
         this.XrechnungErrorButtons = new ToolStrip();
         this.bSaveXrechnungError = new ToolStripButton();
         this.tXrechnungOriginal = new TabPage();
         this.XrechnungHost = new System.Windows.Forms.Integration.ElementHost();
         this.tZugferd = new TabPage();
         this.ZugferdTabs = new TabControl();
         this.tZugferdXml = new TabPage();
         this.ZugferdBrowser = new WebBrowser();
         this.ZugferdButtons = new ToolStrip();
         this.bSaveZugferd = new ToolStripButton();
         this.tZugferdError = new TabPage();
         this.ZugferdErrorBrowser = new WebBrowser();
         this.ZugferdErrorButtons = new ToolStrip();
         this.bSaveZugferdError = new ToolStripButton();
         this.tZugferdOriginal = new TabPage();
         this.ZugferdHost = new System.Windows.Forms.Integration.ElementHost();
         this.tXml = new TabPage();
         this.XmlTabs = new TabControl();
         this.tXmlXml = new TabPage();
         this.XmlBrowser = new WebBrowser();
         this.XmlButtons = new ToolStrip();
         this.bSaveXml = new ToolStripButton();
         this.tXmlError = new TabPage();
         this.lXmlError = new Label();
         this.tXmlOriginal = new TabPage();
         this.XmlHost = new System.Windows.Forms.Integration.ElementHost();
         this.tJson = new TabPage();
         this.JsonTabs = new TabControl();
         this.tJsonJson = new TabPage();
         this.JsonHost = new System.Windows.Forms.Integration.ElementHost();
         this.JsonButtons = new ToolStrip();
         this.bSaveJson = new ToolStripButton();
         this.tJsonProcessed = new TabPage();
         this.JsonProcessedHost = new System.Windows.Forms.Integration.ElementHost();
         this.ProcessedJsonButtons = new ToolStrip();
         this.tSaveJsonProcessed = new ToolStripButton();
         this.tJsonError = new TabPage();
         this.lJsonError = new Label();
         this.tPdf = new TabPage();
         this.PdfTabs = new TabControl();
         this.tPdfPdf = new TabPage();
         this.PdfBrowser = new WebBrowser();
         this.PdfButtons = new ToolStrip();
         this.bSavePdf = new ToolStripButton();
         this.tPdfError = new TabPage();
         this.lPdfError = new Label();
         this.tHtml = new TabPage();
         this.HtmlBrowser = new WebBrowser();
         this.HtmlButtons = new ToolStrip();
         this.bSaveHtml = new ToolStripButton();
         this.tXsl = new TabPage();
         this.XslHost = new System.Windows.Forms.Integration.ElementHost();
         this.toolStrip1 = new ToolStrip();
         this.bSaveXsl = new ToolStripButton();
         this.tPdfmailer = new TabPage();
         this.iPdfmailer = new TextBox();
         this.PdfmailerButtons = new ToolStrip();
         this.bSavePdfmailer = new ToolStripButton();
         this.tRequest = new TabPage();
         this.RequestTabs = new TabControl();
         this.tOriginalRequest = new TabPage();
         this.OriginalRequestHost = new System.Windows.Forms.Integration.ElementHost();
         this.OriginalRequestButtons = new ToolStrip();
         this.bSaveOriginalRequest = new ToolStripButton();
         this.tProcessedRequest = new TabPage();
         this.ProcessedRequestHost = new System.Windows.Forms.Integration.ElementHost();
         this.ProcessedRequestButtons = new ToolStrip();
         this.bSaveProcessedRequest = new ToolStripButton();
         this.tRequestError = new TabPage();
         this.lRequestError = new Label();
         this.tStack = new TabPage();
         this.iStack = new TextBox();
         this.XmlSfd = new SaveFileDialog();
         this.JsonSfd = new SaveFileDialog();
         this.PdfSfd = new SaveFileDialog();
         this.HtmlSfd = new SaveFileDialog();
         this.fbd = new FolderBrowserDialog();
         this.Buttons = new ToolStrip();
         this.bSaveAll = new ToolStripButton();
         this.CfgSfd = new SaveFileDialog();
         this.XslSfd = new SaveFileDialog();
         this.tDebug = new TabPage();
         this.iDebug = new TextBox();
         this.toolStrip2 = new ToolStrip();
         this.bSaveDebug = new ToolStripButton();
         this.TxtSfd = new SaveFileDialog();
         this.Tabs.SuspendLayout();
         this.tErrors.SuspendLayout();
         this.tXrechnung.SuspendLayout();
         this.XrechnungTabs.SuspendLayout();
         this.tXrechnungXml.SuspendLayout();
         this.XrechnungButtons.SuspendLayout();
         this.tXrechnungError.SuspendLayout();
         this.XrechnungErrorButtons.SuspendLayout();
         this.tXrechnungOriginal.SuspendLayout();
         this.tZugferd.SuspendLayout();
         this.ZugferdTabs.SuspendLayout();
         this.tZugferdXml.SuspendLayout();
         this.ZugferdButtons.SuspendLayout();
         this.tZugferdError.SuspendLayout();
         this.ZugferdErrorButtons.SuspendLayout();
         this.tZugferdOriginal.SuspendLayout();
         this.tXml.SuspendLayout();
         this.XmlTabs.SuspendLayout();
         this.tXmlXml.SuspendLayout();
         this.XmlButtons.SuspendLayout();
         this.tXmlError.SuspendLayout();
         this.tXmlOriginal.SuspendLayout();
         this.tJson.SuspendLayout();
         this.JsonTabs.SuspendLayout();
         this.tJsonJson.SuspendLayout();
         this.JsonButtons.SuspendLayout();
         this.tJsonProcessed.SuspendLayout();
         this.ProcessedJsonButtons.SuspendLayout();
         this.tJsonError.SuspendLayout();
         this.tPdf.SuspendLayout();
         this.PdfTabs.SuspendLayout();
         this.tPdfPdf.SuspendLayout();
         this.PdfButtons.SuspendLayout();
         this.tPdfError.SuspendLayout();
         this.tHtml.SuspendLayout();
         this.HtmlButtons.SuspendLayout();
         this.tXsl.SuspendLayout();
         this.toolStrip1.SuspendLayout();
         this.tPdfmailer.SuspendLayout();
         this.PdfmailerButtons.SuspendLayout();
         this.tRequest.SuspendLayout();
         this.RequestTabs.SuspendLayout();
         this.tOriginalRequest.SuspendLayout();
         this.OriginalRequestButtons.SuspendLayout();
         this.tProcessedRequest.SuspendLayout();
         this.ProcessedRequestButtons.SuspendLayout();
         this.tRequestError.SuspendLayout();
         this.tStack.SuspendLayout();
         this.Buttons.SuspendLayout();
         this.tDebug.SuspendLayout();
         this.toolStrip2.SuspendLayout();
         this.SuspendLayout();
         // 
         // Tabs
         // 
         this.Tabs.Controls.Add(this.tErrors);
         this.Tabs.Controls.Add(this.tXrechnung);
         this.Tabs.Controls.Add(this.tZugferd);
         this.Tabs.Controls.Add(this.tXml);
         this.Tabs.Controls.Add(this.tJson);
         this.Tabs.Controls.Add(this.tPdf);
         this.Tabs.Controls.Add(this.tHtml);
         this.Tabs.Controls.Add(this.tXsl);
         this.Tabs.Controls.Add(this.tPdfmailer);
         this.Tabs.Controls.Add(this.tRequest);
         this.Tabs.Controls.Add(this.tStack);
         this.Tabs.Controls.Add(this.tDebug);
         this.Tabs.Dock = DockStyle.Fill;
         this.Tabs.Location = new Point(0, 25);
         this.Tabs.Margin = new Padding(0);
         this.Tabs.Name = "Tabs";
         this.Tabs.SelectedIndex = 0;
         this.Tabs.Size = new Size(800, 425);
         this.Tabs.TabIndex = 0;
         // 
         // tErrors
         // 
         this.tErrors.Controls.Add(this.ErrorList);
         this.tErrors.Location = new Point(4, 22);
         this.tErrors.Margin = new Padding(0);
         this.tErrors.Name = "tErrors";
         this.tErrors.Size = new Size(792, 399);
         this.tErrors.TabIndex = 7;
         this.tErrors.Text = "Alle Fehler";
         this.tErrors.UseVisualStyleBackColor = true;
         // 
         // ErrorList
         // 
         this.ErrorList.Columns.AddRange(new ColumnHeader[] {
            this.tErrorProcessor,
            this.tErrorMessage});
         this.ErrorList.Dock = DockStyle.Fill;
         this.ErrorList.FullRowSelect = true;
         this.ErrorList.GridLines = true;
         this.ErrorList.HideSelection = false;
         this.ErrorList.Location = new Point(0, 0);
         this.ErrorList.MultiSelect = false;
         this.ErrorList.Name = "ErrorList";
         this.ErrorList.Size = new Size(792, 399);
         this.ErrorList.TabIndex = 0;
         this.ErrorList.UseCompatibleStateImageBehavior = false;
         this.ErrorList.View = View.Details;
         // 
         // tErrorProcessor
         // 
         this.tErrorProcessor.Text = "Prozessor";
         this.tErrorProcessor.Width = 200;
         // 
         // tErrorMessage
         // 
         this.tErrorMessage.Text = "Fehlermeldung";
         this.tErrorMessage.Width = 500;
         // 
         // tXrechnung
         // 
         this.tXrechnung.Controls.Add(this.XrechnungTabs);
         this.tXrechnung.Location = new Point(4, 22);
         this.tXrechnung.Margin = new Padding(0);
         this.tXrechnung.Name = "tXrechnung";
         this.tXrechnung.Size = new Size(792, 399);
         this.tXrechnung.TabIndex = 0;
         this.tXrechnung.Text = "XRechnung";
         this.tXrechnung.UseVisualStyleBackColor = true;
         // 
         // XrechnungTabs
         // 
         this.XrechnungTabs.Appearance = TabAppearance.Buttons;
         this.XrechnungTabs.Controls.Add(this.tXrechnungXml);
         this.XrechnungTabs.Controls.Add(this.tXrechnungError);
         this.XrechnungTabs.Controls.Add(this.tXrechnungOriginal);
         this.XrechnungTabs.Dock = DockStyle.Fill;
         this.XrechnungTabs.Location = new Point(0, 0);
         this.XrechnungTabs.Name = "XrechnungTabs";
         this.XrechnungTabs.SelectedIndex = 0;
         this.XrechnungTabs.Size = new Size(792, 399);
         this.XrechnungTabs.TabIndex = 0;
         // 
         // tXrechnungXml
         // 
         this.tXrechnungXml.Controls.Add(this.XrechnungBrowser);
         this.tXrechnungXml.Controls.Add(this.XrechnungButtons);
         this.tXrechnungXml.Location = new Point(4, 25);
         this.tXrechnungXml.Margin = new Padding(0);
         this.tXrechnungXml.Name = "tXrechnungXml";
         this.tXrechnungXml.Size = new Size(784, 370);
         this.tXrechnungXml.TabIndex = 0;
         this.tXrechnungXml.Text = "XML";
         this.tXrechnungXml.UseVisualStyleBackColor = true;
         // 
         // XrechnungBrowser
         // 
         this.XrechnungBrowser.Dock = DockStyle.Fill;
         this.XrechnungBrowser.Location = new Point(0, 25);
         this.XrechnungBrowser.MinimumSize = new Size(20, 20);
         this.XrechnungBrowser.Name = "XrechnungBrowser";
         this.XrechnungBrowser.Size = new Size(784, 345);
         this.XrechnungBrowser.TabIndex = 0;
         // 
         // XrechnungButtons
         // 
         this.XrechnungButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveXrechnung});
         this.XrechnungButtons.Location = new Point(0, 0);
         this.XrechnungButtons.Name = "XrechnungButtons";
         this.XrechnungButtons.Size = new Size(784, 25);
         this.XrechnungButtons.TabIndex = 1;
         this.XrechnungButtons.Text = "toolStrip1";
         // 
         // bSaveXrechnung
         // 
         this.bSaveXrechnung.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveXrechnung.ImageTransparentColor = Color.Magenta;
         this.bSaveXrechnung.Name = "bSaveXrechnung";
         this.bSaveXrechnung.Size = new Size(79, 22);
         this.bSaveXrechnung.Text = "Speichern";
         this.bSaveXrechnung.Click += new EventHandler(this.bSaveXrechnung_Click);
         // 
         // tXrechnungError
         // 
         this.tXrechnungError.Controls.Add(this.XrechnungErrorBrowser);
         this.tXrechnungError.Controls.Add(this.XrechnungErrorButtons);
         this.tXrechnungError.Location = new Point(4, 25);
         this.tXrechnungError.Margin = new Padding(0);
         this.tXrechnungError.Name = "tXrechnungError";
         this.tXrechnungError.Size = new Size(784, 370);
         this.tXrechnungError.TabIndex = 1;
         this.tXrechnungError.Text = "Fehler";
         this.tXrechnungError.UseVisualStyleBackColor = true;
         // 
         // XrechnungErrorBrowser
         // 
         this.XrechnungErrorBrowser.Dock = DockStyle.Fill;
         this.XrechnungErrorBrowser.Location = new Point(0, 25);
         this.XrechnungErrorBrowser.MinimumSize = new Size(20, 20);
         this.XrechnungErrorBrowser.Name = "XrechnungErrorBrowser";
         this.XrechnungErrorBrowser.Size = new Size(784, 345);
         this.XrechnungErrorBrowser.TabIndex = 1;
         // 
         // XrechnungErrorButtons
         // 
         this.XrechnungErrorButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveXrechnungError});
         this.XrechnungErrorButtons.Location = new Point(0, 0);
         this.XrechnungErrorButtons.Name = "XrechnungErrorButtons";
         this.XrechnungErrorButtons.Size = new Size(784, 25);
         this.XrechnungErrorButtons.TabIndex = 0;
         this.XrechnungErrorButtons.Text = "toolStrip2";
         // 
         // bSaveXrechnungError
         // 
         this.bSaveXrechnungError.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveXrechnungError.ImageTransparentColor = Color.Magenta;
         this.bSaveXrechnungError.Name = "bSaveXrechnungError";
         this.bSaveXrechnungError.Size = new Size(79, 22);
         this.bSaveXrechnungError.Text = "Speichern";
         this.bSaveXrechnungError.Click += new EventHandler(this.bSaveXrechnungError_Click);
         // 
         // tXrechnungOriginal
         // 
         this.tXrechnungOriginal.Controls.Add(this.XrechnungHost);
         this.tXrechnungOriginal.Location = new Point(4, 25);
         this.tXrechnungOriginal.Margin = new Padding(0);
         this.tXrechnungOriginal.Name = "tXrechnungOriginal";
         this.tXrechnungOriginal.Size = new Size(784, 370);
         this.tXrechnungOriginal.TabIndex = 2;
         this.tXrechnungOriginal.Text = "Original XML";
         this.tXrechnungOriginal.UseVisualStyleBackColor = true;
         // 
         // XrechnungHost
         // 
         this.XrechnungHost.Dock = DockStyle.Fill;
         this.XrechnungHost.Location = new Point(0, 0);
         this.XrechnungHost.Name = "XrechnungHost";
         this.XrechnungHost.Size = new Size(784, 370);
         this.XrechnungHost.TabIndex = 0;
         this.XrechnungHost.Child = null;
         // 
         // tZugferd
         // 
         this.tZugferd.Controls.Add(this.ZugferdTabs);
         this.tZugferd.Location = new Point(4, 22);
         this.tZugferd.Margin = new Padding(0);
         this.tZugferd.Name = "tZugferd";
         this.tZugferd.Size = new Size(792, 399);
         this.tZugferd.TabIndex = 1;
         this.tZugferd.Text = "ZUGFeRD";
         this.tZugferd.UseVisualStyleBackColor = true;
         // 
         // ZugferdTabs
         // 
         this.ZugferdTabs.Appearance = TabAppearance.Buttons;
         this.ZugferdTabs.Controls.Add(this.tZugferdXml);
         this.ZugferdTabs.Controls.Add(this.tZugferdError);
         this.ZugferdTabs.Controls.Add(this.tZugferdOriginal);
         this.ZugferdTabs.Dock = DockStyle.Fill;
         this.ZugferdTabs.Location = new Point(0, 0);
         this.ZugferdTabs.Name = "ZugferdTabs";
         this.ZugferdTabs.SelectedIndex = 0;
         this.ZugferdTabs.Size = new Size(792, 399);
         this.ZugferdTabs.TabIndex = 0;
         // 
         // tZugferdXml
         // 
         this.tZugferdXml.Controls.Add(this.ZugferdBrowser);
         this.tZugferdXml.Controls.Add(this.ZugferdButtons);
         this.tZugferdXml.Location = new Point(4, 25);
         this.tZugferdXml.Margin = new Padding(0);
         this.tZugferdXml.Name = "tZugferdXml";
         this.tZugferdXml.Size = new Size(784, 370);
         this.tZugferdXml.TabIndex = 0;
         this.tZugferdXml.Text = "XML";
         this.tZugferdXml.UseVisualStyleBackColor = true;
         // 
         // ZugferdBrowser
         // 
         this.ZugferdBrowser.Dock = DockStyle.Fill;
         this.ZugferdBrowser.Location = new Point(0, 25);
         this.ZugferdBrowser.MinimumSize = new Size(20, 20);
         this.ZugferdBrowser.Name = "ZugferdBrowser";
         this.ZugferdBrowser.Size = new Size(784, 345);
         this.ZugferdBrowser.TabIndex = 1;
         // 
         // ZugferdButtons
         // 
         this.ZugferdButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveZugferd});
         this.ZugferdButtons.Location = new Point(0, 0);
         this.ZugferdButtons.Name = "ZugferdButtons";
         this.ZugferdButtons.Size = new Size(784, 25);
         this.ZugferdButtons.TabIndex = 0;
         this.ZugferdButtons.Text = "toolStrip3";
         // 
         // bSaveZugferd
         // 
         this.bSaveZugferd.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveZugferd.ImageTransparentColor = Color.Magenta;
         this.bSaveZugferd.Name = "bSaveZugferd";
         this.bSaveZugferd.Size = new Size(79, 22);
         this.bSaveZugferd.Text = "Speichern";
         this.bSaveZugferd.Click += new EventHandler(this.bSaveZugferd_Click);
         // 
         // tZugferdError
         // 
         this.tZugferdError.Controls.Add(this.ZugferdErrorBrowser);
         this.tZugferdError.Controls.Add(this.ZugferdErrorButtons);
         this.tZugferdError.Location = new Point(4, 25);
         this.tZugferdError.Margin = new Padding(0);
         this.tZugferdError.Name = "tZugferdError";
         this.tZugferdError.Size = new Size(784, 370);
         this.tZugferdError.TabIndex = 1;
         this.tZugferdError.Text = "Fehler";
         this.tZugferdError.UseVisualStyleBackColor = true;
         // 
         // ZugferdErrorBrowser
         // 
         this.ZugferdErrorBrowser.Dock = DockStyle.Fill;
         this.ZugferdErrorBrowser.Location = new Point(0, 25);
         this.ZugferdErrorBrowser.MinimumSize = new Size(20, 20);
         this.ZugferdErrorBrowser.Name = "ZugferdErrorBrowser";
         this.ZugferdErrorBrowser.Size = new Size(784, 345);
         this.ZugferdErrorBrowser.TabIndex = 1;
         // 
         // ZugferdErrorButtons
         // 
         this.ZugferdErrorButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveZugferdError});
         this.ZugferdErrorButtons.Location = new Point(0, 0);
         this.ZugferdErrorButtons.Name = "ZugferdErrorButtons";
         this.ZugferdErrorButtons.Size = new Size(784, 25);
         this.ZugferdErrorButtons.TabIndex = 0;
         this.ZugferdErrorButtons.Text = "toolStrip4";
         // 
         // bSaveZugferdError
         // 
         this.bSaveZugferdError.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveZugferdError.ImageTransparentColor = Color.Magenta;
         this.bSaveZugferdError.Name = "bSaveZugferdError";
         this.bSaveZugferdError.Size = new Size(79, 22);
         this.bSaveZugferdError.Text = "Speichern";
         this.bSaveZugferdError.Click += new EventHandler(this.bSaveZugferdError_Click);
         // 
         // tZugferdOriginal
         // 
         this.tZugferdOriginal.Controls.Add(this.ZugferdHost);
         this.tZugferdOriginal.Location = new Point(4, 25);
         this.tZugferdOriginal.Margin = new Padding(0);
         this.tZugferdOriginal.Name = "tZugferdOriginal";
         this.tZugferdOriginal.Size = new Size(784, 370);
         this.tZugferdOriginal.TabIndex = 2;
         this.tZugferdOriginal.Text = "Original XML";
         this.tZugferdOriginal.UseVisualStyleBackColor = true;
         // 
         // ZugferdHost
         // 
         this.ZugferdHost.Dock = DockStyle.Fill;
         this.ZugferdHost.Location = new Point(0, 0);
         this.ZugferdHost.Name = "ZugferdHost";
         this.ZugferdHost.Size = new Size(784, 370);
         this.ZugferdHost.TabIndex = 0;
         this.ZugferdHost.Child = null;
         // 
         // tXml
         // 
         this.tXml.Controls.Add(this.XmlTabs);
         this.tXml.Location = new Point(4, 22);
         this.tXml.Margin = new Padding(0);
         this.tXml.Name = "tXml";
         this.tXml.Size = new Size(792, 399);
         this.tXml.TabIndex = 2;
         this.tXml.Text = "XML";
         this.tXml.UseVisualStyleBackColor = true;
         // 
         // XmlTabs
         // 
         this.XmlTabs.Appearance = TabAppearance.Buttons;
         this.XmlTabs.Controls.Add(this.tXmlXml);
         this.XmlTabs.Controls.Add(this.tXmlError);
         this.XmlTabs.Controls.Add(this.tXmlOriginal);
         this.XmlTabs.Dock = DockStyle.Fill;
         this.XmlTabs.Location = new Point(0, 0);
         this.XmlTabs.Name = "XmlTabs";
         this.XmlTabs.SelectedIndex = 0;
         this.XmlTabs.Size = new Size(792, 399);
         this.XmlTabs.TabIndex = 0;
         // 
         // tXmlXml
         // 
         this.tXmlXml.Controls.Add(this.XmlBrowser);
         this.tXmlXml.Controls.Add(this.XmlButtons);
         this.tXmlXml.Location = new Point(4, 25);
         this.tXmlXml.Margin = new Padding(0);
         this.tXmlXml.Name = "tXmlXml";
         this.tXmlXml.Size = new Size(784, 370);
         this.tXmlXml.TabIndex = 0;
         this.tXmlXml.Text = "XML";
         this.tXmlXml.UseVisualStyleBackColor = true;
         // 
         // XmlBrowser
         // 
         this.XmlBrowser.Dock = DockStyle.Fill;
         this.XmlBrowser.Location = new Point(0, 25);
         this.XmlBrowser.MinimumSize = new Size(20, 20);
         this.XmlBrowser.Name = "XmlBrowser";
         this.XmlBrowser.Size = new Size(784, 345);
         this.XmlBrowser.TabIndex = 1;
         // 
         // XmlButtons
         // 
         this.XmlButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveXml});
         this.XmlButtons.Location = new Point(0, 0);
         this.XmlButtons.Name = "XmlButtons";
         this.XmlButtons.Size = new Size(784, 25);
         this.XmlButtons.TabIndex = 0;
         this.XmlButtons.Text = "toolStrip5";
         // 
         // bSaveXml
         // 
         this.bSaveXml.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveXml.ImageTransparentColor = Color.Magenta;
         this.bSaveXml.Name = "bSaveXml";
         this.bSaveXml.Size = new Size(79, 22);
         this.bSaveXml.Text = "Speichern";
         this.bSaveXml.Click += new EventHandler(this.bSaveXml_Click);
         // 
         // tXmlError
         // 
         this.tXmlError.Controls.Add(this.lXmlError);
         this.tXmlError.Location = new Point(4, 25);
         this.tXmlError.Margin = new Padding(0);
         this.tXmlError.Name = "tXmlError";
         this.tXmlError.Size = new Size(784, 370);
         this.tXmlError.TabIndex = 1;
         this.tXmlError.Text = "Fehler";
         this.tXmlError.UseVisualStyleBackColor = true;
         // 
         // lXmlError
         // 
         this.lXmlError.Dock = DockStyle.Fill;
         this.lXmlError.Location = new Point(0, 0);
         this.lXmlError.Name = "lXmlError";
         this.lXmlError.Size = new Size(784, 370);
         this.lXmlError.TabIndex = 0;
         this.lXmlError.TextAlign = ContentAlignment.MiddleCenter;
         // 
         // tXmlOriginal
         // 
         this.tXmlOriginal.Controls.Add(this.XmlHost);
         this.tXmlOriginal.Location = new Point(4, 25);
         this.tXmlOriginal.Margin = new Padding(0);
         this.tXmlOriginal.Name = "tXmlOriginal";
         this.tXmlOriginal.Size = new Size(784, 370);
         this.tXmlOriginal.TabIndex = 2;
         this.tXmlOriginal.Text = "Original XML";
         this.tXmlOriginal.UseVisualStyleBackColor = true;
         // 
         // XmlHost
         // 
         this.XmlHost.Dock = DockStyle.Fill;
         this.XmlHost.Location = new Point(0, 0);
         this.XmlHost.Name = "XmlHost";
         this.XmlHost.Size = new Size(784, 370);
         this.XmlHost.TabIndex = 0;
         this.XmlHost.Child = null;
         // 
         // tJson
         // 
         this.tJson.Controls.Add(this.JsonTabs);
         this.tJson.Location = new Point(4, 22);
         this.tJson.Margin = new Padding(0);
         this.tJson.Name = "tJson";
         this.tJson.Size = new Size(792, 399);
         this.tJson.TabIndex = 3;
         this.tJson.Text = "JSON";
         this.tJson.UseVisualStyleBackColor = true;
         // 
         // JsonTabs
         // 
         this.JsonTabs.Appearance = TabAppearance.Buttons;
         this.JsonTabs.Controls.Add(this.tJsonJson);
         this.JsonTabs.Controls.Add(this.tJsonProcessed);
         this.JsonTabs.Controls.Add(this.tJsonError);
         this.JsonTabs.Dock = DockStyle.Fill;
         this.JsonTabs.Location = new Point(0, 0);
         this.JsonTabs.Name = "JsonTabs";
         this.JsonTabs.SelectedIndex = 0;
         this.JsonTabs.Size = new Size(792, 399);
         this.JsonTabs.TabIndex = 0;
         // 
         // tJsonJson
         // 
         this.tJsonJson.Controls.Add(this.JsonHost);
         this.tJsonJson.Controls.Add(this.JsonButtons);
         this.tJsonJson.Location = new Point(4, 25);
         this.tJsonJson.Margin = new Padding(0);
         this.tJsonJson.Name = "tJsonJson";
         this.tJsonJson.Size = new Size(784, 370);
         this.tJsonJson.TabIndex = 0;
         this.tJsonJson.Text = "JSON";
         this.tJsonJson.UseVisualStyleBackColor = true;
         // 
         // JsonHost
         // 
         this.JsonHost.Dock = DockStyle.Fill;
         this.JsonHost.Location = new Point(0, 25);
         this.JsonHost.Name = "JsonHost";
         this.JsonHost.Size = new Size(784, 345);
         this.JsonHost.TabIndex = 1;
         this.JsonHost.Child = null;
         // 
         // JsonButtons
         // 
         this.JsonButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveJson});
         this.JsonButtons.Location = new Point(0, 0);
         this.JsonButtons.Name = "JsonButtons";
         this.JsonButtons.Size = new Size(784, 25);
         this.JsonButtons.TabIndex = 0;
         // 
         // bSaveJson
         // 
         this.bSaveJson.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveJson.ImageTransparentColor = Color.Magenta;
         this.bSaveJson.Name = "bSaveJson";
         this.bSaveJson.Size = new Size(79, 22);
         this.bSaveJson.Text = "Speichern";
         this.bSaveJson.Click += new EventHandler(this.bSaveJson_Click);
         // 
         // tJsonProcessed
         // 
         this.tJsonProcessed.Controls.Add(this.JsonProcessedHost);
         this.tJsonProcessed.Controls.Add(this.ProcessedJsonButtons);
         this.tJsonProcessed.Location = new Point(4, 25);
         this.tJsonProcessed.Margin = new Padding(0);
         this.tJsonProcessed.Name = "tJsonProcessed";
         this.tJsonProcessed.Size = new Size(784, 370);
         this.tJsonProcessed.TabIndex = 2;
         this.tJsonProcessed.Text = "Verarbeitet";
         this.tJsonProcessed.UseVisualStyleBackColor = true;
         // 
         // JsonProcessedHost
         // 
         this.JsonProcessedHost.Dock = DockStyle.Fill;
         this.JsonProcessedHost.Location = new Point(0, 25);
         this.JsonProcessedHost.Name = "JsonProcessedHost";
         this.JsonProcessedHost.Size = new Size(784, 345);
         this.JsonProcessedHost.TabIndex = 0;
         this.JsonProcessedHost.Child = null;
         // 
         // ProcessedJsonButtons
         // 
         this.ProcessedJsonButtons.Items.AddRange(new ToolStripItem[] {
            this.tSaveJsonProcessed});
         this.ProcessedJsonButtons.Location = new Point(0, 0);
         this.ProcessedJsonButtons.Name = "ProcessedJsonButtons";
         this.ProcessedJsonButtons.Size = new Size(784, 25);
         this.ProcessedJsonButtons.TabIndex = 1;
         this.ProcessedJsonButtons.Text = "toolStrip1";
         // 
         // tSaveJsonProcessed
         // 
         this.tSaveJsonProcessed.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.tSaveJsonProcessed.ImageTransparentColor = Color.Magenta;
         this.tSaveJsonProcessed.Name = "tSaveJsonProcessed";
         this.tSaveJsonProcessed.Size = new Size(79, 22);
         this.tSaveJsonProcessed.Text = "Speichern";
         this.tSaveJsonProcessed.Click += new EventHandler(this.tSaveJsonProcessed_Click);
         // 
         // tJsonError
         // 
         this.tJsonError.Controls.Add(this.lJsonError);
         this.tJsonError.Location = new Point(4, 25);
         this.tJsonError.Name = "tJsonError";
         this.tJsonError.Padding = new Padding(3);
         this.tJsonError.Size = new Size(784, 370);
         this.tJsonError.TabIndex = 1;
         this.tJsonError.Text = "Fehler";
         this.tJsonError.UseVisualStyleBackColor = true;
         // 
         // lJsonError
         // 
         this.lJsonError.Dock = DockStyle.Fill;
         this.lJsonError.Location = new Point(3, 3);
         this.lJsonError.Name = "lJsonError";
         this.lJsonError.Size = new Size(778, 364);
         this.lJsonError.TabIndex = 0;
         this.lJsonError.TextAlign = ContentAlignment.MiddleCenter;
         // 
         // tPdf
         // 
         this.tPdf.Controls.Add(this.PdfTabs);
         this.tPdf.Location = new Point(4, 22);
         this.tPdf.Margin = new Padding(0);
         this.tPdf.Name = "tPdf";
         this.tPdf.Size = new Size(792, 399);
         this.tPdf.TabIndex = 4;
         this.tPdf.Text = "PDF";
         this.tPdf.UseVisualStyleBackColor = true;
         // 
         // PdfTabs
         // 
         this.PdfTabs.Appearance = TabAppearance.Buttons;
         this.PdfTabs.Controls.Add(this.tPdfPdf);
         this.PdfTabs.Controls.Add(this.tPdfError);
         this.PdfTabs.Dock = DockStyle.Fill;
         this.PdfTabs.Location = new Point(0, 0);
         this.PdfTabs.Name = "PdfTabs";
         this.PdfTabs.SelectedIndex = 0;
         this.PdfTabs.Size = new Size(792, 399);
         this.PdfTabs.TabIndex = 0;
         // 
         // tPdfPdf
         // 
         this.tPdfPdf.Controls.Add(this.PdfBrowser);
         this.tPdfPdf.Controls.Add(this.PdfButtons);
         this.tPdfPdf.Location = new Point(4, 25);
         this.tPdfPdf.Margin = new Padding(0);
         this.tPdfPdf.Name = "tPdfPdf";
         this.tPdfPdf.Size = new Size(784, 370);
         this.tPdfPdf.TabIndex = 0;
         this.tPdfPdf.Text = "PDF";
         this.tPdfPdf.UseVisualStyleBackColor = true;
         // 
         // PdfBrowser
         // 
         this.PdfBrowser.Dock = DockStyle.Fill;
         this.PdfBrowser.Location = new Point(0, 25);
         this.PdfBrowser.MinimumSize = new Size(20, 20);
         this.PdfBrowser.Name = "PdfBrowser";
         this.PdfBrowser.Size = new Size(784, 345);
         this.PdfBrowser.TabIndex = 1;
         // 
         // PdfButtons
         // 
         this.PdfButtons.Items.AddRange(new ToolStripItem[] {
            this.bSavePdf});
         this.PdfButtons.Location = new Point(0, 0);
         this.PdfButtons.Name = "PdfButtons";
         this.PdfButtons.Size = new Size(784, 25);
         this.PdfButtons.TabIndex = 0;
         this.PdfButtons.Text = "toolStrip7";
         // 
         // bSavePdf
         // 
         this.bSavePdf.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSavePdf.ImageTransparentColor = Color.Magenta;
         this.bSavePdf.Name = "bSavePdf";
         this.bSavePdf.Size = new Size(79, 22);
         this.bSavePdf.Text = "Speichern";
         this.bSavePdf.Click += new EventHandler(this.bSavePdf_Click);
         // 
         // tPdfError
         // 
         this.tPdfError.Controls.Add(this.lPdfError);
         this.tPdfError.Location = new Point(4, 25);
         this.tPdfError.Margin = new Padding(0);
         this.tPdfError.Name = "tPdfError";
         this.tPdfError.Size = new Size(784, 370);
         this.tPdfError.TabIndex = 1;
         this.tPdfError.Text = "Fehler";
         this.tPdfError.UseVisualStyleBackColor = true;
         // 
         // lPdfError
         // 
         this.lPdfError.Dock = DockStyle.Fill;
         this.lPdfError.Location = new Point(0, 0);
         this.lPdfError.Name = "lPdfError";
         this.lPdfError.Size = new Size(784, 370);
         this.lPdfError.TabIndex = 0;
         this.lPdfError.TextAlign = ContentAlignment.MiddleCenter;
         // 
         // tHtml
         // 
         this.tHtml.Controls.Add(this.HtmlBrowser);
         this.tHtml.Controls.Add(this.HtmlButtons);
         this.tHtml.Location = new Point(4, 22);
         this.tHtml.Margin = new Padding(0);
         this.tHtml.Name = "tHtml";
         this.tHtml.Size = new Size(792, 399);
         this.tHtml.TabIndex = 5;
         this.tHtml.Text = "HTML";
         this.tHtml.UseVisualStyleBackColor = true;
         // 
         // HtmlBrowser
         // 
         this.HtmlBrowser.Dock = DockStyle.Fill;
         this.HtmlBrowser.Location = new Point(0, 25);
         this.HtmlBrowser.MinimumSize = new Size(20, 20);
         this.HtmlBrowser.Name = "HtmlBrowser";
         this.HtmlBrowser.Size = new Size(792, 374);
         this.HtmlBrowser.TabIndex = 1;
         // 
         // HtmlButtons
         // 
         this.HtmlButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveHtml});
         this.HtmlButtons.Location = new Point(0, 0);
         this.HtmlButtons.Name = "HtmlButtons";
         this.HtmlButtons.Size = new Size(792, 25);
         this.HtmlButtons.TabIndex = 0;
         this.HtmlButtons.Text = "toolStrip8";
         // 
         // bSaveHtml
         // 
         this.bSaveHtml.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveHtml.ImageTransparentColor = Color.Magenta;
         this.bSaveHtml.Name = "bSaveHtml";
         this.bSaveHtml.Size = new Size(79, 22);
         this.bSaveHtml.Text = "Speichern";
         this.bSaveHtml.Click += new EventHandler(this.bSaveHtml_Click);
         // 
         // tXsl
         // 
         this.tXsl.Controls.Add(this.XslHost);
         this.tXsl.Controls.Add(this.toolStrip1);
         this.tXsl.Location = new Point(4, 22);
         this.tXsl.Margin = new Padding(0);
         this.tXsl.Name = "tXsl";
         this.tXsl.Size = new Size(792, 399);
         this.tXsl.TabIndex = 10;
         this.tXsl.Text = "XSL";
         this.tXsl.UseVisualStyleBackColor = true;
         // 
         // XslHost
         // 
         this.XslHost.Dock = DockStyle.Fill;
         this.XslHost.Location = new Point(0, 25);
         this.XslHost.Name = "XslHost";
         this.XslHost.Size = new Size(792, 374);
         this.XslHost.TabIndex = 1;
         this.XslHost.Child = null;
         // 
         // toolStrip1
         // 
         this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.bSaveXsl});
         this.toolStrip1.Location = new Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new Size(792, 25);
         this.toolStrip1.TabIndex = 0;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // bSaveXsl
         // 
         this.bSaveXsl.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveXsl.ImageTransparentColor = Color.Magenta;
         this.bSaveXsl.Name = "bSaveXsl";
         this.bSaveXsl.Size = new Size(79, 22);
         this.bSaveXsl.Text = "Speichern";
         this.bSaveXsl.Click += new EventHandler(this.bSaveXsl_Click);
         // 
         // tPdfmailer
         // 
         this.tPdfmailer.Controls.Add(this.iPdfmailer);
         this.tPdfmailer.Controls.Add(this.PdfmailerButtons);
         this.tPdfmailer.Location = new Point(4, 22);
         this.tPdfmailer.Margin = new Padding(0);
         this.tPdfmailer.Name = "tPdfmailer";
         this.tPdfmailer.Size = new Size(792, 399);
         this.tPdfmailer.TabIndex = 8;
         this.tPdfmailer.Text = "PDFMAILER";
         this.tPdfmailer.UseVisualStyleBackColor = true;
         // 
         // iPdfmailer
         // 
         this.iPdfmailer.AcceptsReturn = true;
         this.iPdfmailer.AcceptsTab = true;
         this.iPdfmailer.Dock = DockStyle.Fill;
         this.iPdfmailer.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.iPdfmailer.HideSelection = false;
         this.iPdfmailer.Location = new Point(0, 25);
         this.iPdfmailer.Multiline = true;
         this.iPdfmailer.Name = "iPdfmailer";
         this.iPdfmailer.ReadOnly = true;
         this.iPdfmailer.ScrollBars = ScrollBars.Both;
         this.iPdfmailer.Size = new Size(792, 374);
         this.iPdfmailer.TabIndex = 1;
         this.iPdfmailer.WordWrap = false;
         // 
         // PdfmailerButtons
         // 
         this.PdfmailerButtons.Items.AddRange(new ToolStripItem[] {
            this.bSavePdfmailer});
         this.PdfmailerButtons.Location = new Point(0, 0);
         this.PdfmailerButtons.Name = "PdfmailerButtons";
         this.PdfmailerButtons.Size = new Size(792, 25);
         this.PdfmailerButtons.TabIndex = 0;
         // 
         // bSavePdfmailer
         // 
         this.bSavePdfmailer.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSavePdfmailer.ImageTransparentColor = Color.Magenta;
         this.bSavePdfmailer.Name = "bSavePdfmailer";
         this.bSavePdfmailer.Size = new Size(79, 22);
         this.bSavePdfmailer.Text = "Speichern";
         this.bSavePdfmailer.Click += new EventHandler(this.bSavePdfmailer_Click);
         // 
         // tRequest
         // 
         this.tRequest.Controls.Add(this.RequestTabs);
         this.tRequest.Location = new Point(4, 22);
         this.tRequest.Name = "tRequest";
         this.tRequest.Size = new Size(792, 399);
         this.tRequest.TabIndex = 6;
         this.tRequest.Text = "Request";
         this.tRequest.UseVisualStyleBackColor = true;
         // 
         // RequestTabs
         // 
         this.RequestTabs.Appearance = TabAppearance.Buttons;
         this.RequestTabs.Controls.Add(this.tOriginalRequest);
         this.RequestTabs.Controls.Add(this.tProcessedRequest);
         this.RequestTabs.Controls.Add(this.tRequestError);
         this.RequestTabs.Dock = DockStyle.Fill;
         this.RequestTabs.Location = new Point(0, 0);
         this.RequestTabs.Name = "RequestTabs";
         this.RequestTabs.SelectedIndex = 0;
         this.RequestTabs.Size = new Size(792, 399);
         this.RequestTabs.TabIndex = 2;
         // 
         // tOriginalRequest
         // 
         this.tOriginalRequest.Controls.Add(this.OriginalRequestHost);
         this.tOriginalRequest.Controls.Add(this.OriginalRequestButtons);
         this.tOriginalRequest.Location = new Point(4, 25);
         this.tOriginalRequest.Margin = new Padding(0);
         this.tOriginalRequest.Name = "tOriginalRequest";
         this.tOriginalRequest.Size = new Size(784, 370);
         this.tOriginalRequest.TabIndex = 0;
         this.tOriginalRequest.Text = "Original";
         this.tOriginalRequest.UseVisualStyleBackColor = true;
         // 
         // OriginalRequestHost
         // 
         this.OriginalRequestHost.Dock = DockStyle.Fill;
         this.OriginalRequestHost.Location = new Point(0, 25);
         this.OriginalRequestHost.Name = "OriginalRequestHost";
         this.OriginalRequestHost.Size = new Size(784, 345);
         this.OriginalRequestHost.TabIndex = 1;
         this.OriginalRequestHost.Child = null;
         // 
         // OriginalRequestButtons
         // 
         this.OriginalRequestButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveOriginalRequest});
         this.OriginalRequestButtons.Location = new Point(0, 0);
         this.OriginalRequestButtons.Name = "OriginalRequestButtons";
         this.OriginalRequestButtons.Size = new Size(784, 25);
         this.OriginalRequestButtons.TabIndex = 0;
         // 
         // bSaveOriginalRequest
         // 
         this.bSaveOriginalRequest.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveOriginalRequest.ImageTransparentColor = Color.Magenta;
         this.bSaveOriginalRequest.Name = "bSaveOriginalRequest";
         this.bSaveOriginalRequest.Size = new Size(79, 22);
         this.bSaveOriginalRequest.Text = "Speichern";
         this.bSaveOriginalRequest.Click += new EventHandler(this.bSaveOriginalRequest_Click);
         // 
         // tProcessedRequest
         // 
         this.tProcessedRequest.Controls.Add(this.ProcessedRequestHost);
         this.tProcessedRequest.Controls.Add(this.ProcessedRequestButtons);
         this.tProcessedRequest.Location = new Point(4, 25);
         this.tProcessedRequest.Margin = new Padding(0);
         this.tProcessedRequest.Name = "tProcessedRequest";
         this.tProcessedRequest.Size = new Size(784, 370);
         this.tProcessedRequest.TabIndex = 1;
         this.tProcessedRequest.Text = "Verarbeitet";
         this.tProcessedRequest.UseVisualStyleBackColor = true;
         // 
         // ProcessedRequestHost
         // 
         this.ProcessedRequestHost.Dock = DockStyle.Fill;
         this.ProcessedRequestHost.Location = new Point(0, 25);
         this.ProcessedRequestHost.Name = "ProcessedRequestHost";
         this.ProcessedRequestHost.Size = new Size(784, 345);
         this.ProcessedRequestHost.TabIndex = 1;
         this.ProcessedRequestHost.Child = null;
         // 
         // ProcessedRequestButtons
         // 
         this.ProcessedRequestButtons.Items.AddRange(new ToolStripItem[] {
            this.bSaveProcessedRequest});
         this.ProcessedRequestButtons.Location = new Point(0, 0);
         this.ProcessedRequestButtons.Name = "ProcessedRequestButtons";
         this.ProcessedRequestButtons.Size = new Size(784, 25);
         this.ProcessedRequestButtons.TabIndex = 0;
         this.ProcessedRequestButtons.Text = "toolStrip2";
         // 
         // bSaveProcessedRequest
         // 
         this.bSaveProcessedRequest.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveProcessedRequest.ImageTransparentColor = Color.Magenta;
         this.bSaveProcessedRequest.Name = "bSaveProcessedRequest";
         this.bSaveProcessedRequest.Size = new Size(79, 22);
         this.bSaveProcessedRequest.Text = "Speichern";
         this.bSaveProcessedRequest.Click += new EventHandler(this.bSaveProcessedRequest_Click);
         // 
         // tRequestError
         // 
         this.tRequestError.Controls.Add(this.lRequestError);
         this.tRequestError.Location = new Point(4, 25);
         this.tRequestError.Margin = new Padding(0);
         this.tRequestError.Name = "tRequestError";
         this.tRequestError.Size = new Size(784, 370);
         this.tRequestError.TabIndex = 2;
         this.tRequestError.Text = "Fehler";
         this.tRequestError.UseVisualStyleBackColor = true;
         // 
         // lRequestError
         // 
         this.lRequestError.Dock = DockStyle.Fill;
         this.lRequestError.Location = new Point(0, 0);
         this.lRequestError.Name = "lRequestError";
         this.lRequestError.Size = new Size(784, 370);
         this.lRequestError.TabIndex = 0;
         this.lRequestError.TextAlign = ContentAlignment.MiddleCenter;
         // 
         // tStack
         // 
         this.tStack.Controls.Add(this.iStack);
         this.tStack.Location = new Point(4, 22);
         this.tStack.Margin = new Padding(0);
         this.tStack.Name = "tStack";
         this.tStack.Size = new Size(792, 399);
         this.tStack.TabIndex = 9;
         this.tStack.Text = "PHP Stack";
         this.tStack.UseVisualStyleBackColor = true;
         // 
         // iStack
         // 
         this.iStack.AcceptsReturn = true;
         this.iStack.AcceptsTab = true;
         this.iStack.Dock = DockStyle.Fill;
         this.iStack.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.iStack.HideSelection = false;
         this.iStack.Location = new Point(0, 0);
         this.iStack.Multiline = true;
         this.iStack.Name = "iStack";
         this.iStack.ReadOnly = true;
         this.iStack.ScrollBars = ScrollBars.Both;
         this.iStack.Size = new Size(792, 399);
         this.iStack.TabIndex = 0;
         this.iStack.WordWrap = false;
         // 
         // XmlSfd
         // 
         this.XmlSfd.Filter = "XML Dateien (*.xml)|*.xml";
         this.XmlSfd.RestoreDirectory = true;
         // 
         // JsonSfd
         // 
         this.JsonSfd.Filter = "JSON Dateien (*.json)|*.json";
         this.JsonSfd.RestoreDirectory = true;
         // 
         // PdfSfd
         // 
         this.PdfSfd.Filter = "PDF Dateien (*.pdf)|*.pdf";
         this.PdfSfd.RestoreDirectory = true;
         // 
         // HtmlSfd
         // 
         this.HtmlSfd.Filter = "HTML Dateien (*.html)|*.html";
         this.HtmlSfd.RestoreDirectory = true;
         // 
         // fbd
         // 
         this.fbd.Description = "Verzeichnis wählen";
         // 
         // Buttons
         // 
         this.Buttons.Items.AddRange(new ToolStripItem[] {
            this.bSaveAll});
         this.Buttons.Location = new Point(0, 0);
         this.Buttons.Name = "Buttons";
         this.Buttons.Size = new Size(800, 25);
         this.Buttons.TabIndex = 1;
         this.Buttons.Text = "toolStrip1";
         // 
         // bSaveAll
         // 
         this.bSaveAll.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveAll.ImageTransparentColor = Color.Magenta;
         this.bSaveAll.Name = "bSaveAll";
         this.bSaveAll.Size = new Size(101, 22);
         this.bSaveAll.Text = "Alle speichern";
         this.bSaveAll.Click += new EventHandler(this.bSaveAll_Click);
         // 
         // CfgSfd
         // 
         this.CfgSfd.Filter = "Konfigurationen (*.cfg)|*.cfg";
         // 
         // XslSfd
         // 
         this.XslSfd.DefaultExt = "xsl";
         this.XslSfd.Filter = "XSL Dateien (*.xsl)|*.xsl";
         this.XslSfd.RestoreDirectory = true;
         // 
         // tDebug
         // 
         this.tDebug.Controls.Add(this.iDebug);
         this.tDebug.Controls.Add(this.toolStrip2);
         this.tDebug.Location = new Point(4, 22);
         this.tDebug.Margin = new Padding(0);
         this.tDebug.Name = "tDebug";
         this.tDebug.Size = new Size(792, 399);
         this.tDebug.TabIndex = 11;
         this.tDebug.Text = "Backend Debugging";
         this.tDebug.UseVisualStyleBackColor = true;
         // 
         // iDebug
         // 
         this.iDebug.Dock = DockStyle.Fill;
         this.iDebug.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.iDebug.Location = new Point(0, 25);
         this.iDebug.Multiline = true;
         this.iDebug.Name = "iDebug";
         this.iDebug.ReadOnly = true;
         this.iDebug.ScrollBars = ScrollBars.Both;
         this.iDebug.Size = new Size(792, 374);
         this.iDebug.TabIndex = 0;
         // 
         // toolStrip2
         // 
         this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.bSaveDebug});
         this.toolStrip2.Location = new Point(0, 0);
         this.toolStrip2.Name = "toolStrip2";
         this.toolStrip2.Size = new Size(792, 25);
         this.toolStrip2.TabIndex = 1;
         this.toolStrip2.Text = "toolStrip2";
         // 
         // bSaveDebug
         // 
         this.bSaveDebug.Image = global::cydavia.RestApi.Properties.Resources.disk_blue;
         this.bSaveDebug.ImageTransparentColor = Color.Magenta;
         this.bSaveDebug.Name = "bSaveDebug";
         this.bSaveDebug.Size = new Size(79, 22);
         this.bSaveDebug.Text = "Speichern";
         this.bSaveDebug.Click += new EventHandler(this.bSaveDebug_Click);
         // 
         // TxtSfd
         // 
         this.TxtSfd.DefaultExt = "txt";
         this.TxtSfd.Filter = "Textdateien (*.txt)|*.txt";
         this.TxtSfd.RestoreDirectory = true;
         // 
         // UploadDebugDialog
         // 
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(800, 450);
         this.Controls.Add(this.Tabs);
         this.Controls.Add(this.Buttons);
         this.MinimizeBox = false;
         this.Name = "UploadDebugDialog";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Text = "Upload Details";
         this.FormClosed += new FormClosedEventHandler(this.UploadDebugDialog_FormClosed);
         this.Tabs.ResumeLayout(false);
         this.tErrors.ResumeLayout(false);
         this.tXrechnung.ResumeLayout(false);
         this.XrechnungTabs.ResumeLayout(false);
         this.tXrechnungXml.ResumeLayout(false);
         this.tXrechnungXml.PerformLayout();
         this.XrechnungButtons.ResumeLayout(false);
         this.XrechnungButtons.PerformLayout();
         this.tXrechnungError.ResumeLayout(false);
         this.tXrechnungError.PerformLayout();
         this.XrechnungErrorButtons.ResumeLayout(false);
         this.XrechnungErrorButtons.PerformLayout();
         this.tXrechnungOriginal.ResumeLayout(false);
         this.tZugferd.ResumeLayout(false);
         this.ZugferdTabs.ResumeLayout(false);
         this.tZugferdXml.ResumeLayout(false);
         this.tZugferdXml.PerformLayout();
         this.ZugferdButtons.ResumeLayout(false);
         this.ZugferdButtons.PerformLayout();
         this.tZugferdError.ResumeLayout(false);
         this.tZugferdError.PerformLayout();
         this.ZugferdErrorButtons.ResumeLayout(false);
         this.ZugferdErrorButtons.PerformLayout();
         this.tZugferdOriginal.ResumeLayout(false);
         this.tXml.ResumeLayout(false);
         this.XmlTabs.ResumeLayout(false);
         this.tXmlXml.ResumeLayout(false);
         this.tXmlXml.PerformLayout();
         this.XmlButtons.ResumeLayout(false);
         this.XmlButtons.PerformLayout();
         this.tXmlError.ResumeLayout(false);
         this.tXmlOriginal.ResumeLayout(false);
         this.tJson.ResumeLayout(false);
         this.JsonTabs.ResumeLayout(false);
         this.tJsonJson.ResumeLayout(false);
         this.tJsonJson.PerformLayout();
         this.JsonButtons.ResumeLayout(false);
         this.JsonButtons.PerformLayout();
         this.tJsonProcessed.ResumeLayout(false);
         this.tJsonProcessed.PerformLayout();
         this.ProcessedJsonButtons.ResumeLayout(false);
         this.ProcessedJsonButtons.PerformLayout();
         this.tJsonError.ResumeLayout(false);
         this.tPdf.ResumeLayout(false);
         this.PdfTabs.ResumeLayout(false);
         this.tPdfPdf.ResumeLayout(false);
         this.tPdfPdf.PerformLayout();
         this.PdfButtons.ResumeLayout(false);
         this.PdfButtons.PerformLayout();
         this.tPdfError.ResumeLayout(false);
         this.tHtml.ResumeLayout(false);
         this.tHtml.PerformLayout();
         this.HtmlButtons.ResumeLayout(false);
         this.HtmlButtons.PerformLayout();
         this.tXsl.ResumeLayout(false);
         this.tXsl.PerformLayout();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.tPdfmailer.ResumeLayout(false);
         this.tPdfmailer.PerformLayout();
         this.PdfmailerButtons.ResumeLayout(false);
         this.PdfmailerButtons.PerformLayout();
         this.tRequest.ResumeLayout(false);
         this.RequestTabs.ResumeLayout(false);
         this.tOriginalRequest.ResumeLayout(false);
         this.tOriginalRequest.PerformLayout();
         this.OriginalRequestButtons.ResumeLayout(false);
         this.OriginalRequestButtons.PerformLayout();
         this.tProcessedRequest.ResumeLayout(false);
         this.tProcessedRequest.PerformLayout();
         this.ProcessedRequestButtons.ResumeLayout(false);
         this.ProcessedRequestButtons.PerformLayout();
         this.tRequestError.ResumeLayout(false);
         this.tStack.ResumeLayout(false);
         this.tStack.PerformLayout();
         this.Buttons.ResumeLayout(false);
         this.Buttons.PerformLayout();
         this.tDebug.ResumeLayout(false);
         this.tDebug.PerformLayout();
         this.toolStrip2.ResumeLayout(false);
         this.toolStrip2.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
