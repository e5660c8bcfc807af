using System.Windows.Forms;

namespace WeldeLio
{
    public partial class ChooseCategories : Possible.UI.Forms.Form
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
            this.btExit = new System.Windows.Forms.Button();
            this.clbCategories = new Possible.UI.Forms.CheckedListBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.SuspendLayout();
            // 
            // btExit
            // 
            this.btExit.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExit.Location = new System.Drawing.Point(38, 328);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(81, 38);
            this.btExit.TabIndex = 6;
            this.btExit.Text = "Wyjście";
            this.btExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExit.UseVisualStyleBackColor = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // clbCategories
            // 
            this.clbCategories.BackColor = System.Drawing.SystemColors.Control;
            this.clbCategories.BorderStyle = BorderStyle.None;
            this.clbCategories.CheckOnClick = true;
            this.clbCategories.FormattingEnabled = true;
            this.clbCategories.Location = new System.Drawing.Point(6, 72);
            this.clbCategories.Name = "clbCategories";
            this.clbCategories.ScrollAlwaysVisible = true;
            this.clbCategories.Size = new System.Drawing.Size(144, 240);
            this.clbCategories.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 61);
            this.label1.TabIndex = 4;
            this.label1.Text = "Wybierz kategorie jakie mają być \r\nwyświetlone.";
            // 
            // ChooseCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(159, 369);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.clbCategories);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ChooseCategories";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wybór kategorii";
            this.ResumeLayout(false);

        }

        #endregion

        private Button btExit;
        private Possible.UI.Forms.CheckedListBox clbCategories;
        private Possible.UI.Forms.Label label1;
        WeldeLio.Data.Categories[] cat = WeldeLio.Data.Categories.FindAll();
    }
}
