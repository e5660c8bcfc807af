namespace WeldeLio
{
    partial class DoYouKnowThat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoYouKnowThat));
            this.label1 = new System.Windows.Forms.Label();
            this.btNext = new Possible.UI.Forms.Button();
            this.btPrev = new Possible.UI.Forms.Button();
            this.cbAdvice = new Possible.UI.Forms.CheckBox();
            this.wbAdvice = new Possible.UI.Forms.WebBrowser();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Czy wiesz, że...";
            // 
            // btNext
            // 
            this.btNext.Image = global::WeldeLio.Properties.Resources.go_next;
            this.btNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btNext.Location = new System.Drawing.Point(317, 197);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(120, 32);
            this.btNext.Skin = null;
            this.btNext.Special = null;
            this.btNext.TabIndex = 5;
            this.btNext.Text = "Następna";
            this.btNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btNext.UseSkinning = false;
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // btPrev
            // 
            this.btPrev.Image = global::WeldeLio.Properties.Resources.go_previous;
            this.btPrev.Location = new System.Drawing.Point(12, 197);
            this.btPrev.Name = "btPrev";
            this.btPrev.Size = new System.Drawing.Size(120, 32);
            this.btPrev.Skin = null;
            this.btPrev.Special = null;
            this.btPrev.TabIndex = 4;
            this.btPrev.Text = "Poprzednia";
            this.btPrev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrev.UseSkinning = false;
            this.btPrev.UseVisualStyleBackColor = true;
            this.btPrev.Click += new System.EventHandler(this.btPrev_Click);
            // 
            // cbAdvice
            // 
            this.cbAdvice.AutoSize = true;
            this.cbAdvice.Location = new System.Drawing.Point(12, 237);
            this.cbAdvice.Name = "cbAdvice";
            this.cbAdvice.Size = new System.Drawing.Size(166, 17);
            this.cbAdvice.TabIndex = 3;
            this.cbAdvice.Text = "Nie pokazuj więcej tego okna";
            this.cbAdvice.UseVisualStyleBackColor = true;
            // 
            // wbAdvice
            // 
            this.wbAdvice.AllowWebBrowserDrop = false;
            this.wbAdvice.CausesValidation = false;
            this.wbAdvice.IsWebBrowserContextMenuEnabled = false;
            this.wbAdvice.Location = new System.Drawing.Point(12, 25);
            this.wbAdvice.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbAdvice.Name = "wbAdvice";
            this.wbAdvice.Size = new System.Drawing.Size(425, 166);
            this.wbAdvice.TabIndex = 6;
            this.wbAdvice.WebBrowserShortcutsEnabled = false;
            this.wbAdvice.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbAdvice_DocumentCompleted);
            // 
            // btClose
            // 
            this.btClose.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.Location = new System.Drawing.Point(317, 235);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(120, 30);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 7;
            this.btClose.Text = "Zamknij";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // DoYouKnowThat
            // 
            this.AcceptButton = this.btClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(449, 266);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.wbAdvice);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.btPrev);
            this.Controls.Add(this.cbAdvice);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DoYouKnowThat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Czy wiesz, że...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DoYouKnowThat_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Possible.UI.Forms.CheckBox cbAdvice;
        private Possible.UI.Forms.Button btPrev;
        private Possible.UI.Forms.Button btNext;
        private Possible.UI.Forms.WebBrowser wbAdvice;
        private Possible.UI.Forms.Button btClose;
    }
}
