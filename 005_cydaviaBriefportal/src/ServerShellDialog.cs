/*
 * Runs one command as root over SSH on a background task that the constructor starts, and streams
 * the output lines into a read-only text box through Append, which hands each update to the UI
 * thread. Closing the form disposes the client and so ends the connection.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Renci.SshNet;

namespace cydavia.Briefportal {
	/// <summary>
	/// Führt einen Befehl als root per SSH auf dem Server aus und zeigt die Ausgabe, während sie
	/// eintrifft; Schließen beendet die Verbindung.
	/// </summary>
	public class ServerShellDialog : Form {
		private readonly TextBox iOutput = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f) };
		private readonly SshClient Ssh;

		public ServerShellDialog(string ip, string pwd, string cmd) {
			Text = "root@" + ip + ": " + cmd;
			ClientSize = new System.Drawing.Size(800, 500);
			Controls.Add(iOutput);
			Ssh = new SshClient(ip, "root", pwd);
			Task.Run(() => {
				try {
					Ssh.Connect();
					using (var command = Ssh.CreateCommand(cmd)) {
						var result = command.BeginExecute();
						using (var reader = new StreamReader(command.OutputStream)) {
							// Keeps reading until the command has finished and its output stream
							// is drained. When no line is ready, it sleeps 100 ms instead of
							// spinning.
							while (!result.IsCompleted || !reader.EndOfStream) {
								string line = reader.ReadLine();
								if (line != null) Append(line + "\r\n");
								else System.Threading.Thread.Sleep(100);
							}
						}
						Append(command.EndExecute(result) + command.Error);
					}
				} catch (Exception ex) {
					Append(ex.Message + "\r\n");
				}
			});
		}

		/// <summary>
		/// Hängt Text an die Ausgabe an
		/// </summary>
		private void Append(string text) {
			// Text that arrives after the form is disposed is dropped, as is text for which
			// BeginInvoke throws InvalidOperationException because the window has no handle, so
			// the background task never fails here.
			if (IsDisposed || text == "") return;
			try {
				BeginInvoke(new Action(() => iOutput.AppendText(text)));
			} catch (InvalidOperationException) {
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e) {
			Ssh.Dispose();
			base.OnFormClosed(e);
		}
	}
}
