// Stand-in for Redemption (RDO): opens the profile file that the profile name names and reads its
// folders' items through MAPI-style tables, as the add-in calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    /// <summary>
    /// Logon loads the mailbox tree once; GetFolderFromID searches it depth-first, and Restrict and
    /// GetRow then filter and walk that folder's items in memory.
    /// </summary>
    public static class RedemptionLoader
    {
        public static RDOSession new_RDOSession() => new RDOSession();
    }

    public class RDOSession
    {
        private const int MAPI_E_NOT_FOUND = unchecked((int)0x8004010F);
        private const int MAPI_E_LOGON_FAILED = unchecked((int)0x8004011D);
        private Folders _mailboxes;

        /// <summary>
        /// Only ProfileName is used; unlike Redemption, which honours the other logon arguments
        /// such as ShowDialog, this stub ignores them.
        /// </summary>
        public void Logon(object ProfileName, object Password, object ShowDialog, object NewSession, object ParentWindowHandle, object NoMailbox)
        {
            try
            {
                _mailboxes = ProfileFile.Load((string)ProfileName);
            }
            catch (System.Exception e)
            {
                throw new COMException("Profile " + ProfileName + " could not be opened: " + e.Message, MAPI_E_LOGON_FAILED);
            }
        }

        public RDOFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore, object Flags)
        {
            var folder = FindFolder(_mailboxes, EntryIDFolder, (string)EntryIDStore);
            if (folder == null)
            {
                throw new COMException("Folder " + EntryIDFolder + " not found", MAPI_E_NOT_FOUND);
            }
            return new RDOFolder(folder);
        }

        private static MAPIFolder FindFolder(Folders folders, string entryId, string storeId)
        {
            return folders.Select(folder => folder.EntryID == entryId && folder.StoreID == storeId ? folder : FindFolder(folder.Folders, entryId, storeId))
                          .FirstOrDefault(found => found != null);
        }

        /// <summary>A property that an item lacks reads as this error code, as in MAPI.</summary>
        internal static object Missing => MAPI_E_NOT_FOUND;
    }

    public class RDOFolder
    {
        internal RDOFolder(MAPIFolder folder)
        {
            Items = new RDOItems(folder.Items);
        }

        public RDOItems Items { get; }
    }

    public class RDOItems
    {
        private static readonly Regex Filter = new Regex(@"^\[(\w+)\] > '(.+)'$");
        private readonly List<Dictionary<string, object>> _items;

        internal RDOItems(List<Dictionary<string, object>> items)
        {
            _items = items;
        }

        /// <summary>Keeps the items whose property is greater than the value: "[Name] &gt; 'value'".</summary>
        public RDOItems Restrict(string Filter)
        {
            // Only a single greater-than comparison with a date is accepted, unlike Redemption,
            // which takes full SQL-style restrictions.
            var match = RDOItems.Filter.Match(Filter);
            if (!match.Success)
            {
                throw new COMException("Unsupported filter: " + Filter, unchecked((int)0x80070057));
            }
            var property = match.Groups[1].Value;
            var bound = DateTime.Parse(match.Groups[2].Value);
            return new RDOItems(_items.Where(item => item.ContainsKey(property) && Comparer.Default.Compare(item[property], bound) > 0).ToList());
        }

        public MAPITable MAPITable => new MAPITable(_items);
    }

    public class MAPITable
    {
        private readonly List<Dictionary<string, object>> _items;
        private int _position;

        internal MAPITable(List<Dictionary<string, object>> items)
        {
            _items = items;
        }

        /// <summary>The property names that each row holds, in order.</summary>
        public object Columns { get; set; }

        public void GoToFirst()
        {
            _position = 0;
        }

        /// <summary>The next row's values in Columns' order, or null after the last row.</summary>
        public object GetRow()
        {
            if (_position >= _items.Count)
            {
                return null;
            }
            var item = _items[_position++];
            return ((object[])Columns).Select(column => item.TryGetValue((string)column, out var value) ? value : RDOSession.Missing).ToArray();
        }
    }
}
