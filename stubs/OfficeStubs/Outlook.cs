// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook): the members the add-in
// calls, over a profile file that lists mailboxes, nested folders and mail items.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3,
        olJournalItem = 4,
        olNoteItem = 5,
        olPostItem = 6,
        olDistributionListItem = 7
    }

    public class Application
    {
        private readonly Explorer _explorer = new Explorer();

        public Application(string profileFile)
        {
            Session = new NameSpace(profileFile);
        }

        public NameSpace Session { get; }

        public Explorer ActiveExplorer() => _explorer;
    }

    public class Explorer
    {
        public MAPIFolder CurrentFolder { get; set; }
    }

    public class NameSpace
    {
        public NameSpace(string profileFile)
        {
            CurrentProfileName = profileFile;
            Folders = ProfileFile.Load(profileFile);
        }

        /// <summary>The profile is the file that holds its data.</summary>
        public string CurrentProfileName { get; }

        /// <summary>The mailboxes, each a store's root folder.</summary>
        public Folders Folders { get; }
    }

    public class Folders : List<MAPIFolder>
    {
    }

    public class MAPIFolder
    {
        public string Name { get; internal set; }
        public string EntryID { get; internal set; }
        public string StoreID { get; internal set; }
        public OlItemType DefaultItemType { get; internal set; }
        public Folders Folders { get; } = new Folders();

        /// <summary>Each item's MAPI properties by name; a property the item lacks is absent.</summary>
        internal List<Dictionary<string, object>> Items { get; } = new List<Dictionary<string, object>>();
    }

    /// <summary>
    /// Reads a profile file: folder elements (name, type: an OlItemType number, mail by default)
    /// nest to any depth, top-level ones being mailboxes; mail elements hold received, sender and
    /// categories (comma-separated), each optional.
    /// </summary>
    internal static class ProfileFile
    {
        public static Folders Load(string path)
        {
            var mailboxes = new Folders();
            mailboxes.AddRange(XDocument.Load(path).Root.Elements("folder")
                .Select(mailbox => ReadFolder(mailbox, (string)mailbox.Attribute("name"), null)));
            return mailboxes;
        }

        private static MAPIFolder ReadFolder(XElement element, string storeId, string parentId)
        {
            var name = (string)element.Attribute("name");
            var folder = new MAPIFolder
            {
                Name = name,
                StoreID = storeId,
                EntryID = parentId == null ? name : parentId + "/" + name,
                DefaultItemType = (OlItemType)((int?)element.Attribute("type") ?? 0)
            };
            folder.Folders.AddRange(element.Elements("folder").Select(child => ReadFolder(child, storeId, folder.EntryID)));
            folder.Items.AddRange(element.Elements("mail").Select(ReadMail));
            return folder;
        }

        private static Dictionary<string, object> ReadMail(XElement mail)
        {
            var properties = new Dictionary<string, object>();
            if (mail.Attribute("received") != null) properties["ReceivedTime"] = (DateTime)mail.Attribute("received");
            if (mail.Attribute("sender") != null) properties["SenderName"] = (string)mail.Attribute("sender");
            if (mail.Attribute("categories") != null)
            {
                properties["Categories"] = ((string)mail.Attribute("categories")).Split(',').Select(c => (object)c.Trim()).ToArray();
            }
            return properties;
        }
    }
}
