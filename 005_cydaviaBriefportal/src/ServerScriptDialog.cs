/*
 * Shows a script in an editable monospace box and reports how the user closed the window. Callers
 * read Cancelled, Script, Save and FileName after it closes. Cancelled starts true and only the
 * run button clears it, so the cancel button, Escape and the close box all leave it true.
 */
using System;
using System.Windows.Forms;

namespace cydavia.Briefportal {
	/// <summary>
	/// Script eingeben, auf Wunsch unter einem Dateinamen im Script-Ordner speichern
	/// </summary>
	public class ServerScriptDialog : Form {
		private readonly TextBox iScript = new TextBox { Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f) };
		private readonly CheckBox iSave = new CheckBox { Text = "Speichern als:", AutoSize = true, Location = new System.Drawing.Point(8, 10) };
		private readonly TextBox iFileName = new TextBox { Location = new System.Drawing.Point(120, 8), Width = 250, Enabled = false };
		private readonly Button bRun = new Button { Text = "&Ausführen", Location = new System.Drawing.Point(480, 6) };
		private readonly Button bCancel = new Button { Text = "Abbre&chen", Location = new System.Drawing.Point(560, 6), DialogResult = DialogResult.Cancel };

		public ServerScriptDialog(string script) {
			Cancelled = true;
			Text = "Script ausführen";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(640, 400);
			var bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
			bottom.Controls.AddRange(new Control[] { iSave, iFileName, bRun, bCancel });
			// The fill text box is added before the bottom panel so the panel docks first and the
			// text box takes only the space left above it.
			Controls.Add(iScript);
			Controls.Add(bottom);
			CancelButton = bCancel;
			iScript.Text = script;
			// The file name box is editable only while the save box is ticked, and it starts
			// disabled to match the unticked box.
			iSave.CheckedChanged += (s, e) => iFileName.Enabled = iSave.Checked;
			bRun.Click += (s, e) => { Cancelled = false; Close(); };
		}

		public bool Cancelled { get; set; }
		public string Script => iScript.Text;
		public bool Save => iSave.Checked;
		public string FileName => iFileName.Text;
	}
}
