// Stand-in for the outside programs PuTTY and WinSCP, which the portal server plug-in starts
// beside the management program: it shows the command line it was given, and nothing more.
using System;
using System.Windows.Forms;

static class ShowCommandLine
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.Run(new Form
        {
            Text = System.IO.Path.GetFileName(Application.ExecutablePath) + " (stand-in)",
            ClientSize = new System.Drawing.Size(600, 120),
            Controls = { new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, Text = string.Join(" ", args) } }
        });
    }
}
