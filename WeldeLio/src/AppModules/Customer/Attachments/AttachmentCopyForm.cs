/*
 * A modal wait dialog for an attachment copy running on another thread, which ends the dialog
 * through Close; the abort button ends it early with DialogResult.Abort.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Customer.Attachments
{
    /// <summary>
    /// Shown while attachments are copied or moved; "Przerwij" ends it with DialogResult.Abort.
    /// </summary>
    public class AttachmentCopyForm : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.ProgressBar progressBar;
        private Possible.UI.Forms.Button btAbort;

        /// <summary>
        /// Written by the copying thread and read on the UI thread in Shown, hence volatile.
        /// </summary>
        private volatile bool finished;

        public AttachmentCopyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the copying thread when it is done: the dialog is closed on its own thread,
        /// and if it is not shown yet it closes as soon as it is.
        /// </summary>
        public new void Close()
        {
            // Being declared new, this hides Form.Close only for callers holding an
            // AttachmentCopyForm reference. The flag is set first so that Shown still closes a
            // dialog whose handle did not exist yet.
            finished = true;
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(base.Close));
        }

        private void AttachmentCopyForm_Shown(object sender, EventArgs e)
        {
            if (finished)
                base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Possible.UI.Forms.Label();
            this.progressBar = new Possible.UI.Forms.ProgressBar();
            this.btAbort = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Trwa kopiowanie, proszę czekać...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(270, 18);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            // 
            // btAbort
            // 
            this.btAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btAbort.Location = new System.Drawing.Point(192, 60);
            this.btAbort.Name = "btAbort";
            this.btAbort.Size = new System.Drawing.Size(90, 28);
            this.btAbort.TabIndex = 1;
            this.btAbort.Text = "Przerwij";
            this.btAbort.UseVisualStyleBackColor = true;
            // 
            // AttachmentCopyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 98);
            this.ControlBox = false;
            this.Controls.Add(this.btAbort);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AttachmentCopyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kopiowanie";
            this.Shown += new System.EventHandler(this.AttachmentCopyForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
