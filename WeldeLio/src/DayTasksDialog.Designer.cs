namespace WeldeLio
{
    partial class DayTasksDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mcDays = new System.Windows.Forms.MonthCalendar();
            this.lvTasks = new Possible.UI.Forms.ListView();
            this.chDay = new System.Windows.Forms.ColumnHeader();
            this.chTime = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chCustomer = new System.Windows.Forms.ColumnHeader();
            this.chDone = new System.Windows.Forms.ColumnHeader();
            this.bPrint = new Possible.UI.Forms.Button();
            this.bClose = new Possible.UI.Forms.Button();
            this.lInfo = new Possible.UI.Forms.Label();
            this.SuspendLayout();
            // 
            // mcDays
            // 
            this.mcDays.Location = new System.Drawing.Point(9, 25);
            this.mcDays.MaxSelectionCount = 7;
            this.mcDays.Name = "mcDays";
            this.mcDays.ShowWeekNumbers = true;
            this.mcDays.TabIndex = 0;
            this.mcDays.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.mcDays_DateChanged);
            // 
            // lvTasks
            // 
            this.lvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDay,
            this.chTime,
            this.chType,
            this.chTitle,
            this.chCustomer,
            this.chDone});
            this.lvTasks.FullRowSelect = true;
            this.lvTasks.Location = new System.Drawing.Point(246, 25);
            this.lvTasks.Name = "lvTasks";
            this.lvTasks.Size = new System.Drawing.Size(526, 280);
            this.lvTasks.TabIndex = 1;
            this.lvTasks.UseCompatibleStateImageBehavior = false;
            this.lvTasks.View = System.Windows.Forms.View.Details;
            // 
            // chDay
            // 
            this.chDay.Text = "Dzień";
            this.chDay.Width = 75;
            // 
            // chTime
            // 
            this.chTime.Text = "Godzina";
            this.chTime.Width = 55;
            // 
            // chType
            // 
            this.chType.Text = "Rodzaj";
            this.chType.Width = 90;
            // 
            // chTitle
            // 
            this.chTitle.Text = "Tytuł";
            this.chTitle.Width = 130;
            // 
            // chCustomer
            // 
            this.chCustomer.Text = "Klient";
            this.chCustomer.Width = 110;
            // 
            // chDone
            // 
            this.chDone.Text = "Wykonane";
            this.chDone.Width = 60;
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(616, 315);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(75, 23);
            this.bPrint.TabIndex = 2;
            this.bPrint.Text = "Drukuj";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(697, 315);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 3;
            this.bClose.Text = "Zamknij";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // lInfo
            // 
            this.lInfo.AutoSize = true;
            this.lInfo.Location = new System.Drawing.Point(9, 6);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new System.Drawing.Size(229, 13);
            this.lInfo.TabIndex = 4;
            this.lInfo.Text = "Wybierz dzień lub kilka dni (najwyżej tydzień):";
            // 
            // DayTasksDialog
            // 
            this.AcceptButton = this.bPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(784, 350);
            this.Controls.Add(this.lInfo);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.lvTasks);
            this.Controls.Add(this.mcDays);
            this.MinimizeBox = false;
            this.Name = "DayTasksDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plan dnia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MonthCalendar mcDays;
        private Possible.UI.Forms.ListView lvTasks;
        private System.Windows.Forms.ColumnHeader chDay;
        private System.Windows.Forms.ColumnHeader chTime;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chTitle;
        private System.Windows.Forms.ColumnHeader chCustomer;
        private System.Windows.Forms.ColumnHeader chDone;
        private Possible.UI.Forms.Button bPrint;
        private Possible.UI.Forms.Button bClose;
        private Possible.UI.Forms.Label lInfo;
    }
}
