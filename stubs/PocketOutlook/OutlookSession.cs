// Stand-in for Microsoft.WindowsMobile.PocketOutlook, the phone's contact store: only what
// DictionaryStrategyInterleave.UpdateContacts calls. The contacts come from the text file named by
// the environment variable POCKETOUTLOOK_CONTACTS, one a line, first, middle and last name
// separated by tabs; no variable or no file means no contacts.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class Contact
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
    }

    public class ContactCollection
    {
        private readonly List<Contact> contacts = new List<Contact>();

        internal ContactCollection(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return;
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] names = line.Split('\t');
                Contact contact = new Contact();
                contact.FirstName = names[0];
                contact.MiddleName = names.Length > 1 ? names[1] : "";
                contact.LastName = names.Length > 2 ? names[2] : "";
                contacts.Add(contact);
            }
        }

        public int Count
        {
            get { return contacts.Count; }
        }

        public Contact this[int index]
        {
            get { return contacts[index]; }
        }
    }

    public class ContactFolder
    {
        internal ContactFolder()
        {
            Items = new ContactCollection(Environment.GetEnvironmentVariable("POCKETOUTLOOK_CONTACTS"));
        }

        public ContactCollection Items { get; private set; }
    }

    public class OutlookSession : IDisposable
    {
        public OutlookSession()
        {
            Contacts = new ContactFolder();
        }

        public ContactFolder Contacts { get; private set; }

        public void Dispose()
        {
        }
    }
}
