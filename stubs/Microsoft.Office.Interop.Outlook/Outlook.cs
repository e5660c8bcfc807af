// A plain stand-in for the Outlook primary interop assembly, a host program that can't be had here:
// only the members the contact import (WeldeLio AppModules/Settings/OutlookImport/OutlookImport.cs) calls.
// Outlook is not installed: new Application() throws the COMException a missing COM class gives
// (REGDB_E_CLASSNOTREG), with a message saying so, and no folder or contact is ever returned.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderContacts = 10
    }

    public class Application
    {
        private const string NotInstalled = "Microsoft Outlook nie jest zainstalowany na tym komputerze.";

        public Application()
        {
            throw new COMException(NotInstalled, unchecked((int) 0x80040154));
        }

        public NameSpace GetNamespace(string type)
        {
            throw new COMException(NotInstalled, unchecked((int) 0x80040154));
        }
    }

    public interface NameSpace
    {
        MAPIFolder GetDefaultFolder(OlDefaultFolders folderType);
    }

    public interface MAPIFolder
    {
        Items Items { get; }
    }

    public interface Items : IEnumerable
    {
        Items Restrict(string filter);
    }

    public interface ContactItem
    {
        string EntryID { get; }
        string FirstName { get; }
        string LastName { get; }
        string Email1Address { get; }
        string WebPage { get; }
        string Body { get; }
        DateTime Birthday { get; }
        string BusinessAddress { get; }
        string BusinessAddressCity { get; }
        string BusinessAddressStreet { get; }
        string BusinessAddressState { get; }
        string BusinessAddressPostalCode { get; }
        string HomeAddress { get; }
        string HomeAddressCity { get; }
        string HomeAddressStreet { get; }
        string HomeAddressState { get; }
        string HomeAddressPostalCode { get; }
        string MailingAddress { get; }
        string MailingAddressCity { get; }
        string MailingAddressStreet { get; }
        string MailingAddressState { get; }
        string MailingAddressPostalCode { get; }
        string BusinessTelephoneNumber { get; }
        string MobileTelephoneNumber { get; }
        string PrimaryTelephoneNumber { get; }
    }
}
