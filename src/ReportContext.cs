/*
 * Carries one report run's settings: the columns to fetch, how a row becomes keys, how keys are
 * labelled, an optional item filter and the Redemption session.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace OutlookReports
{
    public class ReportContext
    {
        public System.Func<IEnumerable<MAPIFolder>> GetFolders { get; set; }
        public System.Func<dynamic, IEnumerable<object>> RowKeySelector { get; set; }
        public string[] RowColumns { get; set; }
        public System.Func<object, string> KeyLabel { get; set; }
        public string FilterText { get; set; }
        public Redemption.RDOSession RdoSession { get; set; }
    }
}
