/*
 * Builds a report request from the ribbon's selections and runs it on a background thread. On
 * load, the toggle buttons are gathered into three arrays, and an index saved in Settings checks
 * one button in each array. When Generate is clicked, three setters fill a ReportContext with a
 * folder source, a grouping key and a date filter. The folder list is then evaluated on the
 * clicking thread, folders of non-mail item types are dropped, and each remaining folder's entry
 * and store IDs go to an STA thread that opens an RDO session and calls ReportGenerator.Generate.
 * A timer cycles loader images on the Generate button until that thread's finally block stops it.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using OutlookReports.Properties;
using Redemption;
using OutlookReports.License;
using OutlookReports.License.ExpirationNotifier;
using System.Data;
using System.Threading;
using System.Reflection;
using System.Runtime.Serialization;

namespace OutlookReports
{
    public partial class ReportsRibbon
    {
        /// <summary>
        /// Caption used for every message box the report thread shows.
        /// </summary>
        internal const string TalnelioOutlookReports = "Talnelio Outlook Reports";
        #region Private Members

        /// <summary>
        /// The order of each toggle array defines the integer saved in Settings, so reordering an
        /// array changes what stored values mean.
        /// </summary>
        private RibbonToggleButton[] _foldersToggles;
        private RibbonToggleButton[] _groupByToggles;
        private RibbonToggleButton[] _filterByToggles;
        private ILicensePresenterFactory _presenterFactory;
        private IExpirationNotifier _expirationNotifier;
        /// <summary>
        /// Current loader frame; it is not reset between runs, so the next animation starts where
        /// the last one stopped.
        /// </summary>
        private int _animationIndex;
        #endregion

        #region Constructor
        /// <summary>
        /// The dependencies are stored before InitializeComponent runs; the base class receives its
        /// ribbon factory from Globals.
        /// </summary>
        public ReportsRibbon(ILicensePresenterFactory presenterFactory, IExpirationNotifier expirationNotifier)
            : base(Globals.Factory.GetRibbonFactory())
        {
            _presenterFactory = presenterFactory;
            _expirationNotifier = expirationNotifier;
            InitializeComponent();
        }
        #endregion

        #region Ribbon Load
        private void ReportsRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            _foldersToggles = new[] { toggleButtonAllMailboxes, toggleButtonCurrentMailbox, toggleButtonCurrentFolder, toggleButtonSubfolders };

            // This order differs from the layout order in the group, so a GroupBy value of 0 means
            // Hour and 7 means Sender.
            _groupByToggles = new[] { toggleButtonHour, toggleButtonDayOfWeek, toggleButtonDayOfMonth, toggleButtonDayOfYear, toggleButtonWeek, toggleButtonMonth, toggleButtonCategory, toggleButtonFrom };
            _filterByToggles = new[] { toggleButton7days, toggleButtonLastMonth, toggleButtonAllItems };

            // Each stored setting must be a valid index into its array.
            _foldersToggles[Settings.Default.Scope].Checked = true;
            _groupByToggles[Settings.Default.GroupBy].Checked = true;
            _filterByToggles[Settings.Default.FilterBy].Checked = true;
        }
        #endregion

        #region Actions
        private void generateButton_Click(object sender, RibbonControlEventArgs e)
        {
            // The Office image id is cleared so that the loader Image set on the next line is
            // shown.
            generateButton.OfficeImageId = null;
            // For example, an _animationIndex of 5 gives the key "loader005.png".
            generateButton.Image = imageList1.Images["loader" + _animationIndex.ToString("000") + ".png"];
            // The button stays disabled until the worker thread's finally block re-enables it, so
            // a second click cannot start another run while one is in progress.
            generateButton.Enabled = false;
            timer1.Enabled = true;
            var generator = new ReportGenerator();

            var context = new ReportContext();

            // All three setters must fill the context before GetFolders is called below, because
            // GetFolders is only assigned by SetFoldersSelector.
            SetFoldersSelector(context);

            SetKeySettings(context);

            SetFilterSelector(context);

            // GetFolders runs here on the clicking thread. Folders whose default item type is any
            // of the six listed types are skipped, and the worker receives only two ID strings for
            // each remaining folder.
            var folders = context.GetFolders()
                                .Where(folder => folder.DefaultItemType != OlItemType.olAppointmentItem
                                                && folder.DefaultItemType != OlItemType.olContactItem
                                                && folder.DefaultItemType != OlItemType.olDistributionListItem
                                                && folder.DefaultItemType != OlItemType.olJournalItem
                                                && folder.DefaultItemType != OlItemType.olTaskItem
                                                && folder.DefaultItemType != OlItemType.olNoteItem)
                                .Select(folder => new { folder.EntryID, folder.StoreID })
                                .ToList();

            var thread = new Thread(() =>
                {
                    try
                    {
                        // The session is created and logged on inside the worker thread, using the
                        // current profile name from the running Outlook session.
                        context.RdoSession = RedemptionLoader.new_RDOSession();
                        context.RdoSession.Logon(ThisAddIn.CurrentApplication.Session.CurrentProfileName, Type.Missing, false, false, Type.Missing, true);
                        // The notifier is called only after logon succeeds and before the report
                        // is generated.
                        _expirationNotifier.Notify();
                        generator.Generate(context, folders);
                    }
                    catch (COMException ex)
                    {
                        // One specific COM error code gets a profile-connection message; any other
                        // COM error shows its numeric code.
                        if (ex.ErrorCode == -2147221219)
                        {
                            MessageBox.Show("Talnelio Outlook Reports failed connecting to profile. Make sure you are in online mode and try again.", TalnelioOutlookReports, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Failed generating report. Make sure you are in online mode and try again.\r\n(Error Code: " + ex.ErrorCode + ")", TalnelioOutlookReports, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show("Failed generating report.\r\n(" + ex.Message + ")", TalnelioOutlookReports, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // This runs on success and on failure alike. It releases the session, if
                        // one was made, and puts the button back to its idle icon and enabled state.
                        if (context.RdoSession != null) Marshal.ReleaseComObject(context.RdoSession);
                        timer1.Enabled = false;
                        generateButton.Enabled = true;
                        generateButton.Image = null;
                        generateButton.OfficeImageId = "ChartShowData";
                    }
                });
            // The apartment state must be set before Start; .NET rejects this call once the thread
            // is running.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// GetFolders is lazy, but currentFolder is captured at click time. The final else branch
        /// covers the Subfolders toggle and also the case where no folder toggle is checked.
        /// </summary>
        private void SetFoldersSelector(ReportContext context)
        {
            var application = ThisAddIn.CurrentApplication;
            var currentFolder = application.ActiveExplorer().CurrentFolder;
            if (toggleButtonAllMailboxes.Checked)
            {
                // Each top-level folder of the session is included with all of its descendants.
                context.GetFolders = () => application.Session.Folders.Cast<MAPIFolder>().SelectMany(WithSubfolders);
            }
            else if (toggleButtonCurrentMailbox.Checked)
            {
                // The mailbox that holds the current folder is the root folder of the same store.
                context.GetFolders = () => application.Session.Folders.Cast<MAPIFolder>()
                                                .Where(mailbox => mailbox.StoreID == currentFolder.StoreID)
                                                .SelectMany(WithSubfolders);
            }
            else if (toggleButtonCurrentFolder.Checked)
            {
                context.GetFolders = () => new[] { currentFolder };
            }
            else
            {
                context.GetFolders = () => WithSubfolders(currentFolder);
            }
        }

        /// <summary>
        /// Returns the folder first and then each child's subtree in depth-first order. For
        /// example, Inbox with children A (which has A1) and B yields Inbox, A, A1, B.
        /// </summary>
        private static IEnumerable<MAPIFolder> WithSubfolders(MAPIFolder folder)
        {
            return new[] { folder }.Concat(folder.Folders.Cast<MAPIFolder>().SelectMany(WithSubfolders));
        }

        /// <summary>
        /// RowColumns names the columns read for each row, and row[0] is the value of the first of
        /// those columns. The selector returns an object array, so one row can contribute several
        /// keys. KeyLabel turns a key into display text.
        /// </summary>
        private void SetKeySettings(ReportContext context)
        {
            if (toggleButtonHour.Checked)
            {
                // For example, a message received at 14:30 gets key 14 and the label "Hour 14".
                context.RowKeySelector = row => new object[] { ((DateTime)row[0]).Hour };
                context.RowColumns = new[] { "ReceivedTime" };
                context.KeyLabel = k => "Hour " + k;
            }
            else if (toggleButtonDayOfWeek.Checked)
            {
                // No KeyLabel is set here, so the default ToString label gives the enum name, such
                // as "Monday".
                context.RowKeySelector = row => new object[] { ((DateTime)row[0]).DayOfWeek };
                context.RowColumns = new[] { "ReceivedTime" };
            }
            else if (toggleButtonDayOfMonth.Checked)
            {
                context.RowKeySelector = row => new object[] { ((DateTime)row[0]).Day };
                context.RowColumns = new[] { "ReceivedTime" };
                context.KeyLabel = k => "Day " + k;
            }
            else if (toggleButtonDayOfYear.Checked)
            {
                context.RowKeySelector = row => new object[] { ((DateTime)row[0]).DayOfYear };
                context.RowColumns = new[] { "ReceivedTime" };
                context.KeyLabel = k => "Day " + k;
            }
            else if (toggleButtonWeek.Checked)
            {
                var culture = System.Globalization.CultureInfo.CurrentUICulture;
                // The culture is read once per click. With the FirstFullWeek rule, days before the
                // first full week count as the last week of the previous year.
                context.RowKeySelector = row => new object[] { culture.Calendar.GetWeekOfYear((DateTime)row[0], System.Globalization.CalendarWeekRule.FirstFullWeek, culture.DateTimeFormat.FirstDayOfWeek) };
                context.RowColumns = new[] { "ReceivedTime" };
                context.KeyLabel = k => "Week " + k;
            }
            else if (toggleButtonMonth.Checked)
            {
                context.RowKeySelector = row => new object[] { ((DateTime)row[0]).Month };
                context.RowColumns = new[] { "ReceivedTime" };
                // For example, key 3 becomes year 1, March 1, which formats as the month name in
                // the current culture, such as "March".
                context.KeyLabel = k => new DateTime(1, (int)k, 1).ToString("MMMM");
            }
            else if (toggleButtonCategory.Checked)
            {
                context.RowKeySelector = row =>
                {
                    var categories = row[0];
                    // An Int32 value is replaced by a single "Undefined Category" key; any other
                    // value is returned as the keys themselves.
                    return categories is Int32 ? new object[] { "Undefined Category" } : categories;
                };
                context.RowColumns = new[] { "Categories" };
            }
            else if (toggleButtonFrom.Checked)
            {
                context.RowKeySelector = row => new object[] { row[0].ToString() };
                context.RowColumns = new[] { "SenderName" };
            }
            else
            {
                // With no columns read, every row shares the single key "None".
                context.RowKeySelector = row => new object[] { "None" };
                context.RowColumns = new string[0];
            }

            // Only the branches that set no label reach this fallback: day of week, category,
            // sender and none.
            if (context.KeyLabel == null)
            {
                context.KeyLabel = k => k.ToString();
            }
        }

        private void SetFilterSelector(ReportContext context)
        {

            // Only the date part of the cutoff is kept, so the time of day is dropped from the
            // filter.
            var now = DateTime.UtcNow;
            if (toggleButton7days.Checked)
            {
                now = now.AddDays(-7);
                context.FilterText = string.Format("[ReceivedTime] > '{0}'", now.ToString("yyyy-MM-dd"));
            }
            else if (toggleButtonLastMonth.Checked)
            {
                // AddMonths keeps the day of month but clamps it to the end of a shorter month, so
                // the 31st becomes the 30th.
                now = now.AddMonths(-1);
                context.FilterText = string.Format("[ReceivedTime] > '{0}'", now.ToString("yyyy-MM-dd"));
            }
            else
            {
                // no filtering.
            }
        }

        /// <summary>
        /// Unchecks every toggle in the group except the one that was clicked.
        /// </summary>
        private void HandleToggles(IEnumerable<RibbonToggleButton> toggles, object sender)
        {
            toggles
                .Where(x => x != sender)
                .Perform(x => x.Checked = false);
        }
        #endregion

        #region Ribbon toogles
        /// <summary>
        /// The buttons act as a radio group. Clicking the checked button unchecks it, so the
        /// handler re-checks it and returns without saving. A newly checked button clears the
        /// others and saves its array index.
        /// </summary>
        private void toggleButtonFolders_Click(object sender, RibbonControlEventArgs e)
        {
            var ribbonSender = sender as RibbonToggleButton;
            if (!ribbonSender.Checked)
            {
                ribbonSender.Checked = true;
                return;
            }

            HandleToggles(_foldersToggles, sender);

            // For example, Current Folder sits at index 2 in _foldersToggles.
            Settings.Default.Scope = Array.IndexOf(_foldersToggles, sender);
            Settings.Default.Save();
        }

        private void toggleButtonGroupBy_Click(object sender, RibbonControlEventArgs e)
        {
            var ribbonSender = sender as RibbonToggleButton;
            if (!ribbonSender.Checked)
            {
                ribbonSender.Checked = true;
                return;
            }

            HandleToggles(_groupByToggles, sender);

            // This uses the same pattern as the folder toggles, and the index saved refers to the
            // reordered _groupByToggles array.
            Settings.Default.GroupBy = Array.IndexOf(_groupByToggles, sender);
            Settings.Default.Save();
        }

        private void toggleButtonFilterBy_Click(object sender, RibbonControlEventArgs e)
        {
            var ribbonSender = sender as RibbonToggleButton;
            if (!ribbonSender.Checked)
            {
                ribbonSender.Checked = true;
                return;
            }

            HandleToggles(_filterByToggles, sender);

            Settings.Default.FilterBy = Array.IndexOf(_filterByToggles, sender);
            Settings.Default.Save();
        }
        #endregion

        #region About
        /// <summary>
        /// A new presenter is created on each click, shown, and then cleared.
        /// </summary>
        private void aboutButton_Click(object sender, RibbonControlEventArgs e)
        {
            var presenter = _presenterFactory.CreateLicensePresenter();
            presenter.showAbout();
            presenter.Clear();
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The index wraps at the image count, so with the 28 frames named in the designer it
            // runs from 0 to 27 and then restarts.
            ++_animationIndex;
            if (_animationIndex >= imageList1.Images.Count)
            {
                _animationIndex = 0;
            }

            generateButton.Image = imageList1.Images["loader" + _animationIndex.ToString("000") + ".png"];
        }
    }
}
