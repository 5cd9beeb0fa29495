using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OutlookReports.License;
using OutlookReports.License.ExpirationNotifier;
using Shared.Licensing.Client;
using Xunit;

namespace OutlookReports.Tests
{
    public class LicenseTests
    {
        private static Thread RunOnNewThread(ThreadStart action)
        {
            var thread = new Thread(action);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        [Fact]
        public void AboutShowsTheRefusedLicenceAndOpensANewWindowEachTime()
        {
            var ribbon = Host.Start(Host.WriteProfile("<folder name='Anna'/>"));

            var click = RunOnNewThread(ribbon.aboutButton.PerformClick);
            var about = Host.NextDialog();
            Host.WaitUntil(() => about.Controls.OfType<Label>().Any(l => l.Text == "Not licensed"));
            var texts = about.Controls.OfType<Label>().Select(l => l.Text).ToList();
            Host.ClickOk(about);
            Assert.True(click.Join(5000));

            Assert.Equal(new[] { Constants.License_ProductName, "Version " + Constants.License_ProductVersion, "Not licensed" }, texts);
            Assert.True(about.IsDisposed);

            click = RunOnNewThread(ribbon.aboutButton.PerformClick);
            var second = Host.NextDialog();
            Host.ClickOk(second);
            Assert.True(click.Join(5000));
            Assert.NotSame(about, second);
        }

        [Fact]
        public void NotifySaysNoLicenceIsPresentAndReturnsOnceClosed()
        {
            var licenseManager = new LicenseManagerProvider().CreateLocalUser(Constants.License_ProductName, Constants.License_ProductVersion);
            var notify = RunOnNewThread(new LicenseExpirationNotifier(licenseManager).Notify);

            var message = Host.NextDialog();
            Assert.Equal(ReportsRibbon.TalnelioOutlookReports, message.Text);
            Assert.True(notify.IsAlive);
            Host.ClickOk(message);
            Assert.True(notify.Join(5000));
        }
    }
}
