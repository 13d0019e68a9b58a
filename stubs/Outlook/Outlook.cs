// STAND-IN for Microsoft Outlook's interop assembly (Microsoft.Office.Interop.Outlook).
// Outlook is a host program that this machine lacks; this plain stand-in holds only what
// FormSms.loadOutlookContacts uses. The contacts folder is the text file OutlookContactos.txt
// in the current folder, one contact a line:  name;mobile;home;business  (numbers may be empty).
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderContacts = 10
    }

    public interface _Application
    {
        NameSpace GetNamespace(string type);
    }

    public class ApplicationClass : _Application
    {
        public NameSpace GetNamespace(string type)
        {
            return new NameSpace();
        }
    }

    public class NameSpace
    {
        public static string ContactsFile = "OutlookContactos.txt";

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            List<object> items = new List<object>();
            foreach (string line in File.ReadAllLines(ContactsFile))
            {
                string[] f = line.Split(';');
                if (f[0].Trim() == string.Empty)
                    continue;
                ContactItem c = new ContactItem();
                c.FullNameAndCompany = f[0];
                c.MobileTelephoneNumber = f.Length > 1 ? f[1].Trim() : null;
                c.HomeTelephoneNumber = f.Length > 2 ? f[2].Trim() : null;
                c.BusinessTelephoneNumber = f.Length > 3 ? f[3].Trim() : null;
                items.Add(c);
            }
            return new MAPIFolder(new Items(items));
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(Items items)
        {
            Items = items;
        }

        public Items Items { get; private set; }
    }

    public class Items
    {
        private readonly List<object> list;

        internal Items(List<object> list)
        {
            this.list = list;
        }

        public int Count
        {
            get { return list.Count; }
        }

        // Outlook's collections start at 1
        public object this[object index]
        {
            get { return list[(int)index - 1]; }
        }
    }

    public class ContactItem
    {
        public string FullNameAndCompany { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
    }
}
