/*
 * Starts the desktop application and handles its fatal errors. Main runs a fixed sequence: it
 * registers exception and exit handlers, ends every other WeldeLio process but the newest, prunes
 * old logs, puts a downloaded PossibleUpdate.exe in place, and starts logging. It then shows a
 * splash on a BackgroundWorker while the database opens, and runs the main form until it closes.
 * An exception that escapes, including UI-thread ones rethrown by Application_ThreadException,
 * lands in one catch that waits for the splash, offers an update, logs and reports the crash. The
 * static splash flags and mainApp are the state shared between Main, the worker callbacks and that
 * catch.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Castle.ActiveRecord;
using System.Diagnostics;
using System.IO;
using System.Threading;
using WeldeLio.Data;

namespace WeldeLio
{
	class Program
	{
		public static string VERSION = "1.1.63";
		public static string ProductName = "AgentUbezpieczeniowy";
		public static PlugHost PluginHost = new PlugHost();
		public static Scripter Scripts = new Scripter("scripts", Application.StartupPath);
		public static bool startBackup = false;
		public static bool splash = true;

		/// <summary>
		/// Set in Main before Application.Run; bw_RunWorkerCompleted activates it once the splash
		/// closes, if it exists and is not disposed.
		/// </summary>
		public static WeldeLioMain mainApp;
		public static Thread tReminder;
		private static SplashScreen screen = null;
		/// <summary>
		/// splashStarted is set only after the worker starts, and splashFinished only when it
		/// completes; the crash handler waits while the first is true and the second false, so it
		/// does not wait when no splash was started.
		/// </summary>
		public static bool splashStarted = false;
		public static bool splashFinished = false;

		/// <summary>
		/// Returns false when an Updates entry for the product exists. Otherwise the first call
		/// stores FirstRunDate and returns false; later calls return true only above 50 customers,
		/// so 50 gives false and 51 gives true.
		/// </summary>
		public static bool CheckIfExpired()
		{
			if (Updates.Get("AgentUbezpieczeniowy") != null)
				return false;

			bool f_c = false;
			Data.Settings frb = Data.Settings.FindByKey("FirstRunDate");
			if (frb == null) {
				frb = new Data.Settings();
				frb.Key = "FirstRunDate";
				frb.Value = DateTime.Now.ToString("yyyy-MM-dd");
				frb.Save();
				return false;
			}
			if (Customer.FindAll(false).Length > 50) {
				return true;
			}
			return f_c;
		}


		/// <summary>
		/// Returns int.MinValue as a marker when the product's Updates entry has a Key longer than
		/// two characters, and the customer count otherwise, so callers must test for the marker
		/// before using the value as a count.
		/// </summary>
		public static int CustomersInUnregisteredDb()
		{
			if (Updates.Get("AgentUbezpieczeniowy") != null && Updates.Get("AgentUbezpieczeniowy").Key != null && Updates.Get("AgentUbezpieczeniowy").Key.Length > 2) {
				return int.MinValue;
			}
			return Customer.FindAll(false).Length;
		}

		/// <summary>
		/// Deletes logs whose date part is more than seven days before today. Names follow the
		/// log\yyyyMMdd.HHmm.log pattern from Main, so splitting on dots gives three parts with the
		/// date first; names with another number of parts are skipped.
		/// </summary>
		private static void Cleanup()
		{
			string[] logFiles = Directory.GetFiles(Application.StartupPath + "\\log");

			DateTime daysago = DateTime.Now.AddDays(-7);

			string earliest = String.Format("{0:D4}{1:D2}{2:D2}", daysago.Year, daysago.Month, daysago.Day);

			// StartupPath plus the five characters of \log\ is where the bare file name starts in
			// each full path from GetFiles.
			int plen = Application.StartupPath.Length + 5;
			foreach (string logFile in logFiles) {
				string fileDate = logFile.Substring(plen);
				string[] dataSplits = fileDate.Split(new char[] { '.' });
				if (dataSplits.Length == 3) {
					// Zero-padded yyyyMMdd strings compare in date order. The loop stops at the
					// first file not older than the cutoff, so later files in GetFiles order are
					// kept.
					if (String.Compare(dataSplits[0], earliest) < 0)
						File.Delete(logFile);
					else
						break;

				}
			}
		}
		/// <summary>
		/// Updates the LastRun setting, or creates it on first use, with the current local time in
		/// the current culture's default format.
		/// </summary>
		private static void SetLastRunDate()
		{
			Data.Settings s = Data.Settings.FindByKey("LastRun");
			if (s == null)
				s = new Data.Settings();
			s.Key = "LastRun";
			s.Value = DateTime.Now.ToString();
			s.Save();
		}
		[STAThread]
		private static void Main()
		{

			try {
				System.Windows.Forms.Application.ThreadException += Application_ThreadException;
				System.Windows.Forms.Application.ApplicationExit += Application_ApplicationExit;

				try {
					int OldestProcess = int.MinValue;
					DateTime OldestTime = DateTime.MinValue;
					// The list includes this process. WaitForExit blocks until each killed process
					// is gone, which happens before the database is opened; any failure, such as a
					// denied kill, is swallowed and startup continues.
					System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("WeldeLio");
					foreach (System.Diagnostics.Process p in processes) {
						// This keeps the latest start time, so the newest process survives and all
						// others named WeldeLio are killed.
						if (p.StartTime > OldestTime) {
							OldestProcess = p.Id;
							OldestTime = p.StartTime;
						}
					}

					foreach (System.Diagnostics.Process p in processes) {
						if (p.Id != OldestProcess) {
							p.Kill();
							p.WaitForExit();
						}
					}
				} catch {
				}
				Cleanup();

				// The old updater is deleted first because File.Move throws when the target file
				// exists.
				if (File.Exists(Application.StartupPath + "\\PossibleUpdate.exe.new")) {
					if (File.Exists(Application.StartupPath + "\\PossibleUpdate.exe")) {
						File.Delete(Application.StartupPath + "\\PossibleUpdate.exe");
					}
					File.Move(Application.StartupPath + "\\PossibleUpdate.exe.new", Application.StartupPath + "\\PossibleUpdate.exe");

				}


#pragma warning disable 162
				// The name gives log\yyyyMMdd.HHmm.log, the shape Cleanup parses; Cleanup has
				// already run, so this run's file is created after pruning.
				Logging.StartLog(String.Format("log\\{0}.log", DateTime.Now.ToString("yyyyMMdd.HHmm")), Logging.LogType.Info);

				System.Windows.Forms.Application.EnableVisualStyles();
				System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

				if (AppUtils.DebugMode == false) {
					// Mono posts every later BeginInvoke of the WinForms synchronization context to the
					// thread that first uses that class; the main thread takes it before the splash does.
					bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
					// The splash runs on the worker's thread so this thread can open the database
					// meanwhile; debug mode shows no splash.
					BackgroundWorker bw = new BackgroundWorker();

					bw.WorkerSupportsCancellation = false;
					bw.WorkerReportsProgress = false;
					bw.DoWork += new DoWorkEventHandler(bw_DoWork);
					bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
					bw.RunWorkerAsync();
					Program.splashStarted = true;
				} else {
					Program.splash = false;
				}
				Logging.Debug("Data: " + DateTime.Now.ToString());
				new Data.Data(Application.StartupPath + "\\db\\weldelio.db");
				Logging.Debug("Data end: " + DateTime.Now.ToString());
				SetLastRunDate();


				Logging.Debug("Program started: " + DateTime.Now.ToString());
				Logging.Debug("Version still valid");




				bool TestFont = false;
				if (TestFont) {
					Program.splash = false;
					while (Program.splashFinished == false) {
						Logging.Debug("[program] Waiting...");
						Thread.Sleep(100);
					}

					TelerikReports.TelerikReportShow t = new TelerikReports.TelerikReportShow();
					TelerikReports.CustomersAgeReport.CustomersAgeReport r = new TelerikReports.CustomersAgeReport.CustomersAgeReport();
					t.Viever.Report = r;
					t.Viever.RefreshReport();
					t.ShowDialog();
				} else {

					mainApp = new WeldeLioMain();
					// Application.Run is skipped when the new form is already disposed, and the
					// shutdown steps below still run.
					if (mainApp != null && mainApp.IsDisposed == false) {
						Application.Run(mainApp);
					}
				}

				// These steps follow only a normal close of the main form; the catch path ends the
				// log itself but neither disposes Scripts nor starts a backup.
				Logging.EndLog();
				Program.Scripts.Dispose();
				if (startBackup)
					AppUtils.BackupStart(false);
#pragma warning disable 162
			} catch (Exception e) {
                if (CustomerList.wtDialog != null)
                    CustomerList.wtDialog.FormCloseT();

				Program.splash = false;
				// Polls every 100 ms until bw_RunWorkerCompleted sets splashFinished, so the
				// message box appears after the splash is gone.
				while (Program.splashStarted && Program.splashFinished == false) {
					Logging.Debug("[program] Waiting...");
					Thread.Sleep(100);
				}
				DialogResult result = MessageBox.Show("Wystąpił błąd w programie. Prawdopodobnie jest on poprawiony w nowszej wersji programu.\r\n"
						+ "  Czy chcesz spróbować zaktualizawać program do nowszej wersji?", "Czy aktualizować?", MessageBoxButtons.YesNo);
				if (result == DialogResult.Yes) {
					CheckForUpdates();
				}
				Logging.Fatal("[crash!] ", e);

				Logging.Fatal("Program ended: " + DateTime.Now.ToString());
				try {
					Logging.EndLog();
				} catch {
				}
				// Outside debug mode the whole log file is sent, and it is read after EndLog. If
				// reading fails, the exception text is sent instead; a failed send is ignored so
				// the reminder thread is still aborted.
				if (AppUtils.DebugMode == false) {
					String appErrorString = "";
					try {
						try {
							appErrorString = System.IO.File.ReadAllText(System.Windows.Forms.Application.StartupPath + "\\" + Logging.FileName);
						} catch {
							appErrorString = AppUtils.GetExceptionString(e);
						}

						AppUtils.LogErrorToWebservice(appErrorString);
					} catch {
					}
				}
				try {
					Program.tReminder.Abort();
				} catch {
				}

			}
		}

		/// <summary>
		/// Runs once bw_DoWork returns, that is, when the splash dialog closes: it marks the splash
		/// finished, disposes it while ignoring errors, and activates the main form if one exists.
		/// </summary>
		private static void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{

			Program.splashFinished = true;
			try {
				screen.Dispose();
			} catch (Exception) {
			}
			if (mainApp != null && mainApp.IsDisposed == false) {
				mainApp.ActivateMainFormDel();
			}
		}

		/// <summary>
		/// ShowDialog blocks the worker thread until the splash closes, so the worker stays busy
		/// for the splash's whole lifetime.
		/// </summary>
		private static void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			screen = new SplashScreen();

			screen.ShowDialog();
		}
		/// <summary>
		/// Rethrowing lets an exception from the message loop leave Application.Run and reach the
		/// catch in Main, after its text is logged.
		/// </summary>
		static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			Logging.Debug("[crash!] " + AppUtils.GetExceptionString(e.Exception));
			throw e.Exception;
		}
		static void Application_ApplicationExit(object sender, EventArgs e)
		{
			Logging.Debug("Program ended: " + DateTime.Now.ToString());
		}


		public static void CheckForUpdates()
		{
			Update upd = new Update();
			upd.ApplicationForm = null;
			upd.ShowDialog();
		}

	}
}
