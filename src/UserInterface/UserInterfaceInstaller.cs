/*
 * Registers licensing components with Windsor: a singleton license manager, a singleton presenter
 * reachable through a typed factory, and a transient About view.
 */
using Castle.Core;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using OutlookReports.License;
using Shared.Licensing.Client;

namespace OutlookReports.UserInterface
{
  public class UserInterfaceInstaller : IWindsorInstaller
  {
    public void Install(IWindsorContainer container, IConfigurationStore store)
    {
      // Because the manager is a singleton, this factory method runs on first resolve only.
      container
        .Register(Component.For<ILicenseManager>()
          .UsingFactoryMethod(_ => new LicenseManagerProvider().CreateLocalUser(Constants.License_ProductName, Constants.License_ProductVersion))
          .LifeStyle.Singleton
        );

      container.Register(
        Component.For<ILicensePresenter>().ImplementedBy<LicensePresenter>().LifeStyle.Singleton,
        Component.For<ILicensePresenterFactory>().AsFactory());

      // IgnoreBase skips property injection for properties inherited from base classes, and each
      // resolve yields a new About.
      container.Register(Component.For<ILicenseView>().ImplementedBy<About>().Properties(PropertyFilter.IgnoreBase).LifeStyle.Transient);
    }
  }
}
