/*
 * Builds customer report XML by string concatenation. One form wraps a single customer in a header
 * with title, timestamp and author, and the other lists every customer under one root. Each
 * customer body comes from the same-named class in the WeldeLio namespace, and policy text is
 * HTML-encoded through he.
 */
using System;
using System.Xml.XPath;
using WeldeLio.Data;
using Castle.ActiveRecord;

namespace WeldeLio.ReportsXML{
 class CustomerReport
 {
  private static string he(string s)
  {
   return System.Web.HttpUtility.HtmlEncode(s);
  }
  
  /// <summary>
  /// Emits one Policy element per entry with dates as yyyy-MM-dd. EndDate is left out when absent,
  /// while Contracts and PolicyYears are written as empty elements when nothing is found, so both
  /// are always present.
  /// </summary>
  private static string AddPolicies(Policy[] pols)
  {
   string retval="";
   foreach(Policy p in pols)
   {
    string pol="";
    pol+="<Number>"+he(p.PolicyNumber)+"</Number>";
    pol+="<Description>"+he(p.Description)+"</Description>";
    pol+="<StartDate>"+he(p.StartDate.ToString("yyyy-MM-dd"))+"</StartDate>";
    if(p.EndDate.HasValue)
     pol+="<EndDate>"+he(p.EndDate.Value.ToString("yyyy-MM-dd"))+"</EndDate>";
    string ctrx="";
    if(p.Contracts!=null&&p.Contracts.Length>0)
     foreach(Data.Contract c in p.Contracts)
     {
      string ctr="";
      ctr+="<Name>"+he(c.PolicyName)+"</Name>";
      ctrx+="<Contract>"+ctr+"</Contract>";
     }
    pol+="<Contracts>"+ctrx+"</Contracts>";
    string yrsx="";
    // Years are looked up by policy number, one query per policy.
    PolicyYears[] years=Data.PolicyYears.FindByPolicyNumber(p.PolicyNumber);
    if(years.Length>0)
     for(int x=0;x<years.Length;x++)
     {
      string yr="";
      yr+="<Year>"+years[x].Year.ToString()+"</Year>";
      yrsx+="<PolicyYear>"+yr+"</PolicyYear>";
     }
    pol+="<PolicyYears>"+yrsx+"</PolicyYears>";
    retval+="<Policy>"+pol+"</Policy>";
   }
   return "<Policies>"+retval+"</Policies>";
  }
  public static string GetReportXML(int CustomerId, bool alladdresses)
  {
   string reportxml = "<customerReport>\r\n";
   reportxml += "<ReportTitle>Raport informacji o kliencie</ReportTitle>";
   reportxml += "<ReportDate>" + System.DateTime.Now.ToString("dd-MM-yyyy HH:mm") + "</ReportDate>";
   // The author name is the ForeName and LastName settings joined by a space.
   reportxml += "<ReportDoneBy>" + Data.Settings.Get("ForeName") + " " + Data.Settings.Get("LastName") + "</ReportDoneBy>";
   
   WeldeLio.CustomerReport cr = new WeldeLio.CustomerReport();
   WeldeLio.Data.Customer c = WeldeLio.Data.Customer.Find(CustomerId);
   reportxml += "\t<customer>";
   reportxml += cr.GetFullCustomerInfoXml(c,2, alladdresses);
   reportxml += "</customer>";
   reportxml += "</customerReport>";
   return reportxml;
  }
  public static string GetReportXML()
  {
   string retval = "";
   WeldeLio.CustomerReport cr = new WeldeLio.CustomerReport(  );
   WeldeLio.Data.Customer[] cs = WeldeLio.Data.Customer.FindAll(true);
   foreach (WeldeLio.Data.Customer c in cs)
   {
    retval += "\t<customer>\r\n";
    retval += cr.GetFullCustomerInfoXml(c, 2, true);
    retval += "\r\n\t</customer>\r\n";
   }
   string xmldata = "";
   // The root element here is CustomerReport, capitalised differently from customerReport in the
   // single-customer form.
   xmldata = "<CustomerReport>" + retval + "</CustomerReport>";
   return xmldata;
  }
 }
}
