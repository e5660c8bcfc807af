/*
 * Static helpers used across the application: a debug flag from the executable's configuration,
 * reading and writing control properties by name through reflection, exception text for logs,
 * Skype dialing, starting the backup program and reading its marker file, XSLT over strings, error
 * reports to a web service, opening URLs, and a price derived from the installation date.
 * ReadControlProperty and WriteControlProperty both find properties through GetPropertyObject.
 * ActualPrice and DaysOfActualPrice share the same 14 and 31 day thresholds measured from
 * InstallDate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using SKYPE4COMLib;

namespace WeldeLio
{
    class AppUtils
    {
        public const int ACTDAYS = 90;

        /// <summary>
        /// Reopens the configuration on every read. Only the exact, case-sensitive value "true"
        /// gives true. A missing key, any other value or a load error gives false, and load errors
        /// are logged.
        /// </summary>
        public static bool DebugMode
        {
            get
            {
                try
                {
                    System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                    List<string> keyList = new List<string>(conf.AppSettings.Settings.AllKeys);
                    if (keyList.Contains("DebugMode"))
                    {
                        if (conf.AppSettings.Settings["DebugMode"].Value == "true")
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Logging.Error("[error] Can't get DebugMode setting ", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns null when the control or property is missing and also when the property holds
        /// null, so callers cannot tell these cases apart.
        /// </summary>
        public static object ReadControlProperty(Control controlName, string propertyName)
        {
            PropertyInfo info = GetPropertyObject(controlName, propertyName);

            if (info != null)
                return info.GetValue(controlName, null);
            else
                return null;
        }

        /// <summary>
        /// Returns false without writing when the property is not found. The property must accept a
        /// string, since the value is passed to SetValue unchanged.
        /// </summary>
        public static bool WriteControlProperty(Control controlName, string propertyName, string value)
        {
            PropertyInfo info = GetPropertyObject(controlName, propertyName);

            if (info != null)
            {
                info.SetValue(controlName, value, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches the control's runtime type, so properties declared on derived control classes
        /// are found. The name match is exact and case-sensitive.
        /// </summary>
        private static PropertyInfo GetPropertyObject(Control controlName, string propertyName)
        {
            if (controlName != null)
            {
                PropertyInfo property = controlName.GetType().GetProperty(propertyName);
                if (property != null)
                {
                    return property;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the direct inner exception is included, not deeper ones. Every part ends with a
        /// space, and a null exception gives an empty string.
        /// </summary>
        public static string GetExceptionString(Exception ex)
        {
            string ret = "";
            if (ex != null)
            {
                ret = ret + "Message: " + ex.Message + " ";
                ret = ret + "StackTrace: " + ex.StackTrace + " ";

                if (ex.Source != null)
                {
                    ret = ret + "Source: " + ex.Source + " ";
                }

                if (ex.InnerException != null)
                {
                    ret = ret + "InnerMessage: " + ex.InnerException.Message + " ";
                    ret = ret + "InnerStackTrace: " + ex.InnerException.StackTrace + " ";

                    if (ex.InnerException.Source != null)
                    {
                        ret = ret + "Source: " + ex.InnerException.Source + " ";
                    }
                }
                if (ex.TargetSite != null)
                {
                    ret = ret + "Method name: " + ex.TargetSite.Name + " ";
                    ret = ret + "Method declaring type: " + ex.TargetSite.DeclaringType.Name + " ";
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns at once unless the phone double-click setting is on. Separators are stripped,
        /// and +48 is prepended when that text appears nowhere in the number, so "12 345-67/89"
        /// becomes "+48123456789".
        /// </summary>
        public static void SkypeCall(string number)
        {
            if (!WeldeLio.Data.Settings.PhoneDoubleClickRunSkype)
            {
                return;
            }

            number = number.Replace(" ", "");
            number = number.Replace("-", "");
            number = number.Replace(".", "");
            number = number.Replace("\\", "");
            number = number.Replace("/", "");

            // sprawdzenie, czy numer zawiera +48 i jeżeli nie ma to dodanie na poczatku
            if (!number.Contains("+48"))
            {
                number = "+48" + number;
            }

            Skype skype1 = new Skype();
            // A new automation object is created on every call, and the client is started only
            // when it is not already running.
            if (!skype1.Client.IsRunning)
            {
                // wlaczanie skype, bez ekranu powitalnego
                skype1.Client.Start(false, true);
            }

            // wykonujemy połączenie
            skype1.PlaceCall(number, "", "", "");
        }

        /// <summary>
        /// Launches Backup.exe from the program folder with the current version and closes the main
        /// window so the backup can run. Returns whether Backup.exe was started.
        /// </summary>
        public static bool BackupStart(bool runProgramAgainAfterBackup)
        {
            string exeName = Path.Combine(Application.StartupPath, "Backup.exe");
            if (File.Exists(exeName))
            {
                string agent = "";
                // With the flag set, the arguments read "--version=V --agent --dobackup", where V
                // comes from Program.VERSION. Otherwise agent is empty and only the other two
                // options are passed.
                if (runProgramAgainAfterBackup)
                    agent = "--agent";

                ProcessStartInfo psi = new ProcessStartInfo()
                {
                    FileName = exeName,
                    Arguments = String.Format("--version={0} " + agent + " --dobackup", Program.VERSION)
                };
                Process.Start(psi);

                // Process.Start does not wait, so the window closes while Backup.exe is still
                // starting. True means only that the launch was issued.
                Program.mainApp.Close();
                return true;
            }
            else
            {
                MessageBox.Show( "Nie znaleziono aplikacji zarządzającej kopiami bezpieczeństwa!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Expects text with exactly one '|' and parses the part after it as a date using the
        /// current culture. A missing file, five characters or fewer, a different field count or an
        /// unparsable date all give DateTime.MinValue.
        /// </summary>
        public static DateTime LastBackup()
        {
            string txtName = String.Format("{0}\\lastbackup", Application.StartupPath);

            if (File.Exists(txtName))
            {
                string dd = File.ReadAllText(txtName);
                if (dd.Length > 5)
                {
                    string[] ss = dd.Split('|');
                    if (ss.Length == 2)
                    {
                        DateTime dt = DateTime.MaxValue;
                        if (DateTime.TryParse(ss[1], out dt))
                            return dt;
                    }
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Przekształcenie XML - XSLT do TEXT
        /// </summary>
        public static string XslTransform(string Xml, string Xslt )
        {

            // The XML is loaded into an XPathDocument. The compiled stylesheet, run with no
            // arguments, writes into a StringWriter whose text is returned. Malformed input throws
            // to the caller.
            StringWriter sw = new System.IO.StringWriter();
            System.IO.StringReader xmlReader = new System.IO.StringReader(Xml);
            System.Xml.XmlTextReader xmlInput = new System.Xml.XmlTextReader(xmlReader);
            // With no resolver, external DTDs and entities referenced by the document are not
            // fetched. The stylesheet reader below is set up the same way.
            xmlInput.XmlResolver = null;
            System.Xml.XPath.XPathDocument xpdoc = new System.Xml.XPath.XPathDocument(xmlInput);
         
            System.IO.StringReader xsltReader = new System.IO.StringReader(Xslt); 
            System.Xml.XmlTextReader xmlreader = new System.Xml.XmlTextReader(xsltReader);
            xmlreader.XmlResolver = null;
            System.Xml.Xsl.XslCompiledTransform xslTrans = new System.Xml.Xsl.XslCompiledTransform();
            xslTrans.Load(xmlreader);
            xslTrans.Transform(xpdoc, null, sw);
            string xsltResult = sw.ToString();
            sw.Close();
            return xsltResult;

        }

        /// <summary>
        /// Sends the version-prefixed text together with the machine key, the key of the
        /// AgentUbezpieczeniowy update record as user name (empty when absent), contact settings
        /// and three registration flags. Every exception is caught and discarded, so the caller
        /// never learns whether the report arrived.
        /// </summary>
        public static void LogErrorToWebservice(string errortext)
        {
            // dodajemy na poczatku teksty wersje agenta
            errortext = Program.VERSION + " " + errortext;

            WeldeLio.AgentUbezpieczeniowy.AgentUbezpieczeniowy webService = null;

                try
                {
                    string hdMachineKey = PossibleRegistration.GetMachineKey();
                   string userName = "";
                    WeldeLio.Data.Updates upd = null;
                        upd = WeldeLio.Data.Updates.Get("AgentUbezpieczeniowy");
                        if (upd != null)
                        {
                            userName = upd.Key;
                        }
                    webService = new WeldeLio.AgentUbezpieczeniowy.AgentUbezpieczeniowy();
                    webService.LogError_1_1_40(hdMachineKey, userName, Data.Settings.Get("Email"), Data.Settings.Get("ForeName"), Data.Settings.Get("LastName"), Data.Settings.Get("Phone"), WeldeLioMain.IsAgentRegistered, WeldeLioMain.IsAgentLicenceFilled, WeldeLioMain.IsAgentLicenceOk, errortext);
                }
                catch
                {
                    webService = null;
                }
        
        }

        public static void OpenWWWPage(string url)
        {
            try
            {
                System.Diagnostics.Process Proces = new System.Diagnostics.Process();
                Proces.StartInfo.FileName = url;
                Proces.Start();
            }
            catch (Exception e)
            {
                // Start failures are logged with the URL instead of being thrown.
                Logging.Error("OpenWWWPage " + url, e);
            }
        }

        /// <summary>
        /// Uses the first update record's InstallDate. If that throws, as with an empty record list
        /// or an unconvertible value, the current time is returned, so the install counts as
        /// happening now.
        /// </summary>
        public static DateTime InstallDate
        {
            get
            {
                DateTime installDate = DateTime.Now;
                try
                {
                    installDate = Convert.ToDateTime(WeldeLio.Data.Updates.FindAll()[0].InstallDate);
                }
                catch
                {
                }
                return installDate;
            }
        }

        /// <summary>
        /// Whole days since installation pick the band: under 14 gives 500, 14 to 30 gives 750, and
        /// 31 or more gives 1000. At 20 days the result is 750, and 13 days and 23 hours still
        /// counts as 13.
        /// </summary>
        public static int ActualPrice()
        {
            TimeSpan d = DateTime.Now - InstallDate;
            if (d.Days < 14)
            {
                return 500;
            }
            else
            {
                if (d.Days < 31)
                {
                    return 750;
                }
                else
                {
                    return 1000;
                }
            }
        }

        /// <summary>
        /// Days left in the current band: day 20 gives 31 - 20 = 11, and day 0 gives 14. In the
        /// last band there is no next step, and int.MinValue is returned as a marker.
        /// </summary>
        public static int DaysOfActualPrice()
        {
            TimeSpan d = DateTime.Now - InstallDate;
            if (d.Days < 14)
            {
                return 14 - d.Days;
            }
            else
            {
                if (d.Days < 31)
                {
                    return 31 - d.Days;
                }
                else
                {
                    return int.MinValue;
                }
            }
        }
    }
}
