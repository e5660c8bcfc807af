/*
 * Builds an XML-like text report of customers by concatenating strings. FindSelectedToXml wraps
 * each customer, and GetFullCustomerInfoXml first walks the customer's public properties by
 * reflection. It turns dates, category objects and some id properties into text or into nested
 * blocks loaded through the data-layer finders. It then appends fixed sections for events,
 * investments, a fund record, credits, relations and several insurance kinds, each fetched by
 * customer.Id. GetXmlRow writes every element and GetTabs supplies the indentation, while the
 * locals oneLine and propertyName are shared across all branches and sections to decide how the
 * next row is written.
 */
namespace WeldeLio
{
    using System;
    using System.Reflection;
    using System.Security;
    using System.Text;
    using WeldeLio.Data;
    
    /// <summary>
    /// A customer report class
    /// </summary>
    public class CustomerReport
    {
        /// <summary>
        /// Gets the tabs
        /// </summary>
        /// <param name="tabsNumber">The tabNumber</param>
        /// <returns>The string tab</returns>
        private string GetTabs(int tabsNumber)
        {
            // Returns tabsNumber tab characters built by repeated concatenation, so 3 gives three
            // tabs and zero or a negative count gives an empty string.
            string tabs = string.Empty;
            for (int iterator = 0; iterator < tabsNumber; iterator++)
            {
                tabs += "\t";
            }

            return tabs;
        }

