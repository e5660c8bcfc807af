/*
 * Loading screen that Main shows while it builds its form and reads the data folder; it is
 * maximized and top-most, with no control box. Its two labels are recentred on the primary screen
 * after construction and on every resize. The title sits above the centre line and the wait
 * message below it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WeldeLioPDA
{
    public class SplashScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private Label lbWait;
        private Label lbMain;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.lbWait = new System.Windows.Forms.Label();
            this.lbMain = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbWait
            // 
            this.lbWait.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbWait.Location = new System.Drawing.Point(55, 162);
            this.lbWait.Name = "lbWait";
            this.lbWait.Size = new System.Drawing.Size(123, 44);
            this.lbWait.Text = "Trwa ładowanie. Proszę czekać...";
            this.lbWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbMain
            // 
            this.lbMain.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lbMain.Location = new System.Drawing.Point(33, 126);
            this.lbMain.Name = "lbMain";
            this.lbMain.Size = new System.Drawing.Size(186, 26);
            this.lbMain.Text = "WeldeLioPDA";
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.lbMain);
            this.Controls.Add(this.lbWait);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SplashScreen";
            this.Text = "WeldeLioPDA";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.SplashScreen_Resize);
            this.ResumeLayout(false);

        }

        public SplashScreen()
        {
            this.InitializeComponent();
            this.ResizeWindows();
        }

        private void ResizeWindows()
        {
            int fullControlsSize = lbMain.Height + lbWait.Height;

            Rectangle resolution = Screen.PrimaryScreen.Bounds;
            
            Point resCenter = new Point();
            resCenter.X = resolution.Width / 2;
            resCenter.Y = resolution.Height / 2;
            
            // Half of the labels' combined height. With the designer heights of 26 and 44 the half
            // is 35, so the title's top lands 34 pixels above centre and the wait label's top 34
            // pixels below.
            fullControlsSize /= 2;

            lbWait.Location = new System.Drawing.Point(resCenter.X - lbWait.Width/2, resCenter.Y + fullControlsSize - 1);
            lbMain.Location = new System.Drawing.Point(resCenter.X - lbMain.Width/2, resCenter.Y - fullControlsSize +1);
        }

        private void SplashScreen_Resize(object sender, EventArgs e)
        {
            this.ResizeWindows();
        }
    }
}
