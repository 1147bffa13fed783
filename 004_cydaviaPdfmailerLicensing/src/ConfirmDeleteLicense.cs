using System;
using System.Windows.Forms;

namespace cydavia.PdfmailerLicensing
{
	/// <summary>
	/// Asks to type "Lizenz löschen" before licences are deleted.
	/// </summary>
	public class ConfirmDeleteLicense : Form
	{
		private const string Phrase = "Lizenz löschen";
		private readonly TextBox iConfirm = new TextBox { Location = new System.Drawing.Point(12, 60), Width = 300 };
		private readonly Button bDelete = new Button { Text = "&Löschen", Location = new System.Drawing.Point(156, 92), Enabled = false };
		private readonly Button bCancel = new Button { Text = "&Abbrechen", Location = new System.Drawing.Point(237, 92), DialogResult = DialogResult.Cancel };

		public ConfirmDeleteLicense()
		{
			// Starts as cancelled, so every way of closing but the delete button is a refusal.
			Cancelled = true;
			Text = "Lizenz löschen";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(324, 127);
			Controls.Add(new Label { Text = "Die Lizenz wird endgültig gelöscht. Geben Sie zur Bestätigung \"" + Phrase + "\" ein:", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(300, 40) });
			Controls.Add(iConfirm);
			Controls.Add(bDelete);
			Controls.Add(bCancel);
			CancelButton = bCancel;
			// The phrase must match exactly.
			iConfirm.TextChanged += (s, e) => bDelete.Enabled = iConfirm.Text == Phrase;
			bDelete.Click += (s, e) => { Cancelled = false; Close(); };
		}

		public bool Cancelled { get; private set; }

		public static bool GetConfirmation()
		{
			using (var dialog = new ConfirmDeleteLicense())
			{
				dialog.ShowDialog();
				return !dialog.Cancelled;
			}
		}
	}
}
