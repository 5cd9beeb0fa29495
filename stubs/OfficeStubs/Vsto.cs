// Stand-in for the VSTO runtime (Microsoft.Office.Tools): the ribbon controls that the designer
// file builds, and the add-in base that the host loads as Office would. A control raises
// StateChanged when Checked, Enabled or Image changes, from whatever thread sets it, so that the
// host can show it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Ribbon
{
    public interface IRibbonExtension
    {
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonFactory
    {
        /// <summary>The ribbons made with this factory, as the add-in's ribbon collection finds them.</summary>
        internal List<RibbonBase> Ribbons { get; } = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonToggleButton CreateRibbonToggleButton() => new RibbonToggleButton();
    }

    /// <summary>Office lays the ribbon out itself; the layout calls have nothing to hold back.</summary>
    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonComponent
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public class RibbonButton : RibbonComponent
    {
        private bool _enabled = true;
        private Image _image;

        public event EventHandler StateChanged;
        public event RibbonControlEventHandler Click;

        public string OfficeImageId { get; set; }
        public bool ShowImage { get; set; }
        public bool Enabled { get => _enabled; set => Set(ref _enabled, value); }
        public Image Image { get => _image; set => Set(ref _image, value); }

        /// <summary>What Office does when the user clicks the control.</summary>
        public virtual void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            StateChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonToggleButton : RibbonButton
    {
        private bool _checked;

        public bool Checked { get => _checked; set => Set(ref _checked, value); }

        /// <summary>As in Office, a click flips Checked, then raises Click.</summary>
        public override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class RibbonBase : RibbonComponent, IRibbonExtension
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;

        internal void PerformLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory _factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            _factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase => _factory.Ribbons.OfType<T>().FirstOrDefault();
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() => _ribbonFactory;
    }

    public abstract class OutlookAddInBase
    {
        protected OutlookAddInBase(Interop.Outlook.Application application)
        {
            Application = application;
        }

        public Interop.Outlook.Application Application { get; }

        public event EventHandler Startup;

        protected virtual IRibbonExtension[] CreateRibbonObjects() => new IRibbonExtension[0];

        /// <summary>
        /// What Office does when it loads the add-in: takes its ribbons, runs Startup, then raises
        /// each ribbon's Load.
        /// </summary>
        public RibbonBase[] Start()
        {
            var ribbons = CreateRibbonObjects().Cast<RibbonBase>().ToArray();
            Startup?.Invoke(this, EventArgs.Empty);
            foreach (var ribbon in ribbons)
            {
                ribbon.PerformLoad();
            }
            return ribbons;
        }
    }
}
