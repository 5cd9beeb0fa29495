// Stand-in for Outlook: loads the add-in as Office would, over the profile file named on the
// command line, and shows one window: the add-in's ribbon above the profile's folder tree. The
// selected folder is the explorer's current folder.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using OutlookReports;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new HostWindow(new Outlook.Application(args[0])));
        }
    }

    public class HostWindow : Form
    {
        private readonly Outlook.Application _outlook;

        public HostWindow(Outlook.Application outlook)
        {
            _outlook = outlook;
            Text = "Outlook - " + outlook.Session.CurrentProfileName;
            ClientSize = new Size(1100, 560);

            var tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            tree.Nodes.AddRange(outlook.Session.Folders.Select(FolderNode).ToArray());
            tree.AfterSelect += (sender, e) => _outlook.ActiveExplorer().CurrentFolder = (Outlook.MAPIFolder)e.Node.Tag;
            tree.ExpandAll();
            Controls.Add(tree);

            var ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            var ribbons = new ThisAddIn(new Microsoft.Office.Tools.Outlook.Factory(), outlook).Start();
            foreach (var group in ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).Where(g => g.Items.Count > 0))
            {
                var box = new GroupBox { Text = group.Label, AutoSize = true };
                var items = new FlowLayoutPanel { Location = new Point(6, 20), AutoSize = true, MaximumSize = new Size(360, 0) };
                items.Controls.AddRange(group.Items.Select(ControlFor).ToArray());
                box.Controls.Add(items);
                ribbon.Controls.Add(box);
            }
            Controls.Add(ribbon);

            tree.SelectedNode = tree.Nodes[0].FirstNode ?? tree.Nodes[0];
        }

        private static TreeNode FolderNode(Outlook.MAPIFolder folder)
        {
            return new TreeNode(folder.Name, folder.Folders.Select(FolderNode).ToArray()) { Tag = folder };
        }

        /// <summary>
        /// A toggle is a button that stays pressed; each shows what the add-in sets, from any thread.
        /// </summary>
        private Control ControlFor(RibbonButton item)
        {
            var toggle = item as RibbonToggleButton;
            ButtonBase control = toggle != null
                ? (ButtonBase)new CheckBox { Appearance = Appearance.Button, AutoCheck = false }
                : new Button();
            control.Text = item.Label;
            control.AutoSize = true;
            control.TextImageRelation = TextImageRelation.ImageBeforeText;
            control.Click += (sender, e) => item.PerformClick();
            Action show = () =>
            {
                control.Enabled = item.Enabled;
                control.Image = item.Image;
                if (toggle != null) ((CheckBox)control).Checked = toggle.Checked;
            };
            show();
            item.StateChanged += (sender, e) =>
            {
                if (control.InvokeRequired) control.BeginInvoke(show);
                else show();
            };
            return control;
        }
    }
}
