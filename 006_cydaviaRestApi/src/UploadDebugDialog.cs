/*
 * Shows the stored result of one outgoing upload in a dialog with one tab per artefact, and lets
 * each artefact be saved alone or all together. The constructor parses the record's "response"
 * entry into an OutgoingUploadValidation, then fills each tab in turn. Each section follows the
 * same pattern: if the artefact is present, it is shown and the error sub-tab is dropped when
 * there is no error; if only an error is present, the content sub-tabs are dropped; if neither is
 * present, the whole top-level tab is removed. The save handlers and the shared Save overloads
 * read back the same Validation and Record fields. A PDF is written to a temporary file that
 * FormClosed deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml;
using cydavia.WebserviceCaller;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using Newtonsoft.Json;

namespace cydavia.RestApi
{
   public partial class UploadDebugDialog:Form
   {
      /// <summary>
      /// AvalonEdit editors placed in the designer's ElementHosts. Each is created only when its
      /// tab keeps content and is otherwise left or set to null.
      /// </summary>
      private readonly ICSharpCode.AvalonEdit.TextEditor XrechnungViewer=null;
      private readonly ICSharpCode.AvalonEdit.TextEditor ZugferdViewer=null;
      private readonly ICSharpCode.AvalonEdit.TextEditor JsonViewer=null;
      private readonly ICSharpCode.AvalonEdit.TextEditor JsonProcessedViewer=null;
      private readonly ICSharpCode.AvalonEdit.TextEditor XmlViewer=null;
      private readonly ICSharpCode.AvalonEdit.TextEditor XslViewer=null;
      private readonly ICSharpCode.AvalonEdit.TextEditor OriginalRequestViewer=null;
      private readonly ICSharpCode.AvalonEdit.TextEditor ProcessedRequestViewer=null;

      /// <summary>
      /// Path of the temporary PDF file. It is set only when the response carries a PDF, even if
      /// writing the file later fails.
      /// </summary>
      private readonly string Pdf = null;
      /// <summary>
      /// Source record. The keys read from it are id, response, xsl, request, processed, stack and
      /// debug.
      /// </summary>
      private readonly Ini Record = null;
      /// <summary>
      /// Parsed from Record["response"] in the constructor. It feeds almost every tab and save
      /// handler.
      /// </summary>
      private readonly OutgoingUploadValidation Validation = null;
      /// <summary>
      /// Loaded from the embedded json_xshd resource the first time a JSON-style viewer needs it.
      /// Later viewers built in the same constructor reuse it.
      /// </summary>
      private readonly IHighlightingDefinition JsonHighlighter = null;
      /// <summary>
      /// The XML definition that AvalonEdit's HighlightingManager returns for the ".xml" extension.
      /// XRechnung, ZUGFeRD and XML viewers share it.
      /// </summary>
      private readonly IHighlightingDefinition XmlHighlighter = null;

      /// <summary>
      /// Loaded from the embedded xsl_xshd resource, only when the XSL tab is kept.
      /// </summary>
      private readonly IHighlightingDefinition XslHighlighter = null;

      /// <summary>
      /// The work is done in the constructor because the readonly viewer and highlighter fields can
      /// only be assigned here.
      /// </summary>
      public UploadDebugDialog(Ini rec)
      {
         Record=rec;
         // Must run before any control is touched. The designer fields stay null until this call.
         InitializeComponent();
         // Appends to the designer title. For example, id 42 gives "Upload Details - #42".
         Text+=" - #"+Record["id"]; ;
         Validation=JsonConvert.DeserializeObject<OutgoingUploadValidation>(rec["response"]);

         // Errors
         Boolean ErrorsAvailable=false;
         // Always adds seven rows in this fixed order, one per processor, even when a processor
         // reported nothing. A null error becomes an empty string so every row has a message cell.
         foreach(String[] ValidationInfo in new String[][] {
            new String[] { "Request",     Validation.error ?? String.Empty },
            new String[] { "JSON",        Validation.jsonError ?? String.Empty },
            new String[] { "XML",         Validation.xmlError ?? String.Empty },
            new String[] { "HTML",        Validation.htmlError ?? String.Empty },
            new String[] { "ZUGFeRD",     Validation.zugferdError ?? String.Empty },
            new String[] { "XRechnung",   Validation.xrechnungError ?? String.Empty },
            new String[] { "PDF",         Validation.pdfError ?? String.Empty },
            })
            {
            ListViewItem item = new ListViewItem() { Text=ValidationInfo[0] };
            // Any non-empty message marks the upload as failed. The XSL section below depends on
            // this flag, so it has to be set first.
            if(ValidationInfo[1] != String.Empty) ErrorsAvailable = true;
            item.SubItems.Add(ValidationInfo[1]);
            ErrorList.Items.Add(item);
            }

         // XRechnung
         if(Validation.xrechnung!=null)
         {
            // The same text goes to two places: the browser renders it and the editor shows the
            // raw source with line numbers.
            XrechnungBrowser.DocumentText=Validation.xrechnung;
            XrechnungHost.Child=XrechnungViewer=new ICSharpCode.AvalonEdit.TextEditor();
            if(XmlHighlighter==null) XmlHighlighter=ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.GetDefinitionByExtension(".xml");
            XrechnungViewer.SyntaxHighlighting=XmlHighlighter;
            XrechnungViewer.FontFamily=new System.Windows.Media.FontFamily("Consolas");
            XrechnungViewer.FontSize=14;
            XrechnungViewer.Options.CutCopyWholeLine=true;
            XrechnungViewer.Options.EnableEmailHyperlinks=false;
            XrechnungViewer.Options.EnableHyperlinks=false;
            XrechnungViewer.ShowLineNumbers=true;
            XrechnungViewer.WordWrap=true;
            XrechnungViewer.IsReadOnly=true;
            XrechnungViewer.Text=Validation.xrechnung;
            if(Validation.xrechnungError==null)
            {
               XrechnungTabs.TabPages.Remove(tXrechnungError);
            }
            else
            {
               XrechnungErrorBrowser.DocumentText=Validation.xrechnungError;
               // The error page can be saved only if its text starts with "<", that is, if it
               // looks like markup. bSaveAll uses the same test, so a plain-text message can be
               // read here but is never written to a file.
               bSaveXrechnungError.Enabled=Validation.xrechnungError.StartsWith("<");
            }
         }
         else if(Validation.xrechnungError!=null)
         {
            // Only the error exists, so both content sub-tabs go and only "Fehler" is left.
            XrechnungTabs.TabPages.Remove(tXrechnungXml);
            XrechnungTabs.TabPages.Remove(tXrechnungOriginal);
            XrechnungErrorBrowser.DocumentText=Validation.xrechnungError;
            bSaveXrechnungError.Enabled=Validation.xrechnungError.StartsWith("<");
         }
         else
         {
            Tabs.TabPages.Remove(tXrechnung);
         }

         // ZUGFeRD
         if(Validation.zugferd!=null)
         {
            // Follows the XRechnung section step for step, with the ZUGFeRD fields.
            ZugferdBrowser.DocumentText=Validation.zugferd;
            ZugferdHost.Child=ZugferdViewer=new ICSharpCode.AvalonEdit.TextEditor();
            if(XmlHighlighter==null) XmlHighlighter=ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.GetDefinitionByExtension(".xml");
            ZugferdViewer.SyntaxHighlighting=XmlHighlighter;
            ZugferdViewer.FontFamily=new System.Windows.Media.FontFamily("Consolas");
            ZugferdViewer.FontSize=14;
            ZugferdViewer.Options.CutCopyWholeLine=true;
            ZugferdViewer.Options.EnableEmailHyperlinks=false;
            ZugferdViewer.Options.EnableHyperlinks=false;
            ZugferdViewer.ShowLineNumbers=true;
            ZugferdViewer.WordWrap=true;
            ZugferdViewer.IsReadOnly=true;
            ZugferdViewer.Text=Validation.zugferd;
            if(Validation.zugferdError==null)
            {
               ZugferdTabs.TabPages.Remove(tZugferdError);
            }
            else
            {
               ZugferdErrorBrowser.DocumentText=Validation.zugferdError;
               bSaveZugferdError.Enabled=Validation.zugferdError.StartsWith("<");
            }
         }
         else if(Validation.zugferdError!=null)
         {
            ZugferdTabs.TabPages.Remove(tZugferdXml);
            ZugferdTabs.TabPages.Remove(tZugferdOriginal);
            ZugferdErrorBrowser.DocumentText=Validation.zugferdError;
            bSaveZugferdError.Enabled=Validation.zugferdError.StartsWith("<");
         }
         else
         {
            Tabs.TabPages.Remove(tZugferd);
         }

         // XSL
         if(ErrorsAvailable && Record["xsl"]!=String.Empty)
         {
            XslHost.Child=XslViewer=new ICSharpCode.AvalonEdit.TextEditor();
            if(XslHighlighter==null )
            {
               // The definition is stored as a string resource, so it is encoded to UTF-8 and read
               // through an XmlReader in the shape HighlightingLoader expects.
               using(MemoryStream ms=new MemoryStream(Encoding.UTF8.GetBytes(cydavia.RestApi.Properties.Resources.xsl_xshd)))
               using(XmlReader reader=new XmlTextReader(ms))
               {
                  XslHighlighter=HighlightingLoader.Load(reader,ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance);
               }
               // Registering it lets the global HighlightingManager resolve ".xsl" by name and
               // extension as well.
               ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.RegisterHighlighting("xsl", new string[] { ".xsl" }, XslHighlighter);
            }
            XslViewer.SyntaxHighlighting=XslHighlighter;
            XslViewer.FontFamily=new System.Windows.Media.FontFamily("Consolas");
            XslViewer.FontSize=14;
            XslViewer.Options.CutCopyWholeLine=true;
            XslViewer.Options.EnableEmailHyperlinks=false;
            XslViewer.Options.EnableHyperlinks=false;
            XslViewer.ShowLineNumbers=true;
            XslViewer.WordWrap=true;
            XslViewer.IsReadOnly=true;
            XslViewer.Text=Record["xsl"];
            }
         else
         {
            Tabs.TabPages.Remove(tXsl);
            XslViewer=null;
            }

         // XML
         if(Validation.xml!=null)
         {
            // Same layout as XRechnung, except that an XML error goes to a centred label, which
            // has no save button.
            XmlBrowser.DocumentText=Validation.xml;
            XmlHost.Child=XmlViewer=new ICSharpCode.AvalonEdit.TextEditor();
            if(XmlHighlighter==null) XmlHighlighter=ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.GetDefinitionByExtension(".xml");
            XmlViewer.SyntaxHighlighting=XmlHighlighter;
            XmlViewer.FontFamily=new System.Windows.Media.FontFamily("Consolas");
            XmlViewer.FontSize=14;
            XmlViewer.Options.CutCopyWholeLine=true;
            XmlViewer.Options.EnableEmailHyperlinks=false;
            XmlViewer.Options.EnableHyperlinks=false;
            XmlViewer.ShowLineNumbers=true;
            XmlViewer.WordWrap=true;
            XmlViewer.IsReadOnly=true;
            XmlViewer.Text=Validation.xml;
            if(Validation.xmlError==null)
            {
               XmlTabs.TabPages.Remove(tXmlError);
            }
            else
            {
               lXmlError.Text=Validation.xmlError;
            }
         }
         else if(Validation.xmlError!=null)
         {
            XmlTabs.TabPages.Remove(tXmlXml);
            XmlTabs.TabPages.Remove(tXmlOriginal);
            lXmlError.Text=Validation.xmlError;
         }
         else
         {
            Tabs.TabPages.Remove(tXml);
         }

         // JSON
         if(Validation.json!=null)
         {
            JsonHost.Child=JsonViewer=new ICSharpCode.AvalonEdit.TextEditor();
            if(JsonHighlighter==null)
            {
               using(MemoryStream ms=new MemoryStream(Encoding.UTF8.GetBytes(cydavia.RestApi.Properties.Resources.json_xshd)))
               using(XmlReader reader=new XmlTextReader(ms))
               {
                  JsonHighlighter=HighlightingLoader.Load(reader,ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance);
               }
               ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.RegisterHighlighting("json", new string[] { ".json" }, JsonHighlighter);
            }
            JsonViewer.SyntaxHighlighting=JsonHighlighter;
            JsonViewer.FontFamily=new System.Windows.Media.FontFamily("Consolas");
            JsonViewer.FontSize=14;
            JsonViewer.Options.CutCopyWholeLine=true;
            JsonViewer.Options.EnableEmailHyperlinks=false;
            JsonViewer.Options.EnableHyperlinks=false;
            JsonViewer.ShowLineNumbers=true;
            JsonViewer.WordWrap=true;
            JsonViewer.IsReadOnly=true;

            // Parse failures are kept so they can be listed in the error tab after both viewers
            // are filled.
            Exception Exc = null;
            Exception ExcProcessed = null;
            try
            {
               // Round-trips the text through a dictionary to pretty-print it with indentation.
               // Text that is not a JSON object throws here.
               Dictionary<String,Object> dic = JsonConvert.DeserializeObject<Dictionary<String,Object>>(Validation.json);
               JsonViewer.Text = JsonConvert.SerializeObject(dic,Newtonsoft.Json.Formatting.Indented);
            }
            catch(Exception exc)
            {
               Exc = exc;
               // On failure the raw text is shown instead, with line feeds turned into CRLF.
               JsonViewer.Text=Validation.json.Replace("\n","\r\n");
            }

            if(Validation.jsonProcessed==null)
            {
               JsonTabs.TabPages.Remove(tJsonProcessed);
               JsonProcessedViewer = null;
            }
            else
            {
               JsonProcessedHost.Child=JsonProcessedViewer=new ICSharpCode.AvalonEdit.TextEditor();
               if(JsonHighlighter==null)
               {
                  using(MemoryStream ms=new MemoryStream(Encoding.UTF8.GetBytes(cydavia.RestApi.Properties.Resources.json_xshd)))
                  using(XmlReader reader=new XmlTextReader(ms))
                  {
                     JsonHighlighter=HighlightingLoader.Load(reader,ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance);
                  }
                  ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.RegisterHighlighting("json", new string[] { ".json" }, JsonHighlighter);
               }

               JsonProcessedViewer.SyntaxHighlighting=JsonHighlighter;
               JsonProcessedViewer.FontFamily=new System.Windows.Media.FontFamily("Consolas");
               JsonProcessedViewer.FontSize=14;
               JsonProcessedViewer.Options.CutCopyWholeLine=true;
               JsonProcessedViewer.Options.EnableEmailHyperlinks=false;
               JsonProcessedViewer.Options.EnableHyperlinks=false;
               JsonProcessedViewer.ShowLineNumbers=true;
               JsonProcessedViewer.WordWrap=true;
               JsonProcessedViewer.IsReadOnly=true;
               try
               {
                  Dictionary<String,Object> dic = JsonConvert.DeserializeObject<Dictionary<String,Object>>(Validation.jsonProcessed);
                  JsonProcessedViewer.Text = JsonConvert.SerializeObject(dic,Newtonsoft.Json.Formatting.Indented);
               }
               catch(Exception exc)
               {
                  ExcProcessed = exc;
                  JsonProcessedViewer.Text=Validation.jsonProcessed.Replace("\n","\r\n");
               }
            }

            // The error tab stays if any of three sources reported a problem. For example, a
            // jsonError "bad field" plus an unparsable processed JSON gives "bad field", a blank
            // line, then "Processed encoding error: …".
            if(Validation.jsonError==null && Exc==null && ExcProcessed==null)
            {
               JsonTabs.TabPages.Remove(tJsonError);
            }
            else
            {
               List<String> errors = new List<String>();
               if(Validation.jsonError!=null) errors.Add(Validation.jsonError);
               if(Exc!=null) errors.Add("Encoding error: "+Exc.Message);
               if(ExcProcessed!=null) errors.Add("Processed encoding error: "+ExcProcessed.Message);
               lJsonError.Text=String.Join("\r\n\r\n",errors);
            }
         }
         else if(Validation.jsonError!=null)
         {
            // Only the error exists. The viewers are nulled explicitly because readonly fields
            // cannot be assigned outside the constructor.
            JsonTabs.TabPages.Remove(tJsonJson);
            JsonTabs.TabPages.Remove(tJsonProcessed);
            lJsonError.Text=Validation.jsonError;
            JsonViewer = null;
            JsonProcessedViewer = null;
         }
         else
         {
            Tabs.TabPages.Remove(tJson);
            JsonViewer = null;
            JsonProcessedViewer = null;
         }

         // PDF
         if(Validation.pdf!=null)
         {
            // The file goes in the temp directory under a fresh GUID plus ".pdf", so every dialog
            // gets its own file.
            Pdf=Path.Combine(Path.GetTempPath(),Guid.NewGuid().ToString()+".pdf");
            Exception Exc = null;
            try
            {
               // Invalid base64 or a failed write lands in the catch below, which removes the PDF
               // viewer sub-tab and with it the only single-file save button for the PDF.
               File.WriteAllBytes(Pdf,Convert.FromBase64String(Validation.pdf));
               PdfBrowser.Navigate(Pdf);
            }
            catch(Exception exc)
            {
               Exc = exc;
               PdfTabs.TabPages.Remove(tPdfPdf);
            }
            // When both apply, the label shows pdfError, a blank line, and then "Encoding error:
            // …".
            if(Validation.pdfError==null && Exc==null)
            {
               PdfTabs.TabPages.Remove(tPdfError);
            }
            else
            {
               if(Validation.pdfError!=null) lPdfError.Text=Validation.pdfError;
               if(Exc!=null)
               {
                  if(Validation.pdfError!=null) lPdfError.Text+="\r\n\r\n";
                  lPdfError.Text+="Encoding error: "+Exc.Message;
               }
            }
         }
         else if(Validation.pdfError!=null)
         {
            PdfTabs.TabPages.Remove(tPdfPdf);
            lPdfError.Text=Validation.pdfError;
         }
         else
         {
            Tabs.TabPages.Remove(tPdf);
         }

         // HTML
         if(Validation.html!=null)
         {
            // Only the rendered page is shown. There is no source view for HTML.
            HtmlBrowser.DocumentText=Validation.html;
         }
         else
         {
            Tabs.TabPages.Remove(tHtml);
         }

         // PDFMAILER
         if(!String.IsNullOrWhiteSpace(Validation.pdfmailerConfig))
         {
            // A config that is empty or all whitespace counts as absent here. bSaveAll only checks
            // for null.
            iPdfmailer.Text=Validation.pdfmailerConfig;
         }
         else
         {
            Tabs.TabPages.Remove(tPdfmailer);
         }

         // Request
         if(!String.IsNullOrWhiteSpace(rec["request"]))
         {
            // The original request is taken from the record, not from the validation response, and
            // is pretty-printed the same way as the JSON tab.
            OriginalRequestHost.Child=OriginalRequestViewer=new ICSharpCode.AvalonEdit.TextEditor();

            if(JsonHighlighter==null)
            {
               using(MemoryStream ms=new MemoryStream(Encoding.UTF8.GetBytes(cydavia.RestApi.Properties.Resources.json_xshd)))
               using(XmlReader reader=new XmlTextReader(ms))
               {
                  JsonHighlighter=HighlightingLoader.Load(reader,ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance);
               }
               ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.RegisterHighlighting("json", new string[] { ".json" }, JsonHighlighter);
            }
            
            OriginalRequestViewer.SyntaxHighlighting=JsonHighlighter;
            OriginalRequestViewer.FontFamily=new System.Windows.Media.FontFamily("Consolas");
            OriginalRequestViewer.FontSize=14;
            OriginalRequestViewer.Options.CutCopyWholeLine=true;
            OriginalRequestViewer.Options.EnableEmailHyperlinks=false;
            OriginalRequestViewer.Options.EnableHyperlinks=false;
            OriginalRequestViewer.ShowLineNumbers=true;
            OriginalRequestViewer.WordWrap=true;
            OriginalRequestViewer.IsReadOnly=true;
            Exception Exc = null;
            Exception ExcProcessed = null;
            try
            {
               Dictionary<String,Object> dic = JsonConvert.DeserializeObject<Dictionary<String,Object>>(rec["request"]);
               OriginalRequestViewer.Text=JsonConvert.SerializeObject(dic,Newtonsoft.Json.Formatting.Indented);
            }
            catch(Exception exc)
            {
               Exc = exc;
               OriginalRequestViewer.Text=rec["request"].Replace("\n","\r\n");
            }

            if(!String.IsNullOrWhiteSpace(rec["processed"]))
            {
               ProcessedRequestHost.Child=ProcessedRequestViewer=new ICSharpCode.AvalonEdit.TextEditor();
               // No highlighter null check is needed here, because this branch loaded
               // JsonHighlighter a few lines above.
               ProcessedRequestViewer.SyntaxHighlighting=JsonHighlighter;
               ProcessedRequestViewer.FontFamily=new System.Windows.Media.FontFamily("Consolas");
               ProcessedRequestViewer.FontSize=14;
               ProcessedRequestViewer.Options.CutCopyWholeLine=true;
               ProcessedRequestViewer.Options.EnableEmailHyperlinks=false;
               ProcessedRequestViewer.Options.EnableHyperlinks=false;
               ProcessedRequestViewer.ShowLineNumbers=true;
               ProcessedRequestViewer.WordWrap=true;
               ProcessedRequestViewer.IsReadOnly=true;
               try
               {
                  Dictionary<String,Object> dic = JsonConvert.DeserializeObject<Dictionary<String,Object>>(rec["processed"]);
                  ProcessedRequestViewer.Text=JsonConvert.SerializeObject(dic,Newtonsoft.Json.Formatting.Indented);
               }
               catch(Exception exc)
               {
                  ExcProcessed = exc;
                  ProcessedRequestViewer.Text=rec["processed"].Replace("\n","\r\n");
               }
            }
            else
            {
               // Without processed data only Original and, if needed, Fehler are left.
               RequestTabs.TabPages.Remove(tProcessedRequest);
            }


            // Unlike the JSON section, a whitespace-only Validation.error counts as no error here
            // and hides the tab.
            if(String.IsNullOrWhiteSpace(Validation.error) && Exc==null && ExcProcessed==null)
            {
               RequestTabs.TabPages.Remove(tRequestError);
            }
            else
            {
               List<String> errors = new List<String>();
               if(!String.IsNullOrWhiteSpace(Validation.error)) errors.Add(Validation.error);
               if(Exc!=null) errors.Add("Encoding error: "+Exc.Message);
               if(ExcProcessed!=null) errors.Add("Processed encoding error: "+ExcProcessed.Message);
               lRequestError.Text=String.Join("\r\n\r\n",errors);
            }


         }
         else
         {
            // ProcessedRequestViewer keeps its initial null in this case.
            Tabs.TabPages.Remove(tRequest);
            OriginalRequestViewer=null;
         }


         // PHP stack and backend debugging
         if(!String.IsNullOrWhiteSpace(rec["stack"]))
         {
            // A multiline TextBox breaks lines only on CRLF, so bare line feeds are converted
            // before display.
            iStack.Text=rec["stack"].Replace("\n","\r\n");
         }
         else
         {
            Tabs.TabPages.Remove(tStack);
         }
         if(!String.IsNullOrWhiteSpace(rec["debug"]))
         {
            iDebug.Text=rec["debug"].Replace("\n","\r\n");
         }
         else
         {
            Tabs.TabPages.Remove(tDebug);
         }
      }

      /// <summary>
      /// Cleans up the temporary PDF once the dialog is closed.
      /// </summary>
      private void UploadDebugDialog_FormClosed(object sender,FormClosedEventArgs e)
      {
         if(Pdf!=null)
         {
            // The browser is moved away and disposed first so it no longer shows the file before
            // the delete.
            PdfBrowser.Navigate("about:blank");
            PdfBrowser.Dispose();
            try
            {
               // A failed delete is ignored, so closing the dialog never raises an error.
               File.Delete(Pdf);
            }
            catch { }
         }
      }

      // XRechnung
      private void bSaveXrechnung_Click(object sender,EventArgs e)
      {
         // Every single-save handler follows this pattern: cancelling the dialog does nothing,
         // otherwise Save writes the text. XmlSfd is shared by five handlers, so it keeps the file
         // name last chosen in any of them.
         if(XmlSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(XmlSfd.FileName,Validation.xrechnung);
      }

      // XRechnung error
      private void bSaveXrechnungError_Click(object sender,EventArgs e)
      {
         if(XmlSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(XmlSfd.FileName,Validation.xrechnungError);
      }

      // ZUGFeRD
      private void bSaveZugferd_Click(object sender,EventArgs e)
      {
         if(XmlSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(XmlSfd.FileName,Validation.zugferd);
      }

      // ZUGFeRD error
      private void bSaveZugferdError_Click(object sender,EventArgs e)
      {
         if(XmlSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(XmlSfd.FileName,Validation.zugferdError);
      }

      // XML
      private void bSaveXml_Click(object sender,EventArgs e)
      {
         if(XmlSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(XmlSfd.FileName,Validation.xml);
      }

      // JSON
      private void bSaveJson_Click(object sender, EventArgs e)
      {
         if(JsonSfd.ShowDialog()==DialogResult.Cancel) return;
         // Saves the JSON exactly as received, not the indented form shown in the viewer.
         Save(JsonSfd.FileName,Validation.json);
      }

      // Processed JSON
      private void tSaveJsonProcessed_Click(object sender, EventArgs e)
      {
         if(JsonSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(JsonSfd.FileName,Validation.jsonProcessed);
      }


      // PDF
      private void bSavePdf_Click(object sender, EventArgs e)
      {
         if(PdfSfd.ShowDialog()==DialogResult.Cancel) return;
         // Reads the temporary file back. This button lives on the PDF sub-tab, which is removed
         // when writing that file failed.
         Save(PdfSfd.FileName,File.ReadAllBytes(Pdf));
      }

      // HTML
      private void bSaveHtml_Click(object sender, EventArgs e)
      {
         if(HtmlSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(HtmlSfd.FileName,Validation.html);
      }

      // PDFMAILER
      private void bSavePdfmailer_Click(object sender,EventArgs e)
      {
         if(CfgSfd.ShowDialog()==DialogResult.Cancel) return;
         // Uses the cfg dialog, which has no RestoreDirectory setting, unlike the other save
         // dialogs.
         Save(CfgSfd.FileName,Validation.pdfmailerConfig);
      }

      // Original request
      private void bSaveOriginalRequest_Click(object sender,EventArgs e)
      {
         if(JsonSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(JsonSfd.FileName,Record["request"]);
      }

      // Processed request
      private void bSaveProcessedRequest_Click(object sender,EventArgs e)
      {
         if(JsonSfd.ShowDialog()==DialogResult.Cancel) return;
         // Saves the raw processed request text, not the pretty-printed version.
         Save(JsonSfd.FileName,Record["processed"]);
      }

      // Tab XSL
      private void bSaveXsl_Click(object sender,EventArgs e)
      {
         if(XslSfd.ShowDialog()==DialogResult.Cancel) return;
         Save(XslSfd.FileName,Record["xsl"]);
      }

      // Backend debugging
      private void bSaveDebug_Click(object sender,EventArgs e)
      {
         if(TxtSfd.ShowDialog()==DialogResult.Cancel) return;
         // Written through the text-file dialog, while bSaveAll gives the same content a ".log"
         // extension.
         Save(TxtSfd.FileName,Record["debug"]);
      }


      /// <summary>
      /// Loops until the write succeeds or the user cancels. Each failure shows the exception
      /// message with Retry and Cancel: Retry tries again, Cancel returns false. Success returns
      /// true.
      /// </summary>
      private Boolean Save(String file,String content)
      {
         while(true)
         try
         {
            // Any existing file is deleted before writing.
            if(File.Exists(file)) File.Delete(file);
            File.WriteAllText(file,content);
            return true;
         }
         catch(Exception ex)
         {
            if(MessageBox.Show(ex.Message,"Fehler beim Speichern",MessageBoxButtons.RetryCancel,MessageBoxIcon.Stop)==DialogResult.Cancel) return false;
         }
      }

      /// <summary>
      /// Same retry loop as the text overload, writing raw bytes. Used for the PDF.
      /// </summary>
      private Boolean Save(String file,Byte[] content)
      {
         while(true)
         try
         {
            if(File.Exists(file)) File.Delete(file);
            File.WriteAllBytes(file,content);
            return true;
         }
         catch(Exception ex)
         {
            if(MessageBox.Show(ex.Message,"Fehler beim Speichern",MessageBoxButtons.RetryCancel,MessageBoxIcon.Stop)==DialogResult.Cancel) return false;
         }
      }

      // All
      private void bSaveAll_Click(object sender,EventArgs e)
      {
         // Exports every available artefact into one chosen folder. The files share a base name
         // built from the validation id.
         if(fbd.ShowDialog()==DialogResult.Cancel) return;
         // For example, folder C:\out and id 42 give C:\out\42, so the files become
         // 42.xrechnung.xml, 42.json, 42.pdf and so on.
         String file=Path.Combine(fbd.SelectedPath,Validation.id.ToString());
         // A Save that the user cancels returns false and ends the whole export, so the files
         // after it are not written.
         if(Validation.xrechnung!=null && !Save(file+".xrechnung.xml",Validation.xrechnung)) return;
         // Validation reports are exported only when they start with "<", the same test that
         // enables their single save button.
         if(Validation.xrechnungError!=null && Validation.xrechnungError.StartsWith("<") && !Save(file+".xrechnung.validation.xml",Validation.xrechnungError)) return;
         if(Validation.zugferd!=null && !Save(file+".zugferd.xml",Validation.zugferd)) return;
         if(Validation.zugferdError!=null && Validation.zugferdError.StartsWith("<") && !Save(file+".zugferd.validation.xml",Validation.zugferdError)) return;
         if(Validation.xml!=null && !Save(file+".xml",Validation.xml)) return;
         if(Record["xsl"]!=String.Empty && !Save(file+".xsl",Record["xsl"])) return;
         if(Validation.json!=null && !Save(file+".json",Validation.json)) return;
         if(Validation.jsonProcessed!=null && !Save(file+".processed.json",Validation.jsonProcessed)) return;
         if(Validation.html!=null && !Save(file+".html",Validation.html)) return;
         // A PDF that couldn't be decoded has a temp path but no temp file.
         if(Pdf!=null && File.Exists(Pdf) && !Save(file+".pdf",File.ReadAllBytes(Pdf))) return;
         // This result is not checked, so cancelling here still moves on to the remaining files.
         if(Validation.pdfmailerConfig!=null) Save(file+".cfg",Validation.pdfmailerConfig);
         // Debug output is exported with a ".log" extension.
         if(Record["debug"]!=String.Empty && !Save(file+".log",Record["debug"])) return;
         // The request files come last and their results are not checked either. The processed
         // request is written only together with a non-blank original.
         if(!String.IsNullOrWhiteSpace(Record["request"]))
         {
            Save(file+".request.json",Record["request"]);
            if(!String.IsNullOrWhiteSpace(Record["processed"])) Save(file+".request.processed.json",Record["processed"]);
         }
      }
   }
}