        /// <summary>
        /// Gets the full customer info xml.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="tabsNumber">The tabs number.</param>
        /// <param name="alladdresses">if set to <c>true</c> [alladdresses].</param>
        /// <returns>The xml</returns>
        public string GetFullCustomerInfoXml(Customer customer, int tabsNumber, bool alladdresses)
        {
            // XML collects every row; no element encloses them, so the caller supplies the
            // wrapper, as FindSelectedToXml does with <customer>.
            string XML = string.Empty;
            // GetXmlRow puts this base indent before every row, nested ones included, and those
            // also get an extra GetTabs prefix. With tabsNumber 2, a telephone id row starts with
            // 2 + 2 = 4 tabs.
            string tabs = GetTabs(tabsNumber);
            // oneLine and propertyName are reused by every branch and section below, and a row is
            // written with whatever values the last assignments left.
            bool oneLine = false;
            string propertyName = string.Empty;
            
            // Properties are visited in the order reflection returns them. Each property with a
            // non-null value yields one element, possibly after the conversions below.
            foreach (PropertyInfo prop in customer.GetType().GetProperties())
            {
                object value = null;
                // A getter that throws is logged, and its property is then treated like a null
                // value.
                try
                {
                    value = prop.GetValue(customer, null);
                }
                catch (Exception ex)
                {
                    Logging.Error("error : ", ex);
                }

                // A property whose value is null writes nothing, not even an empty element.
                if (value != null)
                {
                    Type type = value.GetType();
                    // By default the value's text is written escaped on one line under the
                    // lowercased property name, so FirstName "Ann" gives
                    // <firstname>Ann</firstname>. The branches below can override the name, the
                    // value or the mode.
                    oneLine = true;
                    propertyName = prop.Name.ToLower();
                    // A plain DateTime is cut to its short date form in the current culture, which
                    // drops the time.
                    if (type == typeof(DateTime))
                    {
                        DateTime d = (DateTime)value;
                        value = d.ToShortDateString();
                    }
                    else if (type == typeof(Nullables.NullableDateTime)
                        && (Nullables.NullableDateTime)value != (Nullables.NullableDateTime)(DBNull)null
                        && ((Nullables.NullableDateTime)value).HasValue)
                    {
                        // Only a NullableDateTime that holds a value reaches here and is shortened
                        // like a plain date. One without a value matches none of the later checks
                        // and is written through its ToString text.
                        DateTime d = ((Nullables.NullableDateTime)value).Value;
                        value = d.ToShortDateString();
                    }
                    else if (type == typeof(Categories))
                    {
                        if (value != null)
                        {      
                            // A category object is reduced to its Name.
                            value = ((Categories)value).Name;
                        }                       
                    }
                    else if (propertyName == "telephoneid")
                    {
                        // The telephoneid property is replaced by every phone of the customer,
                        // fetched by customer.Id and not by the property's own value.
                        Telephone[] phones = Telephone.FindByCustomer(customer.Id);
                        string xml = string.Empty;
                        // Renaming the tag and clearing oneLine makes the row at the end of this
                        // loop write a <telephones> block, with the built text unescaped inside.
                        propertyName = "telephones";
                        value = string.Empty;
                        oneLine = false;

                        if (phones != null && phones.Length > 0)
                        {
                            // A <telephones>1</telephones> marker row comes before the block, so
                            // the tag appears twice in the output when the customer has phones.
                            XML += GetXmlRow("telephones", 1, tabs, true);
                            foreach (Telephone phone in phones)
                            {
                                // Each phone becomes a <telephone> element. Its child rows get two
                                // extra tabs on top of the base indent, and its tags get three.
                                xml += "\n" + GetTabs(3) + "<telephone>\n";
                                xml += GetTabs(2) + GetXmlRow("id", phone.Id, tabs, true);
                                xml += GetTabs(2) + GetXmlRow("number", phone.Number, tabs, true);
                                xml += GetTabs(2) + GetXmlRow("type", phone.Type, tabs, true);
                                xml += GetTabs(3) + "</telephone>";
                            }

                            value = xml;
                        }
                        else
                        {
                            // With no phones, the block holds an inner <telephones>0</telephones>
                            // row after a newline, and no marker row is written.
                            value = "\n" + GetXmlRow("telephones", "0", tabs, true);
                        }
                    }
                    else if (propertyName == "addressid")
                    {
                        // Addresses replace the addressid property in the same way: they are
                        // fetched by customer.Id and written as an <addresses> block after a
                        // marker row.
                        Address[] adresses = Address.FindByCustomer(customer.Id);
                        string xml = string.Empty;
                        propertyName = "addresses";
                        value = string.Empty;
                        oneLine = false;

                        if (adresses != null && adresses.Length > 0)
                        {
                            // iterations starts at 1, so only the first address returned is
                            // written unless alladdresses is set. The non-empty check above keeps
                            // adresses[0] in range.
                            int iterations = 1;
                            XML += GetXmlRow("addresses", 1, tabs, true);

                            if (alladdresses)
                            {
                                iterations = adresses.Length;
                            }

                            for (int i = 0; i < iterations; i++)
                            {
                                Address adr = adresses[i];
                                xml += "\n" + GetTabs(3) + "<address>\n";
                                xml += GetTabs(2) + GetXmlRow("id", adr.Id, tabs, true);
                                xml += GetTabs(2) + GetXmlRow("city", adr.City, tabs, true);
                                xml += GetTabs(2) + GetXmlRow("street", adr.Street, tabs, true);
                                xml += GetTabs(2) + GetXmlRow("state", adr.State, tabs, true);
                                xml += GetTabs(2) + GetXmlRow("zipcode", adr.ZipCode, tabs, true);
                                // The address type row is written only when the address has a type
                                // object, and it uses that object's Name.
                                if (adr.AddressType != null)
                                {
                                    xml += "\t\t" + GetXmlRow("addresstype", adr.AddressType.Name, tabs, true);
                                }

                                xml += GetTabs(2) + GetXmlRow("description", adr.Description, tabs, true);
                                xml += GetTabs(3) + "</address>";
                            }

                            value = xml;
                        }
                        else
                        {
                            // With no addresses, the block holds an <addresses>0</addresses> row,
                            // without the leading newline used in the phone case.
                            value = GetXmlRow("addresses", "0", tabs, true);
                        }
                    }
                    else if (propertyName == "recommendedby")
                    {
                        // The property holds another customer's id. When that customer is found,
                        // the tag becomes recomendedby and the value becomes the customer's
                        // ListValue; otherwise the raw id is written under recommendedby.
                        Customer c = Customer.Find((int)value);
                        if (c != null)
                        {
                            propertyName = "recomendedby";
                            value = c.ListValue;
                        }
                    }
                    else if (propertyName == "insured" || propertyName == "listvalue" || propertyName == "listvaluewithemail")
                    {
                        // These three properties are left out of the report.
                        continue;
                    }
                    else if (propertyName == "male")
                    {
                        // The bool is replaced by one of two fixed text labels, the first one for
                        // true.
                        if ((bool)value)
                            value = "Mężczyzna";
                        else
                            value = "Kobieta";
                    }
                    else if (type == typeof(Policy[]))
                    {
                        // Any Policy[] property is matched by its type, whatever its name, and
                        // written under polices.
                        Policy[] policies = (Policy[])value;
                        string xml = string.Empty;
                        // A null or empty array writes no marker row, and the block then holds a
                        // single <policy>0</policy> row.
                        bool isPolicies = policies != null && policies.Length > 0;
                        if (isPolicies)
                        {
                            XML += GetXmlRow("polices", 1, tabs, true);
                        }

                        propertyName = "polices";
                        value = string.Empty;
                        oneLine = false;

                        if (isPolicies)
                        {
                            // Each policy becomes a <policy> element with its own scalar rows,
                            // optional lookups and nested lists.
                            xml += "\n";
                            foreach (Policy policy in policies)
                            {
                                xml += GetTabs(3) + "<policy>\n";
                                xml += GetTabs(2) + GetXmlRow("number", policy.PolicyNumber, tabs, true);
                                xml += GetTabs(2) + GetXmlRow("insured", policy.Insured, tabs, true);
                                xml += GetTabs(2) + GetXmlRow("uposazeni", policy.Uposazenia, tabs, true);
                                // The company row appears only when Company.Find returns a record
                                // for the policy's CompanyId.
                                var c = Data.Company.Find(policy.CompanyId);
                                if (c != null)
                                {
                                    xml += GetTabs(2) + GetXmlRow("company", c.Name, tabs, true);
                                }

                                // StartDate is always written in short form, while EndDate is
                                // written only when it has a value.
                                xml += GetTabs(2) + GetXmlRow("startdate", policy.StartDate.ToShortDateString(), tabs, true);

                                if (policy.EndDate.HasValue)
                                {
                                    xml += GetTabs(2) + GetXmlRow("enddate", policy.EndDate.Value.ToShortDateString(), tabs, true);
                                }

                                // The main contract row is written only when the dictionary entry
                                // is found and its Type character is G.
                                var cd = Data.ContractDictionary.Find(policy.MainContractId);
                                if (cd != null && cd.Type == char.Parse("G"))
                                {
                                    xml += GetTabs(2) + GetXmlRow("maincontract", cd.Name, tabs, true);
                                }

                                // The <contractssubs> wrapper is written whenever the policy has
                                // contracts, but only entries whose dictionary Type is D produce a
                                // <contractssub>, so the wrapper can end up empty.
                                if (policy.Contracts != null && policy.Contracts.Length > 0)
                                {
                                    xml += GetTabs(4) + "<contractssubs>\n";
                                    foreach (Data.Contract con in policy.Contracts)
                                    {                                     
                                        var cdsub = con.ContractDictionary;
                                        if (cdsub != null && cdsub.Type == char.Parse("D"))
                                        {
                                            xml += GetTabs(5) + "<contractssub>\n";
                                            xml += GetTabs(3) + GetXmlRow("contract", cdsub.Name, tabs, true);
                                            xml += GetTabs(5) + "</contractssub>\n";
                                        }
                                    }
                                    xml += GetTabs(4) + "</contractssubs>\n";
                                }

                                xml += GetTabs(2) + GetXmlRow("description", policy.Description, tabs, true);

                                // Years are looked up by policy number. When some are found, a
                                // <policyyears>1</policyyears> marker row comes before the
                                // <policyyears> list; otherwise a <policyyear>0</policyyear> row
                                // is written.
                                var yearsPolicy = PolicyYears.FindByPolicyNumber(policy.PolicyNumber);
                                if (yearsPolicy != null && yearsPolicy.Length > 0)
                                {
                                    xml += GetXmlRow("policyyears", 1, tabs, true);
                                    xml += GetTabs(4) + "<policyyears>\n";

                                    foreach (var py in yearsPolicy)
                                    {
                                        xml += GetTabs(5) + "<policyyear>\n";
                                        xml += GetTabs(4) + GetXmlRow("id", py.Id, tabs, true);
                                        xml += GetTabs(4) + GetXmlRow("policynumber", py.PolicyNumber, tabs, true);
                                        xml += GetTabs(4) + GetXmlRow("policyvalue", py.PolicyValue, tabs, true);
                                        xml += GetTabs(4) + GetXmlRow("year", py.Year, tabs, true);
                                        xml += GetTabs(4) + GetXmlRow("collection", py.Collection, tabs, true);
                                        xml += GetTabs(4) + GetXmlRow("drawingvalue", py.DrawingsValue, tabs, true);
                                        xml += GetTabs(4) + GetXmlRow("insuranceheight", py.InsuranceHeight, tabs, true);

                                        // The collection type and payment type rows appear only
                                        // when the related object exists, and each uses its Name.
                                        if (py.TypeOfCollection != null)
                                        {
                                            xml += GetTabs(4) + GetXmlRow("typeofcollection", py.TypeOfCollection.Name, tabs, true);
                                        }

                                        if (py.TypeOfPayment != null)
                                        {
                                            xml += GetTabs(4) + GetXmlRow("typeofpayment", py.TypeOfPayment.Name, tabs, true);
                                        }
                                        
                                        xml += GetTabs(5) + "</policyyear>\n";
                                    }

                                    xml += GetTabs(4) + "</policyyears>\n";
                                }
                                else
                                {
                                    xml += GetXmlRow("policyyear", "0", tabs, true);
                                }

                                xml += GetTabs(3) + "</policy>\n";
                            }

                            value = xml;                           
                        }
                        else
                        {
                            value = GetXmlRow("policy", "0", tabs, true);
                        }
                    }

                    // Writes this property's element with the name, value and mode the branches
                    // left. In block mode the value is written raw, followed by a newline and the
                    // base indent before the closing tag.
                    XML += GetXmlRow(propertyName, value, tabs, oneLine);
                }
            }
            {
            // After the properties come fixed sections in a set order, each in its own brace block
            // so that locals such as xml can be reused. Events come first: when there are any, a
            // marker row with 1 precedes the <events> block; otherwise only <events>0</events> is
            // written.
            var events = Calendar.FindByCustomer(customer.Id);

            if (events != null && events.Length > 0)
            {
                XML += GetXmlRow("events", 1, tabs, true);
                var xml = string.Empty;

                propertyName = "events";
                oneLine = false;

                foreach (var ev in events)
                {
                    xml += "\n" + GetTabs(3) + "<event>\n";
                    xml += GetTabs(2) + GetXmlRow("id", ev.Id, tabs, true);
                    xml += GetTabs(2) + GetXmlRow("title", ev.Title, tabs, true);
                    // Start and end dates are written in short form without their times.
                    xml += GetTabs(2) + GetXmlRow("startdate", ev.Start.ToShortDateString(), tabs, true);
                    xml += GetTabs(2) + GetXmlRow("enddate", ev.End.ToShortDateString(), tabs, true);

                    // The event type name is added only when CalendarEventType.Find returns a
                    // record.
                    var ctd = CalendarEventType.Find(ev.EventTypeId);
                    if (ctd != null)
                    {
                        xml += GetTabs(2) + GetXmlRow("calendartype", ctd.TypeName, tabs, true);
                    }

                    xml += GetTabs(2) + GetXmlRow("description", ev.Description, tabs, true);
                    xml += GetTabs(3) + "</event>";
                }
                
                XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }
            else
            {
                XML += GetXmlRow("events", 0, tabs, true);
            }
            }
            {//-------------------------------------INVESTMENT
            // Investments use the same marker-then-block pattern as events, with an
            // <investments>0</investments> row when there are none.
            var investments = InvestmentFund.FindByCustomer(customer.Id);

            if (investments != null && investments.Length > 0)
            {
                 XML += GetXmlRow("investments",  1, tabs, true);
                 string xml = string.Empty;

                 propertyName = "investments";
                 oneLine = false;

                 foreach (var iv in investments)
                 {
                     xml += "\n" + GetTabs(3) + "<investment>\n";
                     xml += GetTabs(2) + GetXmlRow("id", iv.Id, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("name", iv.Name, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("description", iv.Description, tabs, true);
                     xml += GetTabs(3) + "</investment>";
                 }
                 XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }
            else
            {
                XML += GetXmlRow("investments", 0, tabs, true);
            }
            }
            {//----------------------------OFE
                // When no fund record is returned, the whole ofe section is left out, with no zero
                // row.
                var ofe = OfeCompany.FindByCustomer(customer.Id);
            if (ofe!= null )
                {
                    
                string xml = string.Empty;
                
                // The fund's Name holds a numeric id of the fund name record. A Name that is not
                // numeric or names no record is logged, and the name row is left out.
                OfeCompanyName ofeName = null;
                try
                {
                    // Int32.Parse throws when Name is not numeric, and that exception is caught
                    // and logged like a failed lookup.
                    ofeName = OfeCompanyName.Find(Int32.Parse(ofe.Name));
                }
                catch (Exception ex)
                {
                    Logging.Error("Can't find OFE name", ex);
                }

              
                propertyName = "ofe";
                oneLine = false;
                xml += "\n";
                xml += GetTabs(1) + GetXmlRow("id", ofe.Id, tabs, true);
                if (ofeName != null)
                {
                    xml += GetTabs(1) + GetXmlRow("name", ofeName.OfeName, tabs, true);
                }
                xml += GetTabs(1) + GetXmlRow("startdate", ofe.StartDate.ToShortDateString(), tabs, true);
                // Drops the last two characters, the \r\n ending the startdate row, so that the
                // closing </ofe> follows a single newline. The text starts with a newline followed
                // by rows, so the length check passes here.
                if (xml.Length > 1)
                {
                    xml = xml.Substring(0, xml.Length - 2);
                }

                XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }
                
            }
            {//-----------------------------CREDITS
            // Credits use the marker-then-block pattern, writing value, interest and currency rows
            // as their ToString text.
            var credits = Credit.FindByCustomer(customer.Id);

            if (credits != null && credits.Length > 0)
            {
                 XML += GetXmlRow("credits", 1, tabs, true);
                 string xml = string.Empty;
                
                 propertyName = "credits";
                 oneLine = false;
                 
                 foreach (var cr in credits)
                 {
                     xml += "\n" + GetTabs(3) + "<credit>\n";
                     xml += GetTabs(2) + GetXmlRow("id", cr.Id, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("name", cr.Name, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("value", cr.CreditValue, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("interest", cr.InterestValue, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("currency", cr.Currency, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("description", cr.Description, tabs, true);
                     xml += GetTabs(3) + "</credit>";
                 }
                XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }
            else
            {
                XML += GetXmlRow("credits", 0, tabs, true);
            }
            }
            {//-----------------------------RELATIONS
            // Relationships use the same pattern, and the secondcustomer row is written, as that
            // customer's ListValue, only when SecondCustomer is set.
            var relations = Relationship.FindByCustomer(customer.Id);

            if (relations != null && relations.Length > 0)
            {
                 XML += GetXmlRow("relationships", 1, tabs, true);
                 string xml = string.Empty;

                 propertyName = "relationships";
                 oneLine = false;

                 foreach (var rel in relations)
                 {
                     xml += "\n" + GetTabs(3) + "<relationship>\n";
                     xml += GetTabs(2) + GetXmlRow("id", rel.Id, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("relationtype", rel.RelationType, tabs, true);
                     if (rel.SecondCustomer != null)
                     {
                         xml += GetTabs(2) + GetXmlRow("secondcustomer", rel.SecondCustomer.ListValue, tabs, true);
                     }
                     xml += GetTabs(3) + "</relationship>";
                 }                   
                 XML += GetXmlRow(propertyName, xml, tabs, oneLine);
             }
             else
             {
                XML += GetXmlRow("relationships", 0, tabs, true);
             }
            }
            {//---------------------INSURANCE MAJATKOWE
            // Insurances found with type code 2 are written under insurancesmajatek, and the next
            // block writes code 1 under insuranceskomunikacyjne. Both use the marker-then-block
            // pattern.
            var insurancesM = Insurance.FindByType(customer.Id, 2);

            if (insurancesM != null && insurancesM.Length > 0)
            {
                 XML += GetXmlRow("insurancesmajatek", 1, tabs, true);
                 string xml = string.Empty;
                
                 propertyName = "insurancesmajatek";
                 oneLine = false;
                 
                 foreach (var ins in insurancesM)
                 {
                     xml += "\n" + GetTabs(3) + "<insuranceM>\n";
                     xml += GetTabs(2) + GetXmlRow("id", ins.Id, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("collectionvalue", ins.CollectionValue, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("company", ins.Company, tabs, true);
                     // The insurance's Frequency is looked up as a collection type, and the
                     // frequency row is written by name only when a record is found.
                     var ct = CollectionType.Find(ins.Frequency);
                     if (ct != null)
                     {
                         xml += GetTabs(2) + GetXmlRow("frequency", ct.Name, tabs, true);
                     }
                     xml += GetTabs(2) + GetXmlRow("sumvalue", ins.SumValue, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("createddate", ins.CreatedDate.ToShortDateString(), tabs, true);
                     xml += GetTabs(3) + "</insuranceM>";
                 }
                XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }
            else
            {
                    XML += GetXmlRow("insurancesmajatek", 0, tabs, true);
            }
            }
            {//---------------------INSURANCE KOMUNIKACYJNE
            // Same layout as the previous block, with <insuranceK> elements.
            var insurancesK = Insurance.FindByType(customer.Id, 1);
            if (insurancesK != null && insurancesK.Length > 0)
            {
                 XML += GetXmlRow("insuranceskomunikacyjne",  1, tabs, true);
                 string xml = string.Empty;
                
                 propertyName = "insuranceskomunikacyjne";
                 oneLine = false;
                 
                 foreach (var ins in insurancesK)
                 {
                     xml += "\n" + GetTabs(3) + "<insuranceK>\n";
                     xml += GetTabs(2) + GetXmlRow("id", ins.Id, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("collectionvalue", ins.CollectionValue, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("company", ins.Company, tabs, true);
                     var ct = CollectionType.Find(ins.Frequency);
                     if (ct != null)
                     {
                         xml += GetTabs(2) + GetXmlRow("frequency", ct.Name, tabs, true);
                     }
                     xml += GetTabs(2) + GetXmlRow("sumvalue", ins.SumValue, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("createddate", ins.CreatedDate.ToShortDateString(), tabs, true);
                     xml += GetTabs(3) + "</insuranceK>";
                 }
                XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }
            else
            {
                    XML += GetXmlRow("insuranceskomunikacyjne", 0, tabs, true);
            }
            }
            {//---------------------INSURANCE INNE
            // Other insurances are fetched by customer, and each one writes only an id row and a
            // description row.
            var insurancesInne = InsuranceOther.FindByCustomer(customer.Id);
            if (insurancesInne != null && insurancesInne.Length > 0)
            {
                 XML += GetXmlRow("insurancesinne",  1, tabs, true);
                 string xml = string.Empty;
                
                 propertyName = "insurancesinne";
                 oneLine = false;
                 
                 foreach (var ins in insurancesInne)
                 {
                     xml += "\n" + GetTabs(3) + "<insuranceI>\n";
                     xml += GetTabs(2) + GetXmlRow("id", ins.Id, tabs, true);
                     xml += GetTabs(2) + GetXmlRow("description", ins.Description, tabs, true);
                     xml += GetTabs(3) + "</insuranceI>";
                 }
                XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }
            else
            {
                    XML += GetXmlRow("insurancesinne", 0, tabs, true);
            }
            }
            {
                // Fortune insurances are written whenever the finder returns a non-null array,
                // with no marker row and no zero row. A null result leaves the section out.
                propertyName = "fortuneinsurances";
            var insurancesForutne = FortuneInsurance.FindByCustomer(customer.Id);           
            if (insurancesForutne != null)
            {
                string xml = string.Empty;
                foreach (var ins in insurancesForutne)
                {
                    xml += GetTabs(1) + "<fortuneinsurance>";
                    // oneLine is cleared only inside the loop, so for an empty array it keeps the
                    // value earlier sections left. That value decides whether the empty string is
                    // written as <fortuneinsurances></fortuneinsurances> or with a newline and
                    // indent before the closing tag.
                    oneLine = false;
                    xml += "\n";
                    xml += GetTabs(1) + GetXmlRow("id", ins.Id, tabs, true);
                    xml += GetTabs(1) + GetXmlRow("number", ins.Number, tabs, true);
                    xml += GetTabs(1) + GetXmlRow("desc", ins.Desc, tabs, true);
                    string currency = string.Empty;

                    try
                    {
                        // Any exception from the currency lookup or from reading its Name is
                        // logged and leaves currency empty.
                        currency = Data.Currencies.Find(ins.CurrencyId).Name;
                    }
                    catch (Exception ex)
                    {
                        Logging.Error("Can't find currency", ex);
                    }

                    // Height and currency are joined by a space, so a height of 1500 with no
                    // currency found gives "1500 " with a trailing space.
                    xml += GetTabs(1) + GetXmlRow("height", string.Format("{0} {1}", ins.Height.ToString(), currency), tabs, true);
                    xml += GetTabs(1) + GetXmlRow("startfrom",  ins.StartFrom.ToShortDateString(), tabs, true);
                    xml += GetTabs(1) + GetXmlRow("endon",  ins.EndOn.ToShortDateString(), tabs, true);                   
                    xml += GetTabs(1) + "</fortuneinsurance>";
                }
                XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }   
            }
            {
                // Driving insurances follow the fortune insurance layout, with the same null and
                // empty behaviour and the same handling of oneLine.
                propertyName = "drivinginsurances";
            var drivingInsurances = DrivingInsurance.FindByCustomer(customer.Id);
            if (drivingInsurances != null)
            {
                string xml = string.Empty;
                foreach (var ins in drivingInsurances)
                {
                    xml += GetTabs(1) + "<drivinginsurance>";
                    oneLine = false;
                    xml += "\n";
                    xml += GetTabs(1) + GetXmlRow("id", ins.Id, tabs, true);
                    xml += GetTabs(1) + GetXmlRow("number", ins.PolicyNumber, tabs, true);
                    xml += GetTabs(1) + GetXmlRow("description", ins.Description, tabs, true);                    
                    xml += GetTabs(1) + GetXmlRow("height", ins.PaymentHeight, tabs, true);                   
                    xml += GetTabs(1) + GetXmlRow("enddate",  ins.PolicyEndDate.ToShortDateString(), tabs, true);                   
                    xml += GetTabs(1) + "</drivinginsurance>";
                }
                XML += GetXmlRow(propertyName, xml, tabs, oneLine);
            }            
            }
            // Returns the concatenated rows without any surrounding element.
            return XML;
        }

        /// <summary>
        /// Gets the XML row.
        /// </summary>
        /// <param name="PropertyName">Name of the property.</param>
        /// <param name="PropertyValue">The property value.</param>
        /// <param name="tabs">The tabs.</param>
        /// <param name="oneLine">if set to <c>true</c> [one line].</param>
        /// <returns>A row</returns>
        private string GetXmlRow(string PropertyName, object PropertyValue, string tabs, bool oneLine)
        {
            // Builds "tabs<name>value</name>\r\n". A one-line value is appended through its ToString
            // text with markup characters escaped, while a block value is written as it is. For
            // example, ("id", 5, "\t\t", true) gives "\t\t<id>5</id>\r\n".
            StringBuilder rowXmlBuilder = new StringBuilder();
            rowXmlBuilder.Append(tabs);
            rowXmlBuilder.Append("<");
            rowXmlBuilder.Append(PropertyName);
            rowXmlBuilder.Append(">");
            if (oneLine)
            {
                // Convert.ToString turns a null value into an empty string. SecurityElement.Escape
                // replaces <, >, &, quotes and apostrophes with entities, so scalar text appears
                // as element content rather than as markup.
                rowXmlBuilder.Append(SecurityElement.Escape(Convert.ToString(PropertyValue)));
            }
            else
            {
                // A block value already holds nested markup and is appended unchanged; escaping it
                // would turn the child tags into plain text.
                rowXmlBuilder.Append(PropertyValue);
            }
            if (!oneLine)
            {
                // In block form the closing tag goes on its own line at the same indent, so ("x",
                // "<a>1</a>", "\t", false) gives "\t<x><a>1</a>\n\t</x>\r\n".
                rowXmlBuilder.Append("\n");
                rowXmlBuilder.Append(tabs);
            }

            rowXmlBuilder.Append("</");
            rowXmlBuilder.Append(PropertyName);
            rowXmlBuilder.Append(">\r\n");

            return rowXmlBuilder.ToString();
        }

        /// <summary>
        /// Finds the selected to XML.
        /// </summary>
        /// <param name="customers">The customers.</param>
        /// <returns>The xml string</returns>
        public string FindSelectedToXml(Customer[] customers)
        {
            // Each customer is wrapped in <customer> with base indent 2 and all of its addresses.
            // An empty array gives only the opening and closing customerReport tags.
            string xml = "<customerReport>\r\n";
            foreach (Customer customer in customers)
            {
                xml += "\t<customer>\r\n";
                xml += GetFullCustomerInfoXml(customer, 2, true);
                // The last row already ends in \r\n, so the extra \r\n here leaves a blank line
                // before </customer>.
                xml += "\r\n\t</customer>\r\n";
            }

            xml += "</customerReport>";

            return xml;
        }
    }
}
