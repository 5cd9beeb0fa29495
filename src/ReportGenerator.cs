/*
 * Counts how often each key occurs across Outlook folders and reports the counts in Excel.
 * Generate reads each folder's item table through the context's Redemption session, turns every
 * row into keys, then groups, counts and sorts them. It then saves a temporary workbook with
 * charts and opens it. Failing folders are skipped and other errors go to the console.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using Redemption;
using System.Runtime.InteropServices;

namespace OutlookReports
{
    public class ReportGenerator
    {
        // MAPI_BEST_ACCESS | MAPI_NO_CACHE
        private const int FolderOpenFlags = 0x10 | 0x200;

        public void Generate(ReportContext context, IEnumerable<dynamic> folders)
        {
            var rows = folders
                .SelectMany<dynamic, object>(folderInfo =>
                {
                    try
                    {
                        // The keys are read here, inside the try, so that a folder that can't be
                        // opened or read is skipped.
                        return GetFolderItems(context, (string)folderInfo.EntryID, (string)folderInfo.StoreID).ToList();
                    }
                    catch (System.Exception)
                    {
                        // A failing folder adds no keys, so the rest of the report still builds.
                        return new object[0];
                    }
                })
                ;

            // Each key maps to 1, so a group's sum is its number of occurrences; keys a, b, a give
            // a:2 and b:1.
            var data = rows
                .GroupBy(x => x, x => 1)
                .Select(x => new { Key = x.Key, Count = x.Sum() })
                .OrderBy(x => x.Key)
                .Select(x => new Data { Label = context.KeyLabel(x.Key), Count = x.Count })
                .ToList();

            try
            {
                var fileName = CreateReport(data);

                if (fileName != null && fileName.Exists)
                {
                    try
                    {
                        // A failure to open the workbook only logs; the saved file stays.
                        System.Diagnostics.Process.Start(fileName.FullName);
                    }
                    catch (System.Exception e)
                    {
                        System.Console.WriteLine(e);
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e);
            }
        }

        /// <summary>
        /// As an iterator, nothing runs until enumeration, and the finally block releases the COM
        /// objects, in reverse order of acquisition, once enumeration ends or the enumerator is
        /// disposed.
        /// </summary>
        private static IEnumerable<object> GetFolderItems(ReportContext context, string folderEntryId, string folderStoreId)
        {
            MAPITable table = null;
            RDOFolder rdoFolder = null;
            RDOItems rdoItems = null;
            RDOItems restrict = null;
            try
            {
                rdoFolder = (RDOFolder)context.RdoSession.GetFolderFromID(folderEntryId, folderStoreId, FolderOpenFlags);
                rdoItems = rdoFolder.Items;

                // With no filter text every item is read; otherwise only the restricted items are
                // read.
                if (!string.IsNullOrEmpty(context.FilterText))
                {
                    restrict = rdoItems.Restrict(context.FilterText);
                    table = restrict.MAPITable;
                }
                else
                {
                    table = rdoItems.MAPITable;
                }

                // Only the RowColumns are fetched, starting from the first row.
                table.Columns = context.RowColumns.Cast<object>().ToArray();
                table.GoToFirst();

                object row;
                do
                {
                    // GetRow returns null after the last row, ending the loop; a row may yield any
                    // number of keys.
                    row = table.GetRow();
                    if (row != null)
                    {
                        var keys = context.RowKeySelector(row);
                        foreach (var key in keys)
                        {
                            yield return key;
                        }
                    }
                } while (row != null);
            }
            finally
            {
                if (table != null) Marshal.ReleaseComObject(table);
                if (restrict != null) Marshal.ReleaseComObject(restrict);
                if (rdoItems != null) Marshal.ReleaseComObject(rdoItems);
                if (rdoFolder != null) Marshal.ReleaseComObject(rdoFolder);
            }
        }

        /// <summary>
        /// Property names become the Label and Count header cells when the list is loaded into the
        /// sheet.
        /// </summary>
        public struct Data
        {
            public string Label { get; set; }
            public long Count { get; set; }
        }

        private static FileInfo CreateReport(List<Data> groups)
        {
            using (var excel = new ExcelPackage())
            {
                var sheet = excel.Workbook.Worksheets.Add("Report");
                var count = groups.Count();
                // With no groups, only headers matching those LoadFromCollection writes are set,
                // with no table, totals or charts.
                if (count == 0)
                {
                    sheet.Cells["A1"].Value = "Label";
                    sheet.Cells["B1"].Value = "Count";
                }
                else
                {
                    sheet.Cells["A1"].LoadFromCollection(groups, count > 0, OfficeOpenXml.Table.TableStyles.Medium2);
                    var table = sheet.Tables[0];
                    table.ShowTotal = true;
                    // The totals row sums column index 1, Count.
                    table.Columns[1].TotalsRowFunction = OfficeOpenXml.Table.RowFunctions.Sum;

                    if (count > 0)
                    {
                        // Row 1 holds headers, so data spans rows 2 to count+1; 3 groups give
                        // A2:A4 and B2:B4, excluding the totals row.
                        var lastRow = count + 1;
                        // The pie is added only for at most 31 groups; the line chart is added for
                        // any non-empty report.
                        if (count <= 31)
                        {
                            var pie = (ExcelPieChart)sheet.Drawings.AddChart("chart1", eChartType.Pie);
                            // Zero-based: the pie starts at row 2, column E, with 5-pixel offsets;
                            // the line chart starts at column N.
                            pie.SetPosition(1, 5, 4, 5);
                            pie.SetSize(500, 360);
                            pie.Series.Add("B2:B" + lastRow, "A2:A" + lastRow);
                            pie.DataLabel.ShowCategory = true;
                            pie.DataLabel.ShowPercent = true;
                            pie.DataLabel.ShowLeaderLines = true;
                            pie.Legend.Remove();
                        }
                        var lineChart = sheet.Drawings.AddChart("chart2", eChartType.Line);
                        lineChart.SetPosition(1, 5, 13, 5);
                        lineChart.SetSize(600, 360);
                        lineChart.Series.Add("B2:B" + lastRow, "A2:A" + lastRow);
                    }
                }

                // GetTempFileName creates an empty file to reserve the name; it is deleted, and the
                // report is written beside it as .xlsx.
                var tempFileName = Path.GetTempFileName();
                File.Delete(tempFileName);
                FileInfo file = new FileInfo(tempFileName + ".xlsx");
                // The saved file is returned to Generate, which opens it if it exists.
                excel.SaveAs(file);
                return file;
            }
        }
    }
}
