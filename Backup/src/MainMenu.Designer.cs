namespace Backup
{
	partial class MainMenu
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

        #region Komponent Designer generated code
        
        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.btBackup = new System.Windows.Forms.Button();
            this.btLoad = new System.Windows.Forms.Button();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.saveFile = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // btBackup
            // 
            this.btBackup.Image = ((System.Drawing.Image)(resources.GetObject("btBackup.Image")));
            this.btBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btBackup.Location = new System.Drawing.Point(3, 3);
            this.btBackup.Name = "btBackup";
            this.btBackup.Size = new System.Drawing.Size(200, 44);
            this.btBackup.TabIndex = 0;
            this.btBackup.Text = "Stwórz kopię zapasową";
            this.btBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btBackup.UseVisualStyleBackColor = true;
            this.btBackup.Click += new System.EventHandler(this.btBackup_Click);
            // 
            // btLoad
            // 
            this.btLoad.Image = ((System.Drawing.Image)(resources.GetObject("btLoad.Image")));
            this.btLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btLoad.Location = new System.Drawing.Point(217, 3);
            this.btLoad.Name = "btLoad";
            this.btLoad.Size = new System.Drawing.Size(200, 44);
            this.btLoad.TabIndex = 1;
            this.btLoad.Text = "Przywróć kopię zapasową";
            this.btLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btLoad.UseVisualStyleBackColor = true;
            this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
            // 
            // openFile
            // 
            this.openFile.DefaultExt = "aub";
            this.openFile.Filter = "Kopie zapasowe AgentUbezpieczeniowy|*.aub";
            // 
            // saveFile
            // 
            this.saveFile.Filter = "Kopie zapasowe AgentUbezpieczeniowy|*.aub";
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btLoad);
            this.Controls.Add(this.btBackup);
            this.Name = "MainMenu";
            this.Size = new System.Drawing.Size(420, 50);
            this.ResumeLayout(false);

		}

        #endregion

        private System.Windows.Forms.Button btBackup;
        private System.Windows.Forms.Button btLoad;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.SaveFileDialog saveFile;



    }
}
