namespace WeldeLio.AppModules.Settings.CsvImport
{
    partial class ImportWizard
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
            this.csvImport = new WeldeLio.CsvImport();
            this.SuspendLayout();
            // 
            // csvImport
            // 
            this.csvImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csvImport.Location = new System.Drawing.Point(0, 0);
            this.csvImport.Name = "csvImport";
            this.csvImport.Size = new System.Drawing.Size(784, 562);
            this.csvImport.TabIndex = 0;
            // 
            // ImportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.csvImport);
            this.Name = "ImportWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import klientów z pliku CSV";
            this.ResumeLayout(false);
        }

        #endregion

        private WeldeLio.CsvImport csvImport;
    }
}
