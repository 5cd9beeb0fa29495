using System;
using System.Windows.Forms;

namespace OutlookReports.License
{
    public interface ILicensePresenterFactory
    {
        ILicensePresenter CreateLicensePresenter();
    }

    public interface ILicensePresenter
    {
        void showAbout();
        void Clear();
    }

    public interface ILicenseView : IDisposable
    {
        DialogResult ShowDialog();
    }

    public class LicensePresenter : ILicensePresenter
    {
        private readonly Func<ILicenseView> _createView;
        private ILicenseView _view;

        public LicensePresenter(Func<ILicenseView> createView)
        {
            _createView = createView;
        }

        public void showAbout()
        {
            if (_view == null)
            {
                _view = _createView();
            }
            _view.ShowDialog();
        }

        /// <summary>
        /// Lets go of the view, so the next About opens a new window.
        /// </summary>
        public void Clear()
        {
            if (_view != null)
            {
                _view.Dispose();
                _view = null;
            }
        }
    }
}
