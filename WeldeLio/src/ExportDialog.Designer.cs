namespace WeldeLio
{
    public partial class ExportDialog : Possible.UI.Forms.Form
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
            this.lbInfo = new Possible.UI.Forms.Label();
            this.label1 = new Possible.UI.Forms.Label();
            this.tbFile = new System.Windows.Forms.TextBox();
            this.btChoose = new Possible.UI.Forms.Button();
            this.lbStatus = new Possible.UI.Forms.Label();
            this.btExport = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 9);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(330, 20);
            this.lbInfo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Plik eksportu (*.aue):";
            // 
            // tbFile
            // 
            this.tbFile.Location = new System.Drawing.Point(15, 53);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(290, 20);
            this.tbFile.TabIndex = 2;
            // 
            // btChoose
            // 
            this.btChoose.Image = global::WeldeLio.Properties.Resources.document_open;
            this.btChoose.Location = new System.Drawing.Point(311, 51);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(31, 23);
            this.btChoose.Skin = null;
            this.btChoose.Special = null;
            this.btChoose.TabIndex = 3;
            this.btChoose.UseSkinning = false;
            this.btChoose.UseVisualStyleBackColor = true;
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(12, 80);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(330, 20);
            this.lbStatus.TabIndex = 4;
            // 
            // btExport
            // 
            this.btExport.Location = new System.Drawing.Point(186, 105);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(75, 23);
            this.btExport.Skin = null;
            this.btExport.Special = null;
            this.btExport.TabIndex = 5;
            this.btExport.Text = "Eksportuj";
            this.btExport.UseSkinning = false;
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(267, 105);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // ExportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(354, 140);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.btChoose);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eksport klientów";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Possible.UI.Forms.Label lbInfo;
        private Possible.UI.Forms.Label label1;
        private System.Windows.Forms.TextBox tbFile;
        private Possible.UI.Forms.Button btChoose;
        private Possible.UI.Forms.Label lbStatus;
        private Possible.UI.Forms.Button btExport;
        private Possible.UI.Forms.Button btCancel;
    }
}
