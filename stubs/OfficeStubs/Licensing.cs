// Stand-in for the maker's licensing client (Shared.Licensing.Client). It always refuses: whatever
// it is asked, no valid licence is present.
namespace Shared.Licensing.Client
{
    public interface ILicenseManager
    {
        bool IsLicensed { get; }
    }

    public class LicenseManagerProvider
    {
        public ILicenseManager CreateLocalUser(string productName, string productVersion) => new RefusingLicenseManager();

        private class RefusingLicenseManager : ILicenseManager
        {
            public bool IsLicensed => false;
        }
    }
}
