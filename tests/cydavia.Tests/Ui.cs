using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cydavia.Tests
{
    /// <summary>
    /// Runs test code on one UI thread and answers the modal windows it opens, as a user would.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        static Ui()
        {
            var t = new Thread(() => { foreach (var a in Queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>Texts of the message boxes seen by the last Run: "caption: text".</summary>
        public static List<string> Boxes { get; } = new List<string>();

        /// <summary>
        /// Runs the action; every modal window that opens meanwhile goes to the handler (a message
        /// box is answered with the button whose text the handler returns; null closes it).
        /// </summary>
        public static T Run<T>(Func<T> action, Func<Form, string> handler = null)
        {
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEventSlim();
            Queue.Add(() =>
            {
                Boxes.Clear();
                var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || !f.Modal || !seen.Add(f)) continue;
                        // Answered once the tick is over, so a window it opens is seen by the next tick.
                        f.BeginInvoke(new Action(() =>
                        {
                            bool box = f.GetType().Name.Contains("MessageBox");
                            if (box) Boxes.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f));
                            var answer = handler?.Invoke(f);
                            var button = All(f).OfType<Button>().FirstOrDefault(b => answer != null && b.Text.Replace("&", "") == answer);
                            if (button != null) button.PerformClick();
                            else if (box || answer == null) f.Close();
                        }));
                    }
                };
                timer.Start();
                try { result = action(); }
                catch (Exception ex) { error = ex; }
                timer.Dispose();
                done.Set();
            });
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the UI did not finish");
            if (error != null) throw new Exception("UI action failed", error);
            return result;
        }

        public static void Run(Action action, Func<Form, string> handler = null) => Run(() => { action(); return 0; }, handler);

        /// <summary>A control or other field of a form, by its name in the designer code.</summary>
        public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(owner);

        /// <summary>Calls an event handler of a form, as a click on a link or menu of it does.</summary>
        public static void Call(object owner, string method, params object[] args)
        {
            var m = owner.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            m.Invoke(owner, args.Length > 0 ? args : new object[m.GetParameters().Length]);
        }

        /// <summary>Shows a form as a user sees it, so that its buttons can be clicked.</summary>
        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Lets the UI work for a while, as a user's pause does.</summary>
        public static void Wait(int ms = 500)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>The control that the plugin shown in the main window hosts now.</summary>
        public static Control Active(OpenPortal.MainForm main) => ((Control)main.Current).Controls[0];

        /// <summary>A list of the control the plugin hosts now.</summary>
        public static ListView List(OpenPortal.MainForm main, string name) => Get<ListView>(Active(main), name);

        /// <summary>Clicks a toolbar button or menu item of the control the plugin hosts now.</summary>
        public static void Click(OpenPortal.MainForm main, string button)
        {
            Get<ToolStripItem>(Active(main), button).PerformClick();
            Wait(100);
        }

        /// <summary>Answers every question with Yes.</summary>
        public static string Yes(Form f) => "Yes";

        /// <summary>Shows a plugin in the program's main window.</summary>
        public static OpenPortal.MainForm Host(OpenPortal.IManagementPlugin plugin)
        {
            var main = Shown(new OpenPortal.MainForm(new[] { plugin }));
            main.Show(plugin);
            Wait(200);
            return main;
        }

        /// <summary>The texts of a list's rows, a column each joined by "|".</summary>
        public static string[] Rows(ListView list) => list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();

        /// <summary>Selects the list items with this text in one of their columns.</summary>
        public static void Select(ListView list, params string[] texts)
        {
            foreach (ListViewItem i in list.Items) i.Selected = i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => texts.Contains(s.Text));
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>The repository root, found above the test assembly.</summary>
        public static string Root
        {
            get
            {
                var d = AppDomain.CurrentDomain.BaseDirectory;
                while (!System.IO.File.Exists(System.IO.Path.Combine(d, "cydavia.sln"))) d = System.IO.Path.GetDirectoryName(d);
                return d;
            }
        }
    }
}
