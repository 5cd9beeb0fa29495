namespace OutlookReports
{
    partial class ReportsRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsRibbon));
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.toggleButtonAllMailboxes = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonCurrentMailbox = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonCurrentFolder = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonSubfolders = this.Factory.CreateRibbonToggleButton();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.toggleButtonDayOfWeek = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonWeek = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonMonth = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonFrom = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonHour = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonDayOfYear = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonDayOfMonth = this.Factory.CreateRibbonToggleButton();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.group5 = this.Factory.CreateRibbonGroup();
            this.aboutButton = this.Factory.CreateRibbonButton();
            this.generateButton = this.Factory.CreateRibbonButton();
            this.group4 = this.Factory.CreateRibbonGroup();
            this.toggleButton7days = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonLastMonth = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonAllItems = this.Factory.CreateRibbonToggleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toggleButtonCategory = this.Factory.CreateRibbonToggleButton();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.group3.SuspendLayout();
            this.group2.SuspendLayout();
            this.group5.SuspendLayout();
            this.group4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.group3);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Groups.Add(this.group5);
            this.tab1.Groups.Add(this.group4);
            this.tab1.Label = "TabMail";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this.toggleButtonAllMailboxes);
            this.group1.Items.Add(this.toggleButtonCurrentMailbox);
            this.group1.Items.Add(this.toggleButtonCurrentFolder);
            this.group1.Items.Add(this.toggleButtonSubfolders);
            this.group1.Label = "Mailboxes";
            this.group1.Name = "group1";
            // 
            // toggleButtonAllMailboxes
            // 
            this.toggleButtonAllMailboxes.Label = "All Mailboxes";
            this.toggleButtonAllMailboxes.Name = "toggleButtonAllMailboxes";
            this.toggleButtonAllMailboxes.ShowImage = true;
            this.toggleButtonAllMailboxes.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonFolders_Click);
            // 
            // toggleButtonCurrentMailbox
            // 
            this.toggleButtonCurrentMailbox.Label = "Current Mailbox";
            this.toggleButtonCurrentMailbox.Name = "toggleButtonCurrentMailbox";
            this.toggleButtonCurrentMailbox.ShowImage = true;
            this.toggleButtonCurrentMailbox.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonFolders_Click);
            // 
            // toggleButtonCurrentFolder
            // 
            this.toggleButtonCurrentFolder.Label = "Current Folder";
            this.toggleButtonCurrentFolder.Name = "toggleButtonCurrentFolder";
            this.toggleButtonCurrentFolder.ShowImage = true;
            this.toggleButtonCurrentFolder.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonFolders_Click);
            // 
            // toggleButtonSubfolders
            // 
            this.toggleButtonSubfolders.Label = "Current Folder + Subfolders";
            this.toggleButtonSubfolders.Name = "toggleButtonSubfolders";
            this.toggleButtonSubfolders.ShowImage = true;
            this.toggleButtonSubfolders.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonFolders_Click);
            // 
            // group3
            // 
            this.group3.Items.Add(this.toggleButtonDayOfWeek);
            this.group3.Items.Add(this.toggleButtonWeek);
            this.group3.Items.Add(this.toggleButtonMonth);
            this.group3.Items.Add(this.toggleButtonFrom);
            this.group3.Items.Add(this.toggleButtonHour);
            this.group3.Items.Add(this.toggleButtonDayOfYear);
            this.group3.Items.Add(this.toggleButtonDayOfMonth);
            this.group3.Items.Add(this.toggleButtonCategory);
            this.group3.Label = "Group by";
            this.group3.Name = "group3";
            // 
            // toggleButtonDayOfWeek
            // 
            this.toggleButtonDayOfWeek.Label = "Day of week";
            this.toggleButtonDayOfWeek.Name = "toggleButtonDayOfWeek";
            this.toggleButtonDayOfWeek.ShowImage = true;
            this.toggleButtonDayOfWeek.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonGroupBy_Click);
            // 
            // toggleButtonWeek
            // 
            this.toggleButtonWeek.Label = "Week";
            this.toggleButtonWeek.Name = "toggleButtonWeek";
            this.toggleButtonWeek.ShowImage = true;
            this.toggleButtonWeek.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonGroupBy_Click);
            // 
            // toggleButtonMonth
            // 
            this.toggleButtonMonth.Label = "Month";
            this.toggleButtonMonth.Name = "toggleButtonMonth";
            this.toggleButtonMonth.ShowImage = true;
            this.toggleButtonMonth.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonGroupBy_Click);
            // 
            // toggleButtonFrom
            // 
            this.toggleButtonFrom.Label = "Sender";
            this.toggleButtonFrom.Name = "toggleButtonFrom";
            this.toggleButtonFrom.ShowImage = true;
            this.toggleButtonFrom.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonGroupBy_Click);
            // 
            // toggleButtonHour
            // 
            this.toggleButtonHour.Label = "Hour";
            this.toggleButtonHour.Name = "toggleButtonHour";
            this.toggleButtonHour.ShowImage = true;
            this.toggleButtonHour.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonGroupBy_Click);
            // 
            // toggleButtonDayOfYear
            // 
            this.toggleButtonDayOfYear.Label = "Day of year";
            this.toggleButtonDayOfYear.Name = "toggleButtonDayOfYear";
            this.toggleButtonDayOfYear.ShowImage = true;
            this.toggleButtonDayOfYear.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonGroupBy_Click);
            // 
            // toggleButtonDayOfMonth
            // 
            this.toggleButtonDayOfMonth.Label = "Day of month";
            this.toggleButtonDayOfMonth.Name = "toggleButtonDayOfMonth";
            this.toggleButtonDayOfMonth.ShowImage = true;
            this.toggleButtonDayOfMonth.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonGroupBy_Click);
            // 
            // group2
            // 
            this.group2.Name = "group2";
            // 
            // group5
            // 
            this.group5.Items.Add(this.aboutButton);
            this.group5.Items.Add(this.generateButton);
            this.group5.Label = "Actions";
            this.group5.Name = "group5";
            // 
            // aboutButton
            // 
            this.aboutButton.Label = "About";
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.OfficeImageId = "Help";
            this.aboutButton.ShowImage = true;
            this.aboutButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.aboutButton_Click);
            // 
            // generateButton
            // 
            this.generateButton.Label = "Generate";
            this.generateButton.Name = "generateButton";
            this.generateButton.OfficeImageId = "ChartShowData";
            this.generateButton.ShowImage = true;
            this.generateButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.generateButton_Click);
            // 
            // group4
            // 
            this.group4.Items.Add(this.toggleButton7days);
            this.group4.Items.Add(this.toggleButtonLastMonth);
            this.group4.Items.Add(this.toggleButtonAllItems);
            this.group4.Label = "Filter by";
            this.group4.Name = "group4";
            // 
            // toggleButton7days
            // 
            this.toggleButton7days.Label = "7 Days";
            this.toggleButton7days.Name = "toggleButton7days";
            this.toggleButton7days.ShowImage = true;
            this.toggleButton7days.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonFilterBy_Click);
            // 
            // toggleButtonLastMonth
            // 
            this.toggleButtonLastMonth.Label = "Last Month";
            this.toggleButtonLastMonth.Name = "toggleButtonLastMonth";
            this.toggleButtonLastMonth.ShowImage = true;
            this.toggleButtonLastMonth.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonFilterBy_Click);
            // 
            // toggleButtonAllItems
            // 
            this.toggleButtonAllItems.Label = "All Items";
            this.toggleButtonAllItems.Name = "toggleButtonAllItems";
            this.toggleButtonAllItems.ShowImage = true;
            this.toggleButtonAllItems.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonFilterBy_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 150;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "loader000.png");
            this.imageList1.Images.SetKeyName(1, "loader001.png");
            this.imageList1.Images.SetKeyName(2, "loader002.png");
            this.imageList1.Images.SetKeyName(3, "loader003.png");
            this.imageList1.Images.SetKeyName(4, "loader004.png");
            this.imageList1.Images.SetKeyName(5, "loader005.png");
            this.imageList1.Images.SetKeyName(6, "loader006.png");
            this.imageList1.Images.SetKeyName(7, "loader007.png");
            this.imageList1.Images.SetKeyName(8, "loader008.png");
            this.imageList1.Images.SetKeyName(9, "loader009.png");
            this.imageList1.Images.SetKeyName(10, "loader010.png");
            this.imageList1.Images.SetKeyName(11, "loader011.png");
            this.imageList1.Images.SetKeyName(12, "loader012.png");
            this.imageList1.Images.SetKeyName(13, "loader013.png");
            this.imageList1.Images.SetKeyName(14, "loader014.png");
            this.imageList1.Images.SetKeyName(15, "loader015.png");
            this.imageList1.Images.SetKeyName(16, "loader016.png");
            this.imageList1.Images.SetKeyName(17, "loader017.png");
            this.imageList1.Images.SetKeyName(18, "loader018.png");
            this.imageList1.Images.SetKeyName(19, "loader019.png");
            this.imageList1.Images.SetKeyName(20, "loader020.png");
            this.imageList1.Images.SetKeyName(21, "loader021.png");
            this.imageList1.Images.SetKeyName(22, "loader022.png");
            this.imageList1.Images.SetKeyName(23, "loader023.png");
            this.imageList1.Images.SetKeyName(24, "loader024.png");
            this.imageList1.Images.SetKeyName(25, "loader025.png");
            this.imageList1.Images.SetKeyName(26, "loader026.png");
            this.imageList1.Images.SetKeyName(27, "loader027.png");
            // 
            // toggleButtonCategory
            // 
            this.toggleButtonCategory.Label = "Category";
            this.toggleButtonCategory.Name = "toggleButtonCategory";
            this.toggleButtonCategory.ShowImage = true;
            this.toggleButtonCategory.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonGroupBy_Click);
            // 
            // ReportsRibbon
            // 
            this.Name = "ReportsRibbon";
            this.RibbonType = "Microsoft.Outlook.Mail.Compose, Microsoft.Outlook.Mail.Read, Microsoft.Outlook." +
    "Inspector";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.ReportsRibbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group5.ResumeLayout(false);
            this.group5.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton aboutButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton generateButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonAllMailboxes;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonCurrentMailbox;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonCurrentFolder;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonSubfolders;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonDayOfWeek;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonWeek;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonMonth;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonFrom;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonHour;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonDayOfYear;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonDayOfMonth;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButton7days;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonLastMonth;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonAllItems;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ImageList imageList1;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButtonCategory;
    }

    partial class ThisRibbonCollection
    {
        internal ReportsRibbon ReportsRibbon
        {
            get { return this.GetRibbon<ReportsRibbon>(); }
        }
    }
}
