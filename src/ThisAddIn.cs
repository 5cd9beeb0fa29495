using System;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Microsoft.Office.Tools.Ribbon;
using OutlookReports.License.ExpirationNotifier;
using OutlookReports.UserInterface;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookReports
{
    public partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {
        private readonly IWindsorContainer _container = new WindsorContainer();

        public ThisAddIn(Microsoft.Office.Tools.Outlook.Factory factory, Outlook.Application application)
            : base(application)
        {
            Globals.Factory = factory;
            Startup += ThisAddIn_Startup;
        }

        /// <summary>
        /// The Outlook application that the report's worker thread logs on to.
        /// </summary>
        public static Outlook.Application CurrentApplication { get; private set; }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            CurrentApplication = Application;
        }

        protected override IRibbonExtension[] CreateRibbonObjects()
        {
            _container.AddFacility<TypedFactoryFacility>();
            _container.Install(new UserInterfaceInstaller());
            _container.Register(
                Component.For<IExpirationNotifier>().ImplementedBy<LicenseExpirationNotifier>(),
                Component.For<ReportsRibbon>());
            return new IRibbonExtension[] { _container.Resolve<ReportsRibbon>() };
        }
    }

    internal sealed partial class Globals
    {
        internal static Microsoft.Office.Tools.Outlook.Factory Factory { get; set; }
    }

    internal sealed partial class ThisRibbonCollection : RibbonCollectionBase
    {
        internal ThisRibbonCollection(RibbonFactory factory)
            : base(factory)
        {
        }
    }
}
