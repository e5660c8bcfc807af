using Possible.UI.Forms;
using WeldeLio.Data;
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using WeldeLio;

namespace WeldeLio
{
    using Calendar = WeldeLio.Data.Calendar;
    class Import
    {
        /// <summary>
        /// Cursor for the single field element ReadData is currently reading; only ReadData assigns
        /// it.
        /// </summary>
        private XmlNode myNode;

        /// <summary>
        /// The user or customer element being processed; the constructor and ReadData both
        /// overwrite it on every loop iteration, so the two must not run interleaved on one
        /// instance.
        /// </summary>
        private XmlNode myItemNode;
        /// <summary>
        /// Shared parse target for the constructor and ReadData; each LoadXml replaces its whole
        /// content. With XmlResolver set to null, external DTDs and entities named in the file are
        /// not fetched while loading.
        /// </summary>
        private XmlDocument Document = new XmlDocument { XmlResolver = null };

        /// <summary>
        /// A person from the users section. oldId is the id used inside the export file and newId
        /// the database customer id it maps to once known; newId stays 0 for persons kept in the
        /// deferred users list.
        /// </summary>
        private class User
        {
            /// <summary>
            /// Text of the firstname, lastname and pesel elements; each is empty text when its
            /// element is missing, never null.
            /// </summary>
            public string firstname;
            public string lastname;
            public string pesel;
            public int oldId;
            public int newId;
        }

        /// <summary>
        /// Top-level customerlist element of the most recently loaded document, reset by every load
        /// in the constructor or ReadData.
        /// </summary>
        private XmlNode DocumentRoot;
        private XmlNode DocumentCustomer;
        /// <summary>
        /// Reused as the current section element, first for the categories and then for the
        /// addresses of the customer being imported.
        /// </summary>
        private XmlNode DocumentAddresses;

        /// <summary>
        /// Próbuje dopasować podane właściwości obiektu z węzłami drzewa XML
        /// </summary>
        /// <param name="toFill"></param>
        /// <param name="xmlData"></param>
        private void fill(object toFill, XmlNode xmlData, bool deep, string subNode)
        {
            // With deep set, properties are read from the first child named subNode instead of
            // from xmlData itself; otherwise subNode is ignored. Example: fill(type, eventNode,
            // true, "calendareventtype") reads TypeName from the typename element inside the
            // calendareventtype element of the event. A missing child leaves xmlData null and the
            // ChildNodes access below throws.
            if (deep)
            {
                xmlData = fetchNode(xmlData.ChildNodes, subNode);
            }

            //Pola które musimy sczytać z poziomu XMLa

            foreach (PropertyInfo propertyInfo in toFill.GetType().GetProperties())
            {
                // Each public property is looked up by its lowercased name among the direct
                // children, so a property PolicyNumber reads the first policynumber element; since
                // the name comparison is case-sensitive, exported element names must be all
                // lowercase. With no such element getData sets val to empty text.
                string val = "";

                /*
                 * Dopasowujemy czy dana właściwość obecna jest w XMLu
                 */
                getData(xmlData.ChildNodes, propertyInfo.Name.ToLower(), ref val);

                if (val != null)
                {
                    // Properties named addresses or telephone are never set from text. For the
                    // others, any parse failure, such as int.Parse on empty or non-numeric text,
                    // is swallowed by the catch and the property keeps its previous value, so one
                    // bad element does not stop the remaining properties.
                    if (!propertyInfo.Name.ToLower().Equals("addresses") && !propertyInfo.Name.ToLower().Equals("telephone"))
                        try
                        {
                            // The conversion is chosen by the lowercased CLR type name: a float
                            // property reports Single, an int reports Int32, and
                            // Nullables.NullableDateTime reports NullableDateTime. Properties of
                            // any other type, such as bool or long, are left untouched. Numbers
                            // and dates are parsed with the current culture, so text like 12,5
                            // becomes 12.5 only where the comma is the decimal separator.
                            switch (propertyInfo.PropertyType.Name.ToLower())
                            {
                                case "single":
                                    propertyInfo.SetValue(toFill, float.Parse(val), null);
                                    break;
                                case "int32":
                                    propertyInfo.SetValue(toFill, int.Parse(val), null);
                                    break;
                                case "string":
                                    // Strings are assigned unconditionally, so a string property
                                    // whose element is absent is overwritten with empty text
                                    // rather than kept.
                                    propertyInfo.SetValue(toFill, val, null);
                                    break;
                                case "datetime":
                                    propertyInfo.SetValue(toFill, DateTime.Parse(val), null);
                                    break;
                                case "float":
                                    propertyInfo.SetValue(toFill, float.Parse(val), null);
                                    break;
                                case "double":
                                    propertyInfo.SetValue(toFill, double.Parse(val), null);
                                    break;
                                case "char":
                                    // Only the first character is kept; empty text throws and is
                                    // swallowed, leaving the property unchanged.
                                    propertyInfo.SetValue(toFill, val[0], null);
                                    break;
                                case "nullabledatetime":
                                    propertyInfo.SetValue(toFill, Nullables.NullableDateTime.Parse(val), null);
                                    break;
                            }
                        }
                        catch (Exception) { }
                }
            }
        }

