namespace WeldeLio
{
    public partial class CustomerPhonesCallDialog : Possible.UI.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Possible.UI.Forms.Label();
            this.lbPhones = new Possible.UI.Forms.ListBox();
            this.lbStatus = new Possible.UI.Forms.Label();
            this.btCall = new Possible.UI.Forms.Button();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wybierz numer, aby zadzwonić:";
            // 
            // lbPhones
            // 
            this.lbPhones.FormattingEnabled = true;
            this.lbPhones.Location = new System.Drawing.Point(15, 28);
            this.lbPhones.Name = "lbPhones";
            this.lbPhones.Size = new System.Drawing.Size(257, 95);
            this.lbPhones.TabIndex = 1;
            this.lbPhones.DoubleClick += new System.EventHandler(this.btCall_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(12, 130);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(260, 42);
            this.lbStatus.TabIndex = 2;
            // 
            // btCall
            // 
            this.btCall.Image = global::WeldeLio.Properties.Resources.audio_input_microphone;
            this.btCall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCall.Location = new System.Drawing.Point(104, 178);
            this.btCall.Name = "btCall";
            this.btCall.Size = new System.Drawing.Size(87, 30);
            this.btCall.Skin = null;
            this.btCall.Special = null;
            this.btCall.TabIndex = 3;
            this.btCall.Text = "Zadzwoń";
            this.btCall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCall.UseSkinning = false;
            this.btCall.UseVisualStyleBackColor = true;
            this.btCall.Click += new System.EventHandler(this.btCall_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(197, 178);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 30);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 4;
            this.btClose.Text = "Zamknij";
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // CustomerPhonesCallDialog
            // 
            this.AcceptButton = this.btCall;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(284, 220);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPhones);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btCall);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerPhonesCallDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zadzwoń do klienta";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.ListBox lbPhones;
        private Possible.UI.Forms.Label lbStatus;
        private Possible.UI.Forms.Button btCall;
        private Possible.UI.Forms.Button btClose;
    }
}
