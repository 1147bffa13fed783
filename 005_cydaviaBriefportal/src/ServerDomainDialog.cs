/*
 * Asks for one more domain of the server and accepts it only when CheckDns on the given
 * ServerDialog returns true. OK is enabled only for input that is not blank. A failed check leaves
 * the dialog open with Cancelled still true, so the user can change the entry or cancel.
 */
using System;
using System.Windows.Forms;

namespace cydavia.Briefportal {
	/// <summary>
	/// Weitere Domain des Servers eingeben; sie wird nur nach bestandener DNS-Prüfung übernommen
	/// </summary>
	public class ServerDomainDialog : Form {
		private readonly TextBox iDomain = new TextBox { Location = new System.Drawing.Point(80, 12), Width = 240 };
		private readonly Button bOk = new Button { Text = "&OK", Location = new System.Drawing.Point(164, 44), Enabled = false };
		private readonly Button bCancel = new Button { Text = "Abbre&chen", Location = new System.Drawing.Point(245, 44), DialogResult = DialogResult.Cancel };

		public ServerDomainDialog(ServerDialog server) {
			Cancelled = true;
			Text = "Domain";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(332, 79);
			Controls.Add(new Label { Text = "Domain:", Location = new System.Drawing.Point(12, 15), AutoSize = true });
			Controls.AddRange(new Control[] { iDomain, bOk, bCancel });
			AcceptButton = bOk;
			CancelButton = bCancel;
			// The check uses the trimmed text, so input made only of spaces keeps OK disabled.
			iDomain.TextChanged += (s, e) => bOk.Enabled = iDomain.Text.Trim() != "";
			bOk.Click += (s, e) => {
				// When the check fails, the handler returns without closing, and the dialog stays
				// open.
				if (!server.CheckDns(Domain)) return;
				Cancelled = false;
				Close();
			};
		}

		public bool Cancelled { get; private set; }
		/// <summary>
		/// Leading and trailing spaces are removed both for the DNS check and for the caller.
		/// </summary>
		public string Domain => iDomain.Text.Trim();
	}
}