        public Import(String dir, Custom[] customers)
        {
            try
            {
                // archived collects the database customers matched for persons listed in
                // customers; the customer pass skips every customer equal to one of them.
                ArrayList archived = new ArrayList();
                // users holds exported persons not listed in customers; they are created by
                // saveCustomer only when a policy, beneficiary or relationship refers to their old
                // id. usersFounded holds persons whose database id is known and is what userFound
                // searches.
                ArrayList users = new ArrayList();
                ArrayList usersFounded = new ArrayList();
                // When the file cannot be read, getBody returns null and LoadXml throws, which
                // ends the import through the catch below.
                string body = getBody(dir + @"\import\users.xml");
                Document.LoadXml(body);
                // Only a top-level customerlist element is accepted; without it nothing is
                // imported and the constructor returns normally.
                DocumentRoot = fetchNode(Document.ChildNodes, "customerlist");
                Logging.Debug("Customer list loaded");
                if (DocumentRoot != null)
                {
                    #region Fill users
                    // The users section is optional; when it is absent both user lists stay empty
                    // and every old id referenced later resolves to -1.
                    XmlNode DocumentUsers = fetchNode(DocumentRoot.ChildNodes, "users");
                    if (DocumentUsers != null)
                    {
                        for (int i = 0; i < DocumentUsers.ChildNodes.Count; i++)
                        {
                            // Children not named user, such as whitespace or comment nodes, are
                            // skipped.
                            if (DocumentUsers.ChildNodes[i].Name.Equals("user"))
                            {
                                Customer customer = new Customer();
                                User user = new User();
                                myItemNode = DocumentUsers.ChildNodes[i];

                                getData(myItemNode.ChildNodes, "firstname", ref user.firstname);
                                getData(myItemNode.ChildNodes, "lastname", ref user.lastname);
                                getData(myItemNode.ChildNodes, "pesel", ref user.pesel);
                                String id = "";
                                // A missing or non-numeric id leaves oldId at 0 through TryParse,
                                // so all such persons share old id 0 in later lookups and the
                                // first of them wins.
                                getData(myItemNode.ChildNodes, "id", ref id);
                                Int32.TryParse(id, out user.oldId);

                                customer.FirstName = user.firstname;
                                customer.LastName = user.lastname;
                                customer.Pesel = user.pesel;

                                bool found = false;

                                // Matching is exact and case-sensitive on first name, last name
                                // and pesel, and stops at the first listed entry that agrees on
                                // all three.
                                foreach (Custom c in customers)
                                {
                                    if (c.name.Equals(customer.FirstName) && c.surname.Equals(customer.LastName) && c.pesel.Equals(customer.Pesel))
                                    {
                                        found = true;
                                        break;
                                    }
                                }

                                // Persons not listed are deferred rather than created, so an
                                // exported person that nothing refers to never reaches the
                                // database.
                                if (!found)
                                {
                                    users.Add(user);
                                }
                                else
                                {
                                    // The finder takes the last name before the first name. All
                                    // matches go into archived and the first one's id becomes the
                                    // mapping; for example export id 12 matching database customer
                                    // 340 makes later references to 12 resolve to 340.
                                    Customer[] custs = Customer.FindAllByNameSurnamePesel(user.lastname, user.firstname, user.pesel);
                                    if (custs != null && custs.Length > 0)
                                    {
                                        user.newId = custs[0].Id;
                                        usersFounded.Add(user);
                                        archived.AddRange(custs);
                                    }
                                    else
                                    {
                                        // Listed but not in the database: a minimal customer is
                                        // created with -1 for its foreign keys and empty text for
                                        // the optional fields, and the id read back after Create
                                        // becomes the mapping.
                                        customer.AddressId = -1;
                                        customer.MainAddressId = -1;
                                        customer.Occupation = "";
                                        customer.CategoryId = -1;
                                        customer.TelephoneId = -1;
                                        customer.Id = -1;
                                        customer.Passport = "";
                                        customer.Nip = "";
                                        customer.Email = "";
                                        customer.Create();
                                        user.newId = customer.Id;
                                        usersFounded.Add(user);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // Second pass over the direct children of customerlist. i is the child index
                    // and is what gets reported as progress, so it also counts the users section,
                    // a version element and any other non-customer children.
                    for (int i = 0; i < DocumentRoot.ChildNodes.Count; i++)
                    {
                        Custom custom = new Custom();
                        if (DocumentRoot.ChildNodes[i].Name.Equals("customer"))
                        {
                            myItemNode = DocumentRoot.ChildNodes[i];

                            getData(myItemNode.ChildNodes, "firstname", ref custom.name);
                            getData(myItemNode.ChildNodes, "lastname", ref custom.surname);
                            getData(myItemNode.ChildNodes, "pesel", ref custom.pesel);

                            // A customer node is imported only when the database already holds at
                            // least one person with the same last name, first name and pesel; the
                            // exported data is merged onto the first match, and a node with no
                            // match is skipped with all its related records.
                            Customer[] cust = Customer.FindAllByNameSurnamePesel(custom.surname, custom.name, custom.pesel);
                            if (cust.Length != 0)
                            {
                                // If any of these matches equals, by first name, last name and
                                // pesel, a customer archived in the users pass, the node is
                                // skipped and none of its related records is imported.
                                bool found = false;
                                foreach (Customer ownCustomer in archived)
                                {
                                    foreach (Customer c in cust)
                                    {
                                        if (c.FirstName.Equals(ownCustomer.FirstName) && c.LastName.Equals(ownCustomer.LastName) && c.Pesel.Equals(ownCustomer.Pesel))
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (found)
                                        break;
                                }

                                if (!found)
                                {
                                    #region Cust
                                    // The database id is kept aside because fill overwrites c.Id
                                    // with the exported id element; it is restored before Save.
                                    int customerId = cust[0].Id;
                                    Customer c = cust[0];
                                    // fill also copies exported foreign keys such as MainAddressId
                                    // and TelephoneId, which the address and telephone loops
                                    // compare with exported row ids before replacing them with new
                                    // ids.
                                    fill(c, myItemNode, false, null);

                                    // The category name filled from the export is matched exactly
                                    // against existing categories; the first match supplies
                                    // CategoryId, otherwise a new visible category with that name
                                    // is created.
                                    Categories[] categories = Categories.FindAll();
                                    bool categoryFound = false;
                                    foreach (Categories cat in categories)
                                    {
                                        if (cat.Name.Equals(c.Category))
                                        {
                                            c.CategoryId = cat.Id;
                                            categoryFound = true;
                                            break;
                                        }
                                    }

                                    if (!categoryFound)
                                    {
                                        // Every child of the categories section is filled into the
                                        // same object in turn, so the last child's values win
                                        // before Id, Name and Visible are forced. A missing
                                        // categories element makes the loop throw and ends the
                                        // import.
                                        Categories cat = new Categories();
                                        DocumentAddresses = fetchNode(myItemNode.ChildNodes, "categories");
                                        for (int j = 0; j < DocumentAddresses.ChildNodes.Count; j++)
                                        {
                                            fill(cat, DocumentAddresses.ChildNodes[j], false, "category");
                                        }

                                        cat.Id = -1;
                                        cat.Name = c.Category;
                                        cat.Visible = 1;
                                        cat.Create();

                                        c.CategoryId = cat.Id;
                                    }

                                    // Restores the matched database id so Save updates that record
                                    // rather than the exported id. A null Passport is replaced by
                                    // empty text before saving.
                                    c.Id = customerId;
                                    if (c.Passport == null)
                                        c.Passport = "";
                                    c.Save();
                                    #endregion
                                    #region Addresses
                                    // Each exported address becomes a new row linked to the
                                    // customer; the addresses the matched customer already had are
                                    // not changed by this loop. A missing addresses element
                                    // throws, as do the other section lookups below.
                                    DocumentAddresses = fetchNode(myItemNode.ChildNodes, "addresses");
                                    for (int j = 0; j < DocumentAddresses.ChildNodes.Count; j++)
                                    {
                                        Address addr = new Address();

                                        fill(addr, DocumentAddresses.ChildNodes[j], false, "address");
                                        addr.CustomerId = c.Id;

                                        string addrType = "";
                                        // The addresstype element holds the type's name, matched
                                        // exactly against existing types; when several share the
                                        // name the last one's id is kept, since the loop does not
                                        // stop at the first.
                                        getData(DocumentAddresses.ChildNodes[j].ChildNodes, "addresstype", ref addrType);

                                        AddressType[] addrTypes = AddressType.FindAll();
                                        bool addrTypeFound = false;

                                        foreach (AddressType atypes in addrTypes)
                                        {
                                            if (atypes.Name.Equals(addrType))
                                            {
                                                addrTypeFound = true;
                                                addr.AddressTypeId = atypes.Id;
                                            }
                                        }

                                        // An unknown name, including empty text when the element
                                        // is missing, creates a new address type with that name.
                                        if (!addrTypeFound)
                                        {
                                            AddressType a = new AddressType();

                                            a.Id = -1;
                                            a.Name = addrType;

                                            a.Create();

                                            addr.AddressTypeId = a.Id;
                                        }

                                        // The comparison uses the exported address id still held
                                        // in addr.Id, so it must run before Id is reset to -1.
                                        // Example: exported MainAddressId 7 and an address with id
                                        // 7; after Create gives it id 120, MainAddressId and
                                        // AddressId both become 120 and reach the database with
                                        // the final Save.
                                        if (c.MainAddressId == addr.Id)
                                        {
                                            addr.Id = -1;
                                            addr.Create();
                                            c.MainAddressId = addr.Id;
                                            c.AddressId = addr.Id;
                                        }
                                        else
                                        {
                                            addr.Id = -1;
                                            addr.Create();
                                        }
                                    }
                                    #endregion
                                    #region Telephones
                                    // Telephones follow the address pattern: the exported id is
                                    // compared with the customer's exported TelephoneId before
                                    // being reset, and the matching row's new id becomes
                                    // TelephoneId.
                                    XmlNode DocumentTelephones = fetchNode(myItemNode.ChildNodes, "telephones");
                                    for (int j = 0; j < DocumentTelephones.ChildNodes.Count; j++)
                                    {
                                        Telephone telephone = new Telephone();
                                        fill(telephone, DocumentTelephones.ChildNodes[j], false, "telephone");

                                        telephone.CustomerId = c.Id;

                                        if (telephone.Id == c.TelephoneId)
                                        {
                                            telephone.Id = -1;
                                            telephone.Create();
                                            c.TelephoneId = telephone.Id;
                                        }
                                        else
                                        {
                                            telephone.Id = -1;
                                            telephone.Create();
                                        }
                                    }
                                    #endregion
                                    #region Calendar
                                    // Each event's type is read from its nested calendareventtype
                                    // element through a deep fill and matched by TypeName; the
                                    // last matching existing type wins, otherwise the filled type
                                    // is created. An event without that nested element makes fill
                                    // throw.
                                    XmlNode DocumentCalendar = fetchNode(myItemNode.ChildNodes, "calendar");
                                    for (int j = 0; j < DocumentCalendar.ChildNodes.Count; j++)
                                    {
                                        Calendar evt = new Calendar();
                                        fill(evt, DocumentCalendar.ChildNodes[j], false, "event");
                                        evt.CustomerId = c.Id;
                                        evt.Id = -1;

                                        CalendarEventType type = new CalendarEventType();
                                        fill(type, DocumentCalendar.ChildNodes[j], true, "calendareventtype");
                                        CalendarEventType[] types = CalendarEventType.FindAll();

                                        bool alreadyFound = false;

                                        foreach (CalendarEventType typ in types)
                                        {
                                            if (typ.TypeName.Equals(type.TypeName))
                                            {
                                                evt.EventTypeId = typ.Id;
                                                alreadyFound = true;
                                            }
                                        }

                                        if (!alreadyFound)
                                        {
                                            type.Id = -1;
                                            type.Create();
                                            evt.EventTypeId = type.Id;
                                        }

                                        evt.Create();
                                    }
                                    #endregion
                                    #region Credits
                                    // Credits, like the insurance, OFE, other insurance and
                                    // investment fund sections below, are copied as new rows with
                                    // Id -1 and CustomerId set to the matched customer, with no
                                    // duplicate check.
                                    XmlNode DocumentCredits = fetchNode(myItemNode.ChildNodes, "credits");
                                    for (int j = 0; j < DocumentCredits.ChildNodes.Count; j++)
                                    {
                                        Credit credit = new Credit();
                                        fill(credit, DocumentCredits.ChildNodes[j], false, "credits");
                                        credit.CustomerId = c.Id;
                                        credit.Id = -1;
                                        credit.Create();
                                    }
                                    #endregion
                                    #region Files
                                    XmlNode DocumentFiles = fetchNode(myItemNode.ChildNodes, "files");
                                    for (int j = 0; j < DocumentFiles.ChildNodes.Count; j++)
                                    {
                                        Files files = new Files();
                                        fill(files, DocumentFiles.ChildNodes[j], false, "file");

                                        // The exported CustomerId names the folder under
                                        // import\export that holds the file, so it is captured
                                        // before being replaced with the new customer id.
                                        int oldId = files.CustomerId;

                                        // The file name must resolve inside both the source folder
                                        // import\export\<old id> and the target folder
                                        // attachments\<new id>; a name such as ..\other.pdf or a
                                        // rooted path fails and the attachment is skipped before
                                        // any record is created.
                                        if (!isInsideFolder(dir + @"\import\export\" + oldId.ToString(), files.Filename) ||
                                            !isInsideFolder(dir + @"\attachments\" + c.Id.ToString(), files.Filename))
                                        {
                                            Logging.Debug("Pominięto załącznik o niepoprawnej nazwie pliku: " + files.Filename);
                                            continue;
                                        }

                                        files.CustomerId = c.Id;
                                        files.Id = -1;
                                        files.Create();

                                        // The target folder is created on first use, and the copy
                                        // overwrites a file of the same name already there.
                                        if (!Directory.Exists(dir + @"\attachments\" + c.Id.ToString()))
                                            Directory.CreateDirectory(dir + @"\attachments\" + c.Id.ToString());

                                        File.Copy(dir + @"\import\export\" + oldId.ToString() + @"\" + files.Filename, dir + @"\attachments\" + c.Id.ToString() + @"\" + files.Filename, true);
                                    }
                                    #endregion
                                    #region Policies
                                    // Each policy node brings its company, yearly entries,
                                    // contracts, beneficiaries and funds. Those nested rows are
                                    // processed for every node, while the policy row itself is
                                    // created only when no policy with its number exists yet.
                                    XmlNode DocumentPolicy = fetchNode(myItemNode.ChildNodes, "policies");
                                    for (int j = 0; j < DocumentPolicy.ChildNodes.Count; j++)
                                    {
                                        bool policyFound = false;
                                        Policy policy = new Policy();
                                        fill(policy, DocumentPolicy.ChildNodes[j], false, "policy");

                                        // A CompanyId of -1 in the export means no company.
                                        // Otherwise the company is matched by the nip element
                                        // against existing NIP values, the last match winning, or
                                        // created from the companyname, nip and regon elements.
                                        if (policy.CompanyId != -1)
                                        {
                                            string companyName = "";
                                            string companyNip = "";
                                            string companyRegon = "";

                                            getData(DocumentPolicy.ChildNodes[j].ChildNodes, "companyname", ref companyName);
                                            getData(DocumentPolicy.ChildNodes[j].ChildNodes, "nip", ref companyNip);
                                            getData(DocumentPolicy.ChildNodes[j].ChildNodes, "regon", ref companyRegon);

                                            Data.Company[] companies = Data.Company.FindAll();
                                            policyFound = false;
                                            foreach (Data.Company com in companies)
                                            {
                                                if (com.NIP.Equals(companyNip))
                                                {
                                                    policyFound = true;
                                                    policy.CompanyId = com.Id;
                                                }
                                            }

                                            if (!policyFound)
                                            {
                                                Data.Company com = new Data.Company();
                                                com.Name = companyName;
                                                com.NIP = companyNip;
                                                com.Regon = companyRegon;
                                                com.Id = -1;
                                                com.Create();
                                                policy.CompanyId = com.Id;
                                            }
                                        }

                                        PolicyYears year = new PolicyYears();
                                        // Each child of policyyear is one yearly entry; its
                                        // typeofpayment and typeofcollection names are matched
                                        // exactly against existing pay and collection types, the
                                        // last match winning, or created.
                                        XmlNode DocumentYear = fetchNode(DocumentPolicy.ChildNodes[j].ChildNodes, "policyyear");
                                        for (int z = 0; z < DocumentYear.ChildNodes.Count; z++)
                                        {
                                            PolicyYears polYear = new PolicyYears();
                                            fill(polYear, DocumentYear.ChildNodes[z], false, "policy");

                                            string payType = "";

                                            getData(DocumentYear.ChildNodes[z].ChildNodes, "typeofpayment", ref payType);

                                            PayType[] payTypes = PayType.FindAll();
                                            policyFound = false;
                                            foreach (PayType t in payTypes)
                                            {
                                                if (t.Name.Equals(payType))
                                                {
                                                    policyFound = true;
                                                    polYear.PayTypeId = t.Id;
                                                }
                                            }

                                            if (!policyFound)
                                            {
                                                PayType p = new PayType();
                                                p.Id = -1;
                                                p.Name = payType;
                                                p.Create();
                                                polYear.PayTypeId = p.Id;
                                            }

                                            payType = "";

                                            getData(DocumentYear.ChildNodes[z].ChildNodes, "typeofcollection", ref payType);

                                            CollectionType[] collTypes = CollectionType.FindAll();
                                            policyFound = false;
                                            foreach (CollectionType t in collTypes)
                                            {
                                                if (t.Name.Equals(payType))
                                                {
                                                    policyFound = true;
                                                    polYear.CollectionTypeId = t.Id;
                                                }
                                            }

                                            if (!policyFound)
                                            {
                                                CollectionType p = new CollectionType();
                                                p.Id = -1;
                                                p.Name = payType;
                                                p.Create();
                                                polYear.CollectionTypeId = p.Id;
                                            }

                                            // A yearly entry is created only when its policy
                                            // number has no entry with the same Year; for example,
                                            // existing entries with Year 1 and 2 let an imported
                                            // Year 3 through but skip an imported Year 2.
                                            PolicyYears[] years = PolicyYears.FindByPolicyNumber(polYear.PolicyNumber);
                                            if (years.Length > 0)
                                            {
                                                bool f = false;

                                                foreach (PolicyYears yr in years)
                                                {
                                                    if (polYear.Year == yr.Year)
                                                        f = true;
                                                }

                                                if (!f)
                                                {
                                                    polYear.Create();
                                                }
                                            }
                                            else
                                            {
                                                polYear.Create();
                                            }
                                        }

                                        #region Contracts
                                        /* Kontrakty */
                                        XmlNode DocumentContract = fetchNode(DocumentPolicy.ChildNodes[j].ChildNodes, "contracts");
                                        // Each contract is keyed by the last name element in its
                                        // node, read with getDataBack; an existing dictionary
                                        // entry with that name is reused, otherwise a new one is
                                        // filled from the node, given the name and created.
                                        for (int z = 0; z < DocumentContract.ChildNodes.Count; z++)
                                        {
                                            Data.Contract policyContract = new Data.Contract();
                                            string name = "";
                                            getDataBack(DocumentContract.ChildNodes[z].ChildNodes, "name", ref name);

                                            Data.ContractDictionary dict = Data.ContractDictionary.FindByName(name);
                                            if (dict == null)
                                            {
                                                dict = new Data.ContractDictionary();
                                                fill(dict, DocumentContract.ChildNodes[z], false, "contract");
                                                dict.Name = name;
                                                dict.Create();
                                            }

                                            // The contract itself is always created as a new row
                                            // pointing at that dictionary entry, with no duplicate
                                            // check.
                                            fill(policyContract, DocumentContract.ChildNodes[z], false, "contract");
                                            policyContract.ContractDictionaryId = dict.Id;

                                            policyContract.Id = -1;
                                            policyContract.Create();
                                        }
                                        #endregion

                                        // The policy number is the duplicate key: an existing
                                        // policy with the same number is left unchanged, including
                                        // its insured person and customer.
                                        Policy p2 = Policy.FindByPolicyNumber(policy.PolicyNumber);
                                        if (p2 == null)
                                        {
                                            /*
                                             * Sprawdzamy czy w nowym systemie jest już taki 
                                             * Użytkownik, znajdujemy wszędzie z starym id ->> nowy ID
                                             */
                                            int oldUser = policy.InsuredId;
                                            // The exported insured id is translated through
                                            // usersFounded; when unknown, a deferred person with
                                            // that old id is created as a customer. If neither
                                            // list has the id, InsuredId stays -1 and the policy
                                            // is still created.
                                            policy.InsuredId = userFound(usersFounded, policy.InsuredId);
                                            if (policy.InsuredId == -1 && oldUser != -1)
                                            {
                                                /*
                                                 * Archiwalne lub martwe dane, nic nie pasuje, należy dodać
                                                 * rekord jako nowy
                                                 */
                                                User u = findUser(users, oldUser);
                                                if (u != null)
                                                {
                                                    policy.InsuredId = saveCustomer(u);
                                                }
                                            }

                                            policy.CustomerId = c.Id;
                                            policy.Create();
                                        }

                                        // Each beneficiary stores its data as the text
                                        // oldId|percent in its first child; for example 12|40 maps
                                        // old person 12 to a customer id and stores 40 percent.
                                        // Text that does not split into exactly two parts is
                                        // skipped, a non-numeric part becomes 0, and a node
                                        // without a child throws.
                                        XmlNode DocumentUposazeni = fetchNode(DocumentPolicy.ChildNodes[j].ChildNodes, "uposazeni");
                                        for (int z = 0; z < DocumentUposazeni.ChildNodes.Count; z++)
                                        {
                                            Uposazeni up = new Uposazeni();
                                            int id = 0, percent = 0;
                                            string[] parse = DocumentUposazeni.ChildNodes[z].ChildNodes.Item(0).Value.Split('|');

                                            if (parse.Length == 2)
                                            {
                                                Int32.TryParse(parse[0], out id);
                                                Int32.TryParse(parse[1], out percent);

                                                up.PolicyNumber = policy.PolicyNumber;
                                                up.Id = -1;
                                                up.Percent = percent;

                                                // Same translation as for InsuredId; an id found in
                                                // neither list leaves CustomerId at -1 and the row
                                                // is still created.
                                                up.CustomerId = userFound(usersFounded, id);
                                                if (up.CustomerId == -1 && id != -1)
                                                {
                                                    User u = findUser(users, id);
                                                    if (u != null)
                                                    {
                                                        up.CustomerId = saveCustomer(u);
                                                    }
                                                }

                                                up.Create();
                                            }
                                        }

                                        // Uses the last fundName and fundPercent elements, and
                                        // both must be non-blank. The fund is looked up by name,
                                        // reusing the first match or creating it, then linked to
                                        // the policy number with the percent, which becomes 0 when
                                        // not an integer.
                                        XmlNode DocumentFunds = fetchNode(DocumentPolicy.ChildNodes[j].ChildNodes, "funds");
                                        for (int z = 0; z < DocumentFunds.ChildNodes.Count; z++)
                                        {
                                            String name = "", percent = "";
                                            getDataBack(DocumentFunds.ChildNodes[z].ChildNodes, "fundName", ref name);
                                            getDataBack(DocumentFunds.ChildNodes[z].ChildNodes, "fundPercent", ref percent);

                                            if (name.Trim().Length > 0 && percent.Trim().Length > 0)
                                            {
                                                int perc = 0;
                                                Int32.TryParse(percent, out perc);

                                                Funds[] fd = Funds.FindByName(name);
                                                int fundId = -1;
                                                if (fd.Length == 0)
                                                {
                                                    Funds f = new Funds();
                                                    f.Id = -1;
                                                    f.Name = name;
                                                    f.Create();
                                                    fundId = f.Id;
                                                }
                                                else
                                                {
                                                    fundId = fd[0].Id;
                                                }

                                                PolicyFunds polFonds = new PolicyFunds();
                                                polFonds.Percent = perc;
                                                polFonds.Id = -1;
                                                polFonds.FundId = fundId;
                                                polFonds.PolicyNumber = policy.PolicyNumber;
                                                polFonds.Create();
                                            }
                                        }
                                    }
                                    #endregion
                                    #region Insurancies
                                    // The section element is named insurancies; without deep, the
                                    // subNode argument passed to fill has no effect.
                                    XmlNode DocumentInsurance = fetchNode(myItemNode.ChildNodes, "insurancies");
                                    for (int j = 0; j < DocumentInsurance.ChildNodes.Count; j++)
                                    {
                                        Insurance insurance = new Insurance();
                                        fill(insurance, DocumentInsurance.ChildNodes[j], false, "insurace");
                                        insurance.CustomerId = c.Id;
                                        insurance.Id = -1;
                                        insurance.Create();
                                    }
                                    #endregion
                                    #region Relationships
                                    // Both people of a relationship are translated from old ids,
                                    // with deferred persons created on demand; the relationship is
                                    // stored only when both resolve to ids other than -1.
                                    XmlNode DocumentRelationships = fetchNode(myItemNode.ChildNodes, "relationships");
                                    for (int j = 0; j < DocumentRelationships.ChildNodes.Count; j++)
                                    {
                                        Relationship relationship = new Relationship();
                                        fill(relationship, DocumentRelationships.ChildNodes[j], false, "relation");

                                        int firstPerson = userFound(usersFounded, relationship.FirstPerson);
                                        int secondPerson = userFound(usersFounded, relationship.SecondPerson);

                                        if (firstPerson == -1)
                                        {
                                            User user = findUser(users, relationship.FirstPerson);
                                            if (user != null)
                                            {
                                                firstPerson = saveCustomer(user);
                                            }
                                        }

                                        if (secondPerson == -1)
                                        {
                                            User user = findUser(users, relationship.SecondPerson);
                                            if (user != null)
                                            {
                                                secondPerson = saveCustomer(user);
                                            }
                                        }

                                        relationship.Id = -1;

                                        if (firstPerson != -1 && secondPerson != -1)
                                        {
                                            relationship.SecondPerson = secondPerson;
                                            relationship.FirstPerson = firstPerson;
                                            relationship.Create();
                                        }

                                    }
                                    #endregion
                                    #region Ofecompanies
                                    XmlNode DocumentOfeCompany = fetchNode(myItemNode.ChildNodes, "ofecompanies");
                                    for (int j = 0; j < DocumentOfeCompany.ChildNodes.Count; j++)
                                    {
                                        OfeCompany ofe = new OfeCompany();
                                        fill(ofe, DocumentOfeCompany.ChildNodes[j], false, "ofecompany");

                                        ofe.Id = -1;
                                        ofe.CustomerId = c.Id;
                                        ofe.Create();
                                    }
                                    #endregion
                                    #region Insurance others
                                    XmlNode DocumentInsuranceOthers = fetchNode(myItemNode.ChildNodes, "insuranceothers");
                                    for (int j = 0; j < DocumentInsuranceOthers.ChildNodes.Count; j++)
                                    {
                                        InsuranceOther io = new InsuranceOther();
                                        fill(io, DocumentInsuranceOthers.ChildNodes[j], false, "insuranceother");

                                        io.Id = -1;
                                        io.CustomerId = c.Id;
                                        io.Create();
                                    }
                                    #endregion
                                    #region Investmentfunds
                                    XmlNode DocumentInvestmentFund = fetchNode(myItemNode.ChildNodes, "investmentfunds");
                                    for (int j = 0; j < DocumentInvestmentFund.ChildNodes.Count; j++)
                                    {
                                        InvestmentFund iv = new InvestmentFund();
                                        fill(iv, DocumentInvestmentFund.ChildNodes[j], false, "investmentfund");

                                        iv.Id = -1;
                                        iv.CustomerId = c.Id;
                                        iv.Create();
                                    }
                                    #endregion
                                    // Saves again so the new MainAddressId, AddressId and
                                    // TelephoneId set by the address and telephone loops reach the
                                    // database.
                                    c.Save();
                                    // Reports the root child index i as progress, not a count of
                                    // imported customers.
                                    ImportDialog.bw.ReportProgress(i);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the failure with its exception and rethrows it, so the caller sees the
                // error after any rows already created.
                Logging.Error("Wystąpił błąd podczas importu: ", e);
                throw e;
            }
        }

        /// <summary>
        /// Zapisuje do bazy danych klienta
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private int saveCustomer(User user)
        {
            // Creates a customer for a deferred person from names and pesel only. The blank
            // address is created first because the customer needs its id for AddressId and
            // MainAddressId; the address then receives the new customer id and is saved again,
            // completing the two-way link.
            Customer c = new Customer();
            c.FirstName = user.firstname;
            c.LastName = user.lastname;
            c.Pesel = user.pesel;
            c.Passport = "";

            Address a = new Address();
            a.Id = -1;
            a.Street = "";
            a.City = "";
            a.Description = "";
            a.ZipCode = "";
            a.Create();

            c.AddressId = a.Id;
            c.MainAddressId = a.Id;
            // The first category returned becomes the default; with no categories CategoryId keeps
            // its initial value.
            Categories[] categories = Categories.FindAll();
            if (categories.Length > 0)
            {
                c.CategoryId = categories[0].Id;
            }
            c.Occupation = "";
            c.Id = -1;
            c.Nip = "";
            c.Email = "";
            c.Create();

            a.CustomerId = c.Id;
            a.Save();
            return c.Id;
        }

        /// <summary>
        /// Returns the first deferred person with the given old id, or null when the list is null
        /// or holds none.
        /// </summary>
        User findUser(ArrayList users, int id)
        {
            if (users != null)
            {
                foreach (User u in users)
                {
                    if (u.oldId == id)
                    {
                        return u;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Translates an old export id to the newId of the first known person with that oldId, or
        /// -1 when none matches; users must not be null.
        /// </summary>
        int userFound(ArrayList users, int id)
        {
            foreach (User u in users)
            {
                if (u.oldId == id)
                {
                    return u.newId;
                }
            }

            return -1;
        }

        /// <summary>
        /// Creates an instance without running an import, for calling getCustomers.
        /// </summary>
        public Import()
        {
        }

        /// <summary>
        /// Both paths are made absolute and the base gets exactly one trailing separator, so folder
        /// export\5 does not accept export\55\a.pdf. Example: folder C:\d\import\export\5 and name
        /// ..\6\a.pdf resolve to C:\d\import\export\6\a.pdf, which lacks the prefix, giving false.
        /// A rooted name replaces the folder in Path.Combine and fails unless it lies inside. Null
        /// or empty names give false.
        /// </summary>
        private static bool isInsideFolder(string folder, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;
            string basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(folder, fileName));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads the whole file as text; any failure to open or read it yields null instead of an
        /// exception.
        /// </summary>
        private string getBody(string filename)
        {
            string body = null;
            try
            {
                StreamReader fileReader = new StreamReader(filename);
                body = fileReader.ReadToEnd();
                fileReader.Close();
            }
            catch (Exception e) { }

            return body;
        }

        /// <summary>
        /// Returns one Custom per customer element, carrying the name, surname and pesel fields the
        /// constructor compares, or null when reading or parsing fails or the user cancels at the
        /// version warning.
        /// </summary>
        public ArrayList getCustomers(string filename, string version)
        {
            ArrayList array = null;
            try
            {
                array = ReadData("customer", getBody(filename), version);
            }
            catch (Exception e) { }
            return array;
        }

        /// <summary>
        /// Pobiera ostatnią wartość 
        /// </summary>
        /// <param name="list"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private void getDataBack(XmlNodeList list, string nodeName, ref string data)
        {
            // Scans the children from the end so the last element with the name wins; sets empty
            // text when there is none.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                XmlNode node = list.Item(i);
                if (node.Name.Equals(nodeName))
                {
                    data = node.InnerText;
                    return;
                }
            }

            data = string.Empty;
        }

        /// <summary>
        /// The first matching direct child wins, and InnerText joins all text below it; without a
        /// match data becomes empty text, never null.
        /// </summary>
        private void getData(XmlNodeList list, string nodeName, ref string data)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list.Item(i).Name.Equals(nodeName))
                {
                    data = list.Item(i).InnerText;
                    return;
                }
            }

            data = "";
        }

        /// <summary>
        /// Returns the first direct child whose name matches exactly and case-sensitively, or null;
        /// deeper descendants are not searched.
        /// </summary>
        protected XmlNode fetchNode(XmlNodeList list, string nodeName)
        {
            for (int i = 0; i < list.Count; i++)
            {
                XmlNode node = list.Item(i);
                if (node.Name.Equals(nodeName))
                {
                    return node;
                }
            }
            return null;
        }
        /// <summary>
        /// Loads the text into the shared Document and builds a Custom for each direct child named
        /// title, setting each of firstname, lastname and pesel only when its element exists.
        /// </summary>
        private ArrayList ReadData(String title, String data, string version)
        {
            Document.LoadXml(data);
            ArrayList array = new ArrayList();

            DocumentRoot = fetchNode(Document.ChildNodes, "customerlist");

            if (DocumentRoot != null)
            {
                for (int i = 0; i < DocumentRoot.ChildNodes.Count; i++)
                {
                    // version is applied as an unanchored regular expression to the version
                    // element's text, so version 1.2 also accepts 1.2.7. On a mismatch the user is
                    // asked whether to continue; Cancel returns null and OK continues with the
                    // remaining children.
                    if (DocumentRoot.ChildNodes[i].Name.Equals("version") && !Regex.IsMatch(DocumentRoot.ChildNodes[i].InnerText, version))
                    {
                        if (DialogResult.Cancel == MessageBox.Show("Dane zostały wyeksportowane w innej wersji programu niż obecna. Program może nie działać poprawnie po imporcie danych. Czy kontynuować import?", "Błąd wersji", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                        {
                            return null;
                        }
                    }
                    Custom custom = new Custom();
                    if (DocumentRoot.ChildNodes[i].Name.Equals(title))
                    {
                        myItemNode = DocumentRoot.ChildNodes[i];
                        myNode = fetchNode(myItemNode.ChildNodes, "firstname");
                        if (myNode != null)
                        {
                            custom.name = myNode.InnerText;
                        }
                        myNode = fetchNode(myItemNode.ChildNodes, "lastname");
                        if (myNode != null) { custom.surname = myNode.InnerText; }
                        myNode = fetchNode(myItemNode.ChildNodes, "pesel");
                        if (myNode != null) { custom.pesel = myNode.InnerText; }

                        array.Add(custom);
                    }
                }
            }
            return array;
        }
    }
}
