namespace WeldeLio.AppModules.Contact
{
    partial class Contactform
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

        private void InitializeComponent()
        {
            this.contact = new global::WeldeLio.Contact();
            this.SuspendLayout();
            // 
            // contact
            // 
            this.contact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contact.Location = new System.Drawing.Point(0, 0);
            this.contact.Name = "contact";
            this.contact.Size = new System.Drawing.Size(459, 505);
            this.contact.TabIndex = 0;
            // 
            // Contactform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 505);
            this.Controls.Add(this.contact);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Contactform";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zgłoś uwagę";
            this.ResumeLayout(false);

        }

        private global::WeldeLio.Contact contact;
    }
}
