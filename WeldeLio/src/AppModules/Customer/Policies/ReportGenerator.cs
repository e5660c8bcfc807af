/*
 * Collects invoice-style payment data for one buyer and a list of policies, and writes it to an
 * XML file. Buyer fields are filled by ParseCustomer or by the setters, and payment fields only by
 * the setters. Seller fields are read from Data.Settings on every access. GenerateXML formats
 * every value as text and saves a document whose root Agent holds one Data element followed by one
 * Policy element per entry in Policies, so callers must fill the properties before calling it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace WeldeLio.AppModules.Customer.Policies
{
    /// <summary>
    /// State lives in plain fields that nothing resets, so a reused instance can carry buyer values
    /// from an earlier customer into a later report.
    /// </summary>
    class ReportGenerator
    {
        decimal _toPay;
        decimal _payTotal;
        string _payByWord;
        string _payType;
        DateTime _payDate;
        DateTime _sellDate;
        DateTime _createDate;
        string _checkNumber;
        string _buyerAddress2;
        string _buyerAddress;
        string _buyerCompany;
        string _buyerFullName;

        /// <summary>
        /// Only the first address is used. With no addresses, nothing is set and every buyer field
        /// keeps whatever it held before.
        /// </summary>
        public void ParseCustomer(Data.Customer customer)
        {
            if (customer.Addresses.Length > 0)
            {
                
                // A street that is blank after trimming gives an empty line instead of a bare
                // prefix. The stored text is the untrimmed street.
                if(customer.Addresses[0].Street.Trim().Length > 0)
                    BuyerAddress = string.Format("ul. {0}",customer.Addresses[0].Street);
                else
                    BuyerAddress = "";

                // Zip code and city are joined by one space, so a zip Z and a city C give "Z C".
                BuyerAddress2 = string.Format("{0} {1}",customer.Addresses[0].ZipCode,customer.Addresses[0].City);

                // Each call sets exactly one of BuyerCompany or BuyerFullName and leaves the other
                // untouched, so the other may still hold a value from an earlier customer.
                if (customer.IsCompany)
                {
                    BuyerCompany = string.Format("{0}",customer.CompanyName);
                }
                else
                {
                    BuyerFullName = string.Format("{0} {1}",customer.FirstName,customer.LastName);
                }
            }
        }

        List<ReportPolicy> policies;

        /// <summary>
        /// The getter never returns null: a missing list, including one cleared by the setter with
        /// null, is replaced by a new empty list on the next read.
        /// </summary>
        public List<ReportPolicy> Policies
        {
            get
            {
                if (policies == null)
                {
                    policies = new List<ReportPolicy>();
                }
                return policies;
            }
            set { policies = value; }
        }

        /// <summary>
        /// Seller properties query the settings on every read, so a settings change shows up in the
        /// next generated file.
        /// </summary>
        public string SellerFullName
        {
            get { return string.Format("{0} {1}", Data.Settings.Get("ForeName"), Data.Settings.Get("LastName")); }
        }
        public string SellerCompany
        {
            get { return Data.Settings.Get("Company"); }
        }
        public decimal ToPay
        {
            get { return _toPay; }
            set { _toPay = value; }
        }
        public decimal PayTotal
        {
            get { return _payTotal; }
            set { _payTotal = value; }
        }
        public string PayByWord
        {
            get { return _payByWord; }
            set { _payByWord = value; }
        }
        public string PayType
        {
            get { return _payType; }
            set { _payType = value; }
        }
        public DateTime PayDate
        {
            get { return _payDate; }
            set { _payDate = value; }
        }
        public DateTime SellDate
        {
            get { return _sellDate; }
            set { _sellDate = value; }
        }
        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }
        public string CheckNumber
        {
            get { return _checkNumber; }
            set { _checkNumber = value; }
        }
        public string BuyerAddress2
        {
            get { return _buyerAddress2; }
            set { _buyerAddress2 = value; }
        }
        public string BuyerAddress
        {
            get { return _buyerAddress; }
            set { _buyerAddress = value; }
        }
        public string BuyerCompany
        {
            get { return _buyerCompany; }
            set { _buyerCompany = value; }
        }
        public string BuyerFullName
        {
            get { return _buyerFullName; }
            set { _buyerFullName = value; }
        }
        public string SellerAccountNumber
        {
            get { return Data.Settings.Get("AccountNumber"); }
        }
        /// <summary>
        /// Always empty, so the SellerBankName2 element is written without text.
        /// </summary>
        public string SellerBankName2
        {
            get { return ""; }
        }
        public string SellerBankName
        {
            get { return Data.Settings.Get("Bank"); }
        }
        public string SellerNIP
        {
            get { return Data.Settings.Get("Nip"); }
        }
        public string SellerAddress
        {
            // Street S, post code P and city C become "ul. S, P C".
            get { return string.Format("ul. {0}, {1} {2}", Data.Settings.Get("Street"),
                    Data.Settings.Get("PostCode"), Data.Settings.Get("City")); }
        }
        /// <summary>
        /// Despite its name, this only builds the element holding a text node. The caller must
        /// append the returned node where it belongs.
        /// </summary>
        private XmlNode AppendNode(string name, string value, XmlDocument main)
        {
            XmlNode element = main.CreateElement(name);
            element.AppendChild(main.CreateTextNode(value));
            return element;
        }
        /// <summary>
        /// The document is built in memory and written to fileName only at the end by
        /// XmlDocument.Save.
        /// </summary>
        public void GenerateXML(string fileName)
        {
            XmlDocument xml = new XmlDocument();
            XmlNode node = xml.CreateXmlDeclaration("1.0", null, null);
            xml.AppendChild(node);

            XmlNode agentNode = xml.CreateElement("Agent");

            XmlElement dataNode = xml.CreateElement("Data");
            dataNode.AppendChild(AppendNode("SellerFullName",SellerFullName,xml));
            // The "c" format follows the current culture's currency symbol and decimal places, so
            // the same amount can be written differently on machines with other locales.
            dataNode.AppendChild(AppendNode("ToPay", "Do zapłacenia: " + ToPay.ToString("c"), xml));
            dataNode.AppendChild(AppendNode("PayTotal", PayTotal.ToString("c"), xml));
            dataNode.AppendChild(AppendNode("PayByWord", "Słownie: " + PayByWord, xml));
            dataNode.AppendChild(AppendNode("PayType", "Forma płatności: " + PayType, xml));
            // Dates are written as two-digit day, two-digit month and four-digit year separated by
            // dashes, and the time of day is dropped.
            dataNode.AppendChild(AppendNode("PayDate", "Termin płatności: " + PayDate.ToString("dd-MM-yyyy"), xml));
            dataNode.AppendChild(AppendNode("SellDate", SellDate.ToString("dd-MM-yyyy"), xml));
            dataNode.AppendChild(AppendNode("CreateDate", CreateDate.ToString("dd-MM-yyyy"), xml));
            dataNode.AppendChild(AppendNode("CheckNumber", "RACHUNEK NR " + CheckNumber, xml));
            dataNode.AppendChild(AppendNode("BuyerAddress2", BuyerAddress2, xml));
            dataNode.AppendChild(AppendNode("BuyerAddress", BuyerAddress, xml));
            dataNode.AppendChild(AppendNode("BuyerCompany", BuyerCompany, xml));
            dataNode.AppendChild(AppendNode("BuyerFullName", BuyerFullName, xml));
            dataNode.AppendChild(AppendNode("SellerAccountNumber", SellerAccountNumber, xml));
            dataNode.AppendChild(AppendNode("SellerBankName2", SellerBankName2, xml));
            dataNode.AppendChild(AppendNode("SellerBankName", SellerBankName, xml));
            dataNode.AppendChild(AppendNode("SellerNIP", SellerNIP, xml));
            dataNode.AppendChild(AppendNode("SellerAddress", SellerAddress, xml));


            agentNode.AppendChild(dataNode);
            // Agent becomes the document element after the declaration. Policy nodes added below
            // still reach the saved file because they are attached to agentNode, which is already
            // in the tree.
            xml.AppendChild(agentNode);

            if (this.Policies != null)
            {
                foreach (ReportPolicy item in this.Policies)
                {
                    XmlNode policyNode = xml.CreateElement("Policy");

                    // Height and Payment use the currency format, while Provision is written as
                    // its value followed by a space and a percent sign.
                    policyNode.AppendChild(AppendNode("Height", item.Height.ToString("c"), xml));
                    policyNode.AppendChild(AppendNode("Provision", string.Format("{0} %", item.Provision), xml));
                    policyNode.AppendChild(AppendNode("Payment", item.Payment.ToString("c"), xml));
                    policyNode.AppendChild(AppendNode("Number", item.Number, xml));
                    policyNode.AppendChild(AppendNode("Name", item.Name, xml));

                    // Each Policy element is a sibling of Data under Agent, in list order.
                    agentNode.AppendChild(policyNode);
                }
            }

            xml.Save(fileName);
        }
    }
}
