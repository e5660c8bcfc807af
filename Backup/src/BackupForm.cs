/*
 * Hosts the backup window. While a waiting label is shown, a background thread kills running
 * processes whose names begin with "remainder" and then shows the main menu control. ShowControl
 * replaces the window's single child and starts a timer that animates the window toward the
 * child's size plus the frame border. On closing, the window relaunches the reminder executable if
 * one was killed, and the agent executable when started in agent mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace Backup
{
    public partial class BackupForm : Form
    {
        delegate void EmptyDelegate();
        /// <summary>
        /// Set by the background thread when it kills a matching process; read in FormClosing.
        /// </summary>
        bool ReminderOn = false;
        bool AgentOn;

        System.Windows.Forms.Timer resizer;
        Size newSize;
        Point pointZero;
        /// <summary>
        /// Frame thickness, i.e. outer size minus client size, measured once after
        /// InitializeComponent so the client area can be fitted to a shown control.
        /// </summary>
        int Ydiff;
        int Xdiff;

        bool AutoBackup;
        bool AutoRestore;

        Thread checkthread;

        public BackupForm(bool runagent, bool autobackup, bool autorestore)
        {
            InitializeComponent();

            AgentOn = runagent;
            AutoBackup = autobackup;
            AutoRestore = autorestore;

            pointZero = new Point(0, 0);
            Ydiff = this.Height - this.ClientSize.Height;
            Xdiff = this.Width - this.ClientSize.Width;

            this.resizer = new System.Windows.Forms.Timer();
            this.resizer.Interval = 20;
            this.resizer.Tick += new EventHandler(resizer_Tick);
            this.Loading();


            // Killing and waiting for processes happen off the UI thread, so the window keeps
            // responding while they run.
            checkthread = new Thread(new ThreadStart(delegate()
            {
                CheckAndClose();
            })
            );
            checkthread.Start();
        }

        private void Loading()
        {
            Label lb = new Label();
            lb.Text = "Proszę czekać...";
            lb.AutoSize = false;
            lb.Size = new Size(300, 75);
            lb.TextAlign = ContentAlignment.MiddleCenter;
            this.ShowControl(lb);
        }

        /// <summary>
        /// Each 20 ms tick closes one eighth of the remaining gap and snaps to the target once
        /// within 5 px. Height 100 toward 180 gives a diff of -80, so height becomes 110, then 118,
        /// and so on.
        /// </summary>
        void resizer_Tick(object sender, EventArgs e)
        {
            int heightdiff = this.Height - newSize.Height;
            int widthdiff = this.Width - newSize.Width;

            if (Math.Abs(heightdiff) <= 5)
            {
                this.Height = newSize.Height;
            }
            else
            {
                this.Height -= heightdiff / 8;
            }

            if (Math.Abs(widthdiff) <= 5)
            {
                this.Width = newSize.Width;
            }
            else
            {
                this.Width -= widthdiff / 8;
            }

            if (this.Size == newSize)
            {
                this.resizer.Stop();
            }
        }

        public void Resize(Size size)
        {
            newSize = size;
            this.resizer.Start();
        }

        public void ShowControl(Control ctrl)
        {
            // When called from the checking thread, the call is repeated on the UI thread through
            // a blocking Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new EmptyDelegate(delegate()
                {
                    this.ShowControl(ctrl);
                })
                );
                return;
            }
            this.Controls.Clear();
            ctrl.Location = pointZero;
            this.Controls.Add(ctrl);
            Size newsize = ctrl.Size;
            // Adds the frame border plus a 7 px margin, e.g. the 75 px tall waiting label with an
            // 8 px vertical frame asks for height 90.
            newsize.Height += Ydiff + 7;
            newsize.Width += Xdiff + 7; ;
            Resize(newsize);
        }

        /// <summary>
        /// Any exception outside the per-process handler, including one from building the menu, is
        /// swallowed, and the waiting label stays in place.
        /// </summary>
        private void CheckAndClose()
        {
            try
            {
                Process[] plist = Process.GetProcesses();
                if (plist.Length > 0)
                {
                    foreach (Process p in plist)
                    {
                        try
                        {
                        // Any process whose name starts with "remainder", in any case, is killed
                        // and waited for, and ReminderOn makes closing restart it. A process that
                        // exits meanwhile throws on ProcessName under Mono and is skipped.
                        string name;
                        try { name = p.ProcessName; } catch { continue; }
                        if (name.ToLower().StartsWith("remainder"))
                        {
                            this.ReminderOn = true;
                            p.Kill();
                            p.WaitForExit();
                            Thread.Sleep(1500);
                        }
                        }
                        catch
                        {
                        }
                    }
                }
                    this.ShowControl(new MainMenu(this, this.AutoBackup, this.AutoRestore));
                    // Ends the checking thread itself, since the menu has already been handed to
                    // ShowControl.
                    checkthread.Abort();

            }
            catch
            {
            }
        }

        private void BackupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ReminderOn)
            {
                Process.Start(System.IO.Path.Combine(Application.StartupPath, "Remainder.exe"));
                Thread.Sleep(1500);
            }
            if (this.AgentOn)
            {
                Process.Start(System.IO.Path.Combine(Application.StartupPath, "WeldeLio.exe"));
            }
        }
    }
}
