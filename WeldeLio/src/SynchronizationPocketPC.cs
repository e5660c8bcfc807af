/*
 * Builds HTML pages from the desktop data and pushes them, together with a viewer program, to a
 * connected Pocket PC over RAPI. A button click shows a wait dialog and starts a background worker
 * on synchronize. The worker clears old .htm and .xml files from the pda folder beside the
 * executable, writes one XML report per customer and one per day around today, and turns each into
 * HTML through an XSL sheet. It then connects to the device, rebuilds the program folder there and
 * copies the viewer, styles, images and generated pages. The RAPI connection lives in a shared
 * field, so CreatePDAConnection must run before InstallFilesOnPDA and CopyFilesToPDA.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using NHibernate.Expression;

using OpenNETCF.Desktop.Communication;

using WeldeLio.Data;
using WeldeLio.ReportsXML;

namespace WeldeLio
{
    public partial class SynchronizationPocketPC : Possible.UI.Forms.PossibleUserControl
    {
        /// <summary>
        /// Static, so every instance shares it; each click replaces it, and synchronize and install
        /// report progress through whichever worker was created last.
        /// </summary>
        static public System.ComponentModel.BackgroundWorker bw;
        public WeldeLioMain MainParent;

        /// <summary>
        /// Set by CreatePDAConnection and used by the install, copy and disconnect steps
        /// afterwards; it stays null if constructing RAPI throws.
        /// </summary>
        RAPI m_rapi;

        public SynchronizationPocketPC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both string arguments are file paths read from disk, not XML or XSL text; the result is
        /// written to outputFilename as UTF-8.
        /// </summary>
        private void GenerateFile(string outputFilename, string xmlData, string xslData)
        {
            XPathDocument data = new XPathDocument(xmlData);

            XslTransform transform = new XslTransform();   
            transform.Load(xslData);

            XmlTextWriter writer;
            writer = new XmlTextWriter(outputFilename, Encoding.GetEncoding("utf-8"));

            // No XSLT parameters are passed, so the sheet sees only the XML document.
            transform.Transform(data, null, writer);
            writer.Close();
        }

        /// <summary>
        /// Writes a report for each day from seven days before today to seven days after, 15 XML
        /// and 15 HTM pairs in all, each transformed with DayTasks.xsl.
        /// </summary>
        private void GenerateHtmlEvents()
        {
            string xslFile = Application.StartupPath + "\\pda\\DayTasks.xsl";

            // Utworz sobie w filesystemie, w katalogu gdzie jest uruchomiony program katalog pda. Tu wygenerujemy wszystkie pliki X
            if (!Directory.Exists(Application.StartupPath + "\\pda"))
                Directory.CreateDirectory(Application.StartupPath + "\\pda");

            StreamWriter writer;

            DateTime someday = DateTime.Today;

            // j runs from -7 through 7; with today as day 0 the first file is today minus 7 days
            // and the last is today plus 7 days.
            for (int j = -7; j < 8; j++)
            {
                // The file name is yyyy-MM-dd, the shape the phone's viewer lists as a day.
                string s = Application.StartupPath + "\\pda\\" + someday.AddDays(j).ToString("yyyy-MM-dd");

                // false overwrites any file of the same name rather than appending.
                writer = new StreamWriter(s + ".xml", false);

                writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                writer.WriteLine(DayTasks.GetReportXML(someday.AddDays(j)));
                writer.Close();

                GenerateFile(s + ".htm", s + ".xml", xslFile);
            }
        }

        /// <summary>
        /// Writes one XML and one HTM file per customer returned by Customer.FindAll(true),
        /// transformed with CustomerReport.xsl.
        /// </summary>
        private void GenerateHtmlUsers()
        {
            // Utworz sobie w filesystemie, w katalogu gdzie jest uruchomiony program katalog pda. Tu wygenerujemy wszystkie pliki X
            if (!Directory.Exists(Application.StartupPath + "\\pda\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\pda\\");

            string xslFile = Application.StartupPath + "\\pda\\CustomerReport.xsl";

            foreach (Customer c in Customer.FindAll(true))
            {
                string s = string.Format("{0}\\pda\\{1}_{2}_{3}", Application.StartupPath, c.FirstName, c.LastName, c.Pesel);
                // Carriage returns and line feeds in the customer fields would otherwise end up
                // inside the file name.
                s = s.Replace("\r", "");
                s = s.Replace("\n", "");
                StreamWriter writer = new StreamWriter(s + ".xml", false, Encoding.GetEncoding("utf-8"));

                writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                string ansi = ReportsXML.CustomerReport.GetReportXML(c.Id, true);
                writer.Write(ansi);
                writer.Close();

                GenerateFile(s + ".htm", s + ".xml", xslFile);
            }
        }

        /// <summary>
        /// Connects, then polls until the device is present or the user cancels, and finally checks
        /// the ActiveSync version; any exception is logged and shown instead of being thrown.
        /// </summary>
        public void CreatePDAConnection()
        {
            try
            {
                m_rapi = new RAPI();
                m_rapi.Connect();
                int i = 0;
                while (!m_rapi.DevicePresent)
                {
                    // With i from 0 to 3 the loop only sleeps 300 ms, about 1.2 seconds of silent
                    // retries; from the fifth pass on, each pass asks the user to attach the
                    // device.
                    if (i > 3)
                    {
                        if (MessageBox.Show("Proszę podłączyć urządzenie PDA do komputera i nacisnąć przycisk OK.", "Nie znaleziono urządzenia PDA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                        {

                            // Leaves the loop with the device still absent, so the caller finds
                            // m_rapi not connected.
                            break;
                        }
                    }
                    else
                        System.Threading.Thread.Sleep(300);
                    i++;
                    m_rapi.Connect(false);
                }

                // After a failed check the object is disposed but the field still points to it.
                if (!IsActiveSyncVersionOK(m_rapi.ActiveSync.Version))
                {
                    MessageBox.Show("Na komputerze zainstalowana jest stara wersja ActiveSync. Prosimy zainstalować wersję 4.1 lub nowszą.");
                    m_rapi.Dispose();
                }
            }
            catch (Exception e)
            {
                Logging.Error("Nie masz zainstalowanego urządzenia PDA lub programu ActiveSync. Nie możesz używać funkcji komunikacji z PDA", e);
                MessageBox.Show("Nie masz zainstalowanego urządzenia PDA lub programu ActiveSync. Nie możesz używać funkcji komunikacji z PDA");
            }
        }

        /// <summary>
        /// An empty version gives false; a first part that is not a number makes int.Parse throw,
        /// which the caller's catch turns into a message.
        /// </summary>
        private bool IsActiveSyncVersionOK(string version)
        {
            if (version.Length > 0)
            {
                char[] charSeparators = { Convert.ToChar(".") };
                string[] verticalParts;
                verticalParts = version.Split(charSeparators);
                return int.Parse(verticalParts[0]) > 3 || true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false only when the local pda folder is missing; copy failures for single style
        /// or image files are logged and do not change the result.
        /// </summary>
        private bool InstallFilesOnPDA()
        {
            // Skopiuj wszystkie pliki z pda
            string s = Application.StartupPath + "\\pda\\";

            // The Start Menu shortcut is copied only once and never overwritten.
            if (!m_rapi.DeviceFileExists("\\Windows\\Start Menu\\Agent.lnk"))
                m_rapi.CopyFileToDevice(s + "Agent.lnk", "\\Windows\\Start Menu\\Agent.lnk", true);
            // The program folder is deleted with its contents and recreated on each run, so every
            // earlier page on the device is wiped before new files arrive.
            if (m_rapi.DeviceFileExists("\\Program Files\\WeldeLioPDA"))
                m_rapi.RemoveDeviceDirectory("\\Program Files\\WeldeLioPDA", true);
            if (!m_rapi.DeviceFileExists("\\Program Files\\WeldeLioPDA"))
                m_rapi.CreateDeviceDirectory("\\Program Files\\WeldeLioPDA");
            if (!m_rapi.DeviceFileExists("\\Program Files\\WeldeLioPDA\\data"))
                m_rapi.CreateDeviceDirectory("\\Program Files\\WeldeLioPDA\\data");

            if (Directory.Exists(s))
            {
                if (File.Exists(s + "WeldeLioPDA.exe"))
                    m_rapi.CopyFileToDevice(s + "WeldeLioPDA.exe", "\\Program Files\\WeldeLioPDA\\WeldeLioPDA.exe", true);

                foreach (string file in Directory.GetFiles(s))
                {
                    if (file.EndsWith("css") || file.EndsWith("png"))
                    {
                        // Takes the part after the last backslash, the bare file name, to build
                        // the matching device path.
                        string f = file.Substring(file.LastIndexOf("\\") + 1);

                        try
                        {
                            m_rapi.CopyFileToDevice(s + f, "\\Program Files\\WeldeLioPDA\\data\\" + f, true);
                        }
                        catch (Exception e)
                        {
                            Logging.Error("Copy file error: " + file + "  ", e);
                        }
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Must run after InstallFilesOnPDA, because that method empties the device data folder
        /// this one fills.
        /// </summary>
        private void CopyFilesToPDA()
        {
            DirectoryInfo localFiles = new DirectoryInfo(Application.StartupPath + "\\pda\\");

            FileInfo[] filesOnLocalMachine = localFiles.GetFiles();

            for (int i = 0; i < filesOnLocalMachine.Length; i++)
            {
                // Extension is compared exactly, so only files ending in lowercase .htm are sent;
                // the XML sources stay local.
                if (filesOnLocalMachine[i].Extension == ".htm")
                    m_rapi.CopyFileToDevice(Application.StartupPath + "\\pda\\" + filesOnLocalMachine[i].Name, "\\Program Files\\WeldeLioPDA\\data\\" + filesOnLocalMachine[i].Name, true);
            }

        }

        /// <summary>
        /// Runs on the worker thread started by bSynchronize_Click; file generation happens before
        /// the try, so its exceptions reach bw_RunWorkerCompleted as e.Error.
        /// </summary>
        private void synchronize(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            DirectoryInfo pdaagent = new DirectoryInfo(Application.StartupPath + "\\pda\\");

            FileInfo[] pdaagentlist = pdaagent.GetFiles();
            // usun wszystkie pliki htm i xml z katalogu pda
            if (pdaagentlist != null)
                foreach (FileInfo filedel in pdaagentlist)
                {
                    // Matches names that end in these letters, which includes the .htm and .xml
                    // files that GenerateHtmlUsers and GenerateHtmlEvents produced before.
                    if (filedel.Name.EndsWith("htm") || filedel.Name.EndsWith("xml"))
                        filedel.Delete();
                }

            // Utworz pliki html danych
            GenerateHtmlUsers();
            GenerateHtmlEvents();

            try
            {

                // Skopiuj wszystkie pliki na PDA
                CreatePDAConnection();

                // Null only when RAPI could not be constructed inside CreatePDAConnection.
                if (m_rapi != null)
                {
                    // False when no device appeared or the user cancelled the wait prompt.
                    if (m_rapi.Connected)
                    {
                        bool x = InstallFilesOnPDA();
                        CopyFilesToPDA();

                        // Zakoncz polaczenie
                        m_rapi.Disconnect();

                        bw.ReportProgress(1);
                        MessageBox.Show("Synchronizacja została zakończona prawidłowo");
                    }
                    else
                    {
                        bw.ReportProgress(1);
                        MessageBox.Show("Nie połączyłeś się z urządzeniem. Sprawdź połączenie, oraz czy na urządzeniu zainstalowany jest  .NET Framework 2.0");
                    }
                }
                else
                {
                    bw.ReportProgress(1);
                    MessageBox.Show("Nie połączyłeś się z urządzeniem. Sprawdź połączenie, oraz czy na urządzeniu zainstalowany jest  .NET Framework 2.0");
                }
            }
            catch (Exception)
            {
                bw.ReportProgress(1);
                MessageBox.Show("Błąd podczas łączenia się z  urządzeniem. Sprawdź połączenie, oraz czy na urządzeniu zainstalowany jest  .NET Framework 2.0");
            }
            bw.ReportProgress(1);
        }

        /// <summary>
        /// Shows the wait dialog first; bw_RunWorkerCompleted closes it once synchronize returns or
        /// throws.
        /// </summary>
        private void bSynchronize_Click(object sender, EventArgs e)
        {
            CustomerList.wtDialog = new WaitDialog();
            CustomerList.wtDialog.Show();

            // WorkerReportsProgress must be true before RunWorkerAsync, or the ReportProgress
            // calls in synchronize would throw.
            bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(synchronize);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.WorkerReportsProgress = true;
            bw.RunWorkerAsync();
        }

        private void bConnect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Worker body that installs only the viewer files, without generating or copying any
        /// pages.
        /// </summary>
        private void install(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {

                // Skopiuj wszystkie pliki na PDA
                CreatePDAConnection();
                if (m_rapi.Connected)
                {
                    bool x = InstallFilesOnPDA();
                    // Zakoncz polaczenie
                    m_rapi.Disconnect();

                    bw.ReportProgress(1);
                    // x reflects only whether the local pda folder existed.
                    if (x)

                        MessageBox.Show("Program został zainstalowany.");
                    else
                        MessageBox.Show("Nie udało się zainstalować wszytkich plików. Program może działać nieprawidłowo.");


                    return;
                }

                bw.ReportProgress(1);
                MessageBox.Show("Błąd połączenia z urządzeniem PocketPC");

            }
            catch (Exception ex)
            {
                bw.ReportProgress(1);
                MessageBox.Show("Wystąpił błąd podczas instalacji. Instalacja zostaje przerwana. Proszę sprawdzić, czy urządzenie jest podłączone oraz czy nie jest na nim uruchomiona starsza wersja programu.");
                Logging.Error("Wystąpił błąd podczas instalacji. Instalacja zostaje przerwana. Proszę sprawdzić, czy urządzenie jest podłączone oraz czy nie jest na nim uruchomiona starsza wersja programu: ", ex);
            }

        }
        /// <summary>
        /// Runs after synchronize ends; e.Error is set only for exceptions that escape it, such as
        /// failures while deleting or generating files.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (CustomerList.wtDialog != null)
            {
                CustomerList.wtDialog.FormCloseT();
            }
            if (e.Error != null)
            {
                Logging.Error("Błąd podczas synchronizacji z urządzeniem PDA", e.Error);
                MessageBox.Show("Błąd podczas synchronizacji z urządzeniem PDA: " + e.Error.Message);
            }
        }

        private void btInstall_Click(object sender, EventArgs e)
        {
        }


    }
}
