using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using OfficeOpenXml;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutlookReports.Tests
{
    /// <summary>
    /// Starts the add-in as the host does, over a profile that a test writes, and clicks and answers
    /// as a user would.
    /// </summary>
    internal static class Host
    {
        private static readonly HashSet<Form> Answered = new HashSet<Form>();

        static Host()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        }

        public static string WriteProfile(string folders)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "<profile>" + folders + "</profile>");
            return path;
        }

        public static ReportsRibbon Start(string profileFile)
        {
            var addIn = new ThisAddIn(new Microsoft.Office.Tools.Outlook.Factory(), new Outlook.Application(profileFile));
            return (ReportsRibbon)addIn.Start().Single();
        }

        public static IEnumerable<RibbonButton> Controls(this ReportsRibbon ribbon) => ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items);

        public static void Click(this ReportsRibbon ribbon, params string[] names)
        {
            foreach (var name in names)
            {
                ribbon.Controls().Single(c => c.Name == name).PerformClick();
            }
        }

        /// <summary>The next dialog that the add-in opens, on whatever thread.</summary>
        public static Form NextDialog()
        {
            for (var i = 0; i < 200; i++)
            {
                try
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && !Answered.Contains(f));
                    if (dialog != null)
                    {
                        Answered.Add(dialog);
                        return dialog;
                    }
                }
                catch (InvalidOperationException)
                {
                    // A form opened or closed while the list was read.
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("No dialog opened");
        }

        public static void ClickOk(Form dialog)
        {
            dialog.Invoke(new Action(() => dialog.AcceptButton.PerformClick()));
        }

        public static void WaitUntil(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Clicks Generate, clicks OK on the one dialog it opens and waits for the button to come
        /// back; returns the workbook written, if any.
        /// </summary>
        public static FileInfo Generate(this ReportsRibbon ribbon, Action whileRunning = null)
        {
            var before = Directory.GetFiles(Path.GetTempPath(), "*.xlsx");
            ribbon.generateButton.PerformClick();
            var dialog = NextDialog();
            whileRunning?.Invoke();
            ClickOk(dialog);
            WaitUntil(() => ribbon.generateButton.Enabled);
            return Directory.GetFiles(Path.GetTempPath(), "*.xlsx").Except(before).Select(f => new FileInfo(f)).SingleOrDefault();
        }

        /// <summary>The report's rows between header and totals, as "Label:Count" joined by spaces.</summary>
        public static string Rows(FileInfo workbook)
        {
            using (var excel = new ExcelPackage(workbook))
            {
                var sheet = excel.Workbook.Worksheets[1];
                return string.Join(" ", Enumerable.Range(2, Math.Max(0, sheet.Dimension.End.Row - 2))
                    .Select(row => sheet.Cells[row, 1].Value + ":" + sheet.Cells[row, 2].Value));
            }
        }
    }
}
