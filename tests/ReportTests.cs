using System;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using Xunit;

namespace OutlookReports.Tests
{
    public class ReportTests
    {
        private static readonly string TwoMailboxes = Host.WriteProfile(
            "<folder name='Anna'>" +
            "  <folder name='Inbox'><mail sender='Inbox'/><mail sender='Inbox'/><folder name='Sub'><mail sender='Sub'/></folder></folder>" +
            "  <folder name='Posts' type='6'><mail sender='Post'/></folder>" +
            string.Concat(new[] { 1, 2, 3, 4, 5, 7 }.Select(type => $"<folder name='Type{type}' type='{type}'><mail sender='Left out'/></folder>")) +
            "</folder>" +
            "<folder name='Ben'><folder name='Inbox'><mail sender='Ben'/></folder></folder>");

        private static ReportsRibbon StartIn(string profile, params string[] choices)
        {
            var ribbon = Host.Start(profile);
            ribbon.Click(choices);
            ThisAddIn.CurrentApplication.ActiveExplorer().CurrentFolder = ThisAddIn.CurrentApplication.Session.Folders[0].Folders.FirstOrDefault();
            return ribbon;
        }

        [Fact]
        public void GenerateCountsTheMailOfAllMailboxesIntoTheWorkbook()
        {
            var ribbon = StartIn(TwoMailboxes, "toggleButtonAllMailboxes", "toggleButtonFrom", "toggleButtonAllItems");
            var runningImage = "";

            var workbook = ribbon.Generate(() => runningImage = ribbon.generateButton.Enabled + " " + (ribbon.generateButton.Image != null));

            Assert.Equal("False True", runningImage);
            Assert.True(ribbon.generateButton.Enabled);
            Assert.Null(ribbon.generateButton.Image);
            Assert.Equal("ChartShowData", ribbon.generateButton.OfficeImageId);
            Assert.Equal("Ben:1 Inbox:2 Post:1 Sub:1", Host.Rows(workbook));
            using (var excel = new ExcelPackage(workbook))
            {
                var sheet = excel.Workbook.Worksheets[1];
                Assert.Equal("SUBTOTAL(109,Table1[Count])", sheet.Cells["B6"].Formula);
                Assert.All(sheet.Drawings.Cast<ExcelChart>(), chart => Assert.Equal("'Report'!B2:B5", chart.Series[0].Series));
            }
        }

        [Theory]
        [InlineData("toggleButtonCurrentMailbox", "Inbox:2 Post:1 Sub:1")]
        [InlineData("toggleButtonCurrentFolder", "Inbox:2")]
        [InlineData("toggleButtonSubfolders", "Inbox:2 Sub:1")]
        public void EachScopeCountsItsOwnMailFoldersAlone(string scope, string rows)
        {
            var ribbon = StartIn(TwoMailboxes, scope, "toggleButtonFrom", "toggleButtonAllItems");

            Assert.Equal(rows, Host.Rows(ribbon.Generate()));
        }

        [Theory]
        [InlineData("toggleButtonHour", "Hour 9:2 Hour 14:1")]
        [InlineData("toggleButtonDayOfWeek", "Sunday:1 Monday:2")]
        [InlineData("toggleButtonDayOfMonth", "Day 2:2 Day 4:1")]
        [InlineData("toggleButtonDayOfYear", "Day 4:1 Day 61:2")]
        [InlineData("toggleButtonWeek", "Week 1:1 Week 9:2")]
        [InlineData("toggleButtonMonth", "January:1 March:2")]
        [InlineData("toggleButtonCategory", "Blue:1 Red:2 Undefined Category:1")]
        [InlineData("toggleButtonFrom", "Al:1 Bo:2")]
        public void EachGroupByRuleGivesItsKeysAndLabelsSortedByKey(string groupBy, string rows)
        {
            var profile = Host.WriteProfile("<folder name='Anna'>" +
                "<mail received='2026-03-02T09:00:00' sender='Bo' categories='Red, Blue'/>" +
                "<mail received='2026-03-02T14:00:00' sender='Al'/>" +
                "<mail received='2026-01-04T09:00:00' sender='Bo' categories='Red'/></folder>");
            var ribbon = StartIn(profile, "toggleButtonAllMailboxes", groupBy, "toggleButtonAllItems");

            Assert.Equal(rows, Host.Rows(ribbon.Generate()));
        }

        [Theory]
        [InlineData("toggleButton7days", "recent:1")]
        [InlineData("toggleButtonLastMonth", "recent:1 weeks:1")]
        [InlineData("toggleButtonAllItems", "months:1 recent:1 weeks:1")]
        public void FiltersKeepOnlyMailReceivedAfterTheirCutoff(string filter, string rows)
        {
            var profile = Host.WriteProfile("<folder name='Anna'>" + string.Concat(new[] { (3, "recent"), (20, "weeks"), (60, "months") }
                .Select(mail => $"<mail received='{DateTime.Now.AddDays(-mail.Item1):s}' sender='{mail.Item2}'/>")) + "</folder>");
            var ribbon = StartIn(profile, "toggleButtonAllMailboxes", "toggleButtonFrom", filter);

            Assert.Equal(rows, Host.Rows(ribbon.Generate()));
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(31, 2)]
        [InlineData(32, 1)]
        public void TheReportHasAPieChartForUpTo31LabelsAndALineChart(int labels, int charts)
        {
            var profile = Host.WriteProfile("<folder name='Anna'>" + string.Concat(Enumerable.Range(0, labels).Select(i => $"<mail sender='S{i:00}'/>")) + "</folder>");
            var ribbon = StartIn(profile, "toggleButtonAllMailboxes", "toggleButtonFrom", "toggleButtonAllItems");

            using (var excel = new ExcelPackage(ribbon.Generate()))
            {
                var sheet = excel.Workbook.Worksheets[1];
                Assert.Equal("Label Count", sheet.Cells["A1"].Value + " " + sheet.Cells["B1"].Value);
                Assert.Equal(labels > 0 ? 1 : 0, sheet.Tables.Count);
                Assert.Equal(labels + 1, sheet.Dimension.End.Row - (labels > 0 ? 1 : 0));
                Assert.Equal(charts, sheet.Drawings.Count);
                Assert.Equal(labels > 0 && labels <= 31, sheet.Drawings.OfType<ExcelPieChart>().Any());
            }
        }

        [Fact]
        public void AFolderThatCannotBeOpenedIsLeftOutAndTheOthersAreCounted()
        {
            var profile = Host.WriteProfile("<folder name='Anna'><folder name='Gone'><mail sender='Al'/></folder><folder name='Inbox'><mail sender='Bo'/></folder></folder>");
            var ribbon = StartIn(profile, "toggleButtonAllMailboxes", "toggleButtonFrom", "toggleButtonAllItems");
            File.WriteAllText(profile, "<profile><folder name='Anna'><folder name='Inbox'><mail sender='Bo'/></folder></folder></profile>");

            Assert.Equal("Bo:1", Host.Rows(ribbon.Generate()));
        }

        [Fact]
        public void WithTheProfileGoneTheConnectionFailsAndTheButtonComesBack()
        {
            var profile = Host.WriteProfile("<folder name='Anna'><folder name='Inbox'><mail sender='Bo'/></folder></folder>");
            var ribbon = StartIn(profile, "toggleButtonAllMailboxes");
            File.Delete(profile);

            Assert.Null(ribbon.Generate());
            Assert.True(ribbon.generateButton.Enabled);
        }
    }
}
