using System.Linq;
using System.Windows.Forms;
using cydavia.PdfmailerLicensing;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    [Collection("server")]
    public class LicensingTests
    {
        public LicensingTests(Server server) { Server.Login(); }

        private static string[] Ids(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();

        private static string Enabled(ListView list, string id) => list.Items.Cast<ListViewItem>().Single(i => i.Text == id).SubItems[4].Text;

        [Fact]
        public void LicencesAreListedSearchedViewedActivatedAndDeactivated()
        {
            string options = null;
            Ui.Run(() =>
            {
                var main = Ui.Host(new PdfmailerLicensing.PdfmailerLicensing());
                var active = ((Control)main.Current).Controls[0];
                var list = Ui.Get<ListView>(active, "LicenseList");
                Ui.Wait(1000);
                Assert.Subset(new System.Collections.Generic.HashSet<string>(Ids(list)), new System.Collections.Generic.HashSet<string> { "500", "501", "502" });
                Ui.Get<ToolStripTextBox>(active, "iQuery").Text = "beispiel";
                Ui.Wait(1000);
                Assert.Equal(new[] { "501" }, Ids(list));
                Ui.Select(list, "501");
                Assert.True(Ui.Get<ToolStripButton>(active, "bView").Enabled);
                Ui.Get<ToolStripButton>(active, "bView").PerformClick();
                Ui.Select(list, "501");
                Ui.Get<ToolStripMenuItem>(active, "bActivate").PerformClick();
                Ui.Wait(1000);
                Assert.Equal("X", Enabled(list, "501"));
                Ui.Select(list, "501");
                Ui.Get<ToolStripMenuItem>(active, "bDeactivate").PerformClick();
                Ui.Wait(1000);
                Assert.Equal("-", Enabled(list, "501"));
                main.Close();
            }, f =>
            {
                if (f is PdfmailerLicenseOptionsDialog o) options = o.LicenseOptions;
                return f is PdfmailerLicenseOptionsDialog ? null : "Yes";
            });
            Assert.Contains("licenseeCount=25", options);
        }

        [Fact]
        public void ALicenceIsDeletedAfterBothConfirmations()
        {
            int id = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("form"), "AddData", new Ini { { "sid", Server.Sid }, { "portal", "-1" }, { "form", "412" }, { "data", new Ini { { "company", "Weg GmbH" }, { "options", "[license]\r\nproduct=Free" }, { "cancelled", "0" }, { "created", "1764000000" }, { "expires", "0" } }.AsString } });
            Ui.Run(() =>
            {
                var main = Ui.Host(new PdfmailerLicensing.PdfmailerLicensing());
                var active = ((Control)main.Current).Controls[0];
                var list = Ui.Get<ListView>(active, "LicenseList");
                Ui.Wait(1000);
                Ui.Select(list, id.ToString());
                Ui.Get<ToolStripButton>(active, "bDelete").PerformClick();
                Ui.Wait(1000);
                Assert.DoesNotContain(id.ToString(), Ids(list));
                main.Close();
            }, f =>
            {
                if (!(f is ConfirmDeleteLicense)) return "Yes";
                Ui.All(f).OfType<TextBox>().Single().Text = "Lizenz löschen";
                return "Löschen";
            });
        }
    }
}
