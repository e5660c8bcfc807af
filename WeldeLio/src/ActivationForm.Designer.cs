namespace WeldeLio
{
    partial class ActivationForm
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
            this.lbMachineKey = new System.Windows.Forms.Label();
            this.tbMachineKey = new System.Windows.Forms.TextBox();
            this.lbKey = new System.Windows.Forms.Label();
            this.tbKey = new System.Windows.Forms.TextBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.bActivate = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMachineKey
            // 
            this.lbMachineKey.Location = new System.Drawing.Point(12, 15);
            this.lbMachineKey.Name = "lbMachineKey";
            this.lbMachineKey.Size = new System.Drawing.Size(150, 13);
            this.lbMachineKey.TabIndex = 0;
            this.lbMachineKey.Text = "Kod identyfikacyjny komputera:";
            // 
            // tbMachineKey
            // 
            this.tbMachineKey.Location = new System.Drawing.Point(170, 12);
            this.tbMachineKey.Name = "tbMachineKey";
            this.tbMachineKey.ReadOnly = true;
            this.tbMachineKey.Size = new System.Drawing.Size(250, 20);
            this.tbMachineKey.TabIndex = 1;
            // 
            // lbKey
            // 
            this.lbKey.Location = new System.Drawing.Point(12, 45);
            this.lbKey.Name = "lbKey";
            this.lbKey.Size = new System.Drawing.Size(150, 13);
            this.lbKey.TabIndex = 2;
            this.lbKey.Text = "Klucz licencyjny:";
            // 
            // tbKey
            // 
            this.tbKey.Location = new System.Drawing.Point(170, 42);
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new System.Drawing.Size(250, 20);
            this.tbKey.TabIndex = 3;
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(12, 80);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(408, 40);
            this.lbStatus.TabIndex = 4;
            // 
            // bActivate
            // 
            this.bActivate.Location = new System.Drawing.Point(264, 150);
            this.bActivate.Name = "bActivate";
            this.bActivate.Size = new System.Drawing.Size(75, 23);
            this.bActivate.TabIndex = 5;
            this.bActivate.Text = "Aktywuj";
            this.bActivate.UseVisualStyleBackColor = true;
            this.bActivate.Click += new System.EventHandler(this.bActivate_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(345, 150);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Anuluj";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 190);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bActivate);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.tbKey);
            this.Controls.Add(this.lbKey);
            this.Controls.Add(this.tbMachineKey);
            this.Controls.Add(this.lbMachineKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aktywacja programu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ActivationForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbMachineKey;
        private System.Windows.Forms.TextBox tbMachineKey;
        private System.Windows.Forms.Label lbKey;
        private System.Windows.Forms.TextBox tbKey;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button bActivate;
        private System.Windows.Forms.Button bCancel;
    }
}
