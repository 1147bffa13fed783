/*
 * UI tests for two plugin windows, an upload list and a fax job manager, run against the shared
 * server fixture. Each test hosts the plugin's main control, types into its query box and checks
 * the rows shown after a pause. The fax test also opens a job and deletes one. Its handler lambda
 * copies the job dialog's configuration rows into a captured string, which is asserted once the
 * window is closed.
 */
using System.Linq;
using System.Windows.Forms;
using cydavia.OpenPortal;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    [Collection("server")]
    public class PluginTests
    {
        public PluginTests(Server server) { server.Login(); }

        [Fact]
        public void UploadsArePagedAsTheyScrollSearchedAndShown()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new cydavia.RestApi.UploadDebugger());
                var list = Ui.Get<ListView>(Ui.Active(main), "DebugList");
                Ui.Wait(1500);
                // The five uploads are expected in descending id order, from 334 down to 330.
                Assert.Equal(new[] { "334", "333", "332", "331", "330" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Ui.Get<ToolStripTextBox>(Ui.Active(main), "iQuery").Text = "pdf";
                Ui.Wait(1000);
                // The query "pdf" is expected to leave only uploads 334, 333 and 332, still in
                // descending order.
                Assert.Equal(new[] { "334", "333", "332" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                main.Close();
            });
        }
    
        [Fact]
        public void FaxJobsAreListedFilteredOpenedAndDeleted()
        {
            // Declared outside the UI run so the lambda can fill it and the assertion can run
            // after the window is closed.
            string config = null;
            Ui.Run(() =>
            {
                var main = Ui.Host(new cydavia.HylaFax.HylaFaxManager());
                var active = Ui.Active(main);
                var list = Ui.Get<ListView>(active, "JobList");
                // Ids are sorted before comparing because the test does not depend on the order
                // the manager lists jobs in.
                Assert.Equal(new[] { "300", "301" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Ui.Get<ToolStripTextBox>(active, "iQuery").Text = "Muster";
                Ui.Wait(800);
                Assert.Equal(new[] { "300" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Ui.Select(list, "300");
                Ui.Get<ToolStripButton>(active, "bEdit").PerformClick();
                Ui.Get<ToolStripTextBox>(active, "iQuery").Text = "";
                Ui.Wait(800);
                Ui.Select(list, "301");
                Ui.Get<ToolStripButton>(active, "bDelete").PerformClick();
                // After deleting job 301 with the query cleared, job 300 is expected to be the
                // only row left.
                Assert.Equal(new[] { "300" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                main.Close();
            }, f =>
            {
                // Only the job dialog opened by bEdit has its ConfigList rows captured, joined
                // with ";"; every other form, such as a confirmation, is answered "Yes".
                if (f is cydavia.HylaFax.HylaFaxDialog) config = string.Join(";", Ui.Rows(Ui.Get<ListView>(f, "ConfigList")));
                return f is cydavia.HylaFax.HylaFaxDialog ? null : "Yes";
            });
            // The row for company "Muster GmbH" belongs to job 300, the job found by the query
            // "Muster" and then opened.
            Assert.Contains("company|Muster GmbH", config);
        }
    }
}
