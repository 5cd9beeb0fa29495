using System.Windows.Forms;
using Shared.Licensing.Client;

namespace OutlookReports.License.ExpirationNotifier
{
    public interface IExpirationNotifier
    {
        void Notify();
    }

    public class LicenseExpirationNotifier : IExpirationNotifier
    {
        private readonly ILicenseManager _licenseManager;

        public LicenseExpirationNotifier(ILicenseManager licenseManager)
        {
            _licenseManager = licenseManager;
        }

        /// <summary>
        /// Says so when no valid licence is present, and returns once the message is closed.
        /// </summary>
        public void Notify()
        {
            if (!_licenseManager.IsLicensed)
            {
                MessageBox.Show("No valid licence is present for " + Constants.License_ProductName + ".", ReportsRibbon.TalnelioOutlookReports, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
