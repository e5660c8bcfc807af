/*
 * A dialog that lets the user tick which pages of the customer card's tab control are visible. The
 * constructor lists every page, ticks those currently in a tab control and remembers that control.
 * Saving writes the ticked page names to a setting and rebuilds the control's pages from the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Customer
{
    /// <summary>
    /// Chooses which tabs of the customer card are shown.
    /// </summary>
    public class CustomerTabsVisibility : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.CheckedListBox clbTabs;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btClose;

        private List<TabPage> tabPages;
        private TabControl tabControl;

        /// <summary>
        /// tabPagesOrig holds every page of the card, also those hidden now (they have no parent).
        /// </summary>
        public CustomerTabsVisibility(List<TabPage> tabPagesOrig)
        {
            InitializeComponent();
            tabPages = tabPagesOrig;
            foreach (TabPage tp in tabPages)
            {
                clbTabs.Items.Add(tp.Text, tp.Parent != null);
                // The control is found only through a visible page; if no page has a parent,
                // tabControl stays null and saving just stores the setting.
                if (tp.Parent is TabControl)
                    tabControl = (TabControl)tp.Parent;
            }
        }

        /// <summary>
        /// Stores the names of the ticked pages in the setting CustomerDataCheckedTabs, which the
        /// card reads when it opens ("tabA;tabB;"; empty means all pages), and shows them at once.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            string setting = "";
            // CheckedIndices follows list order, so ticking A and C of A, B, C stores "A;C;".
            foreach (int i in clbTabs.CheckedIndices)
                setting += tabPages[i].Name + ";";
            Data.Settings.Set(Data.Settings.CustomerDataCheckedTabs, setting);
            if (tabControl != null)
            {
                // Pages are re-added in the order of tabPages, so the card keeps its original tab
                // order. With nothing ticked the setting is empty and all pages come back.
                tabControl.TabPages.Clear();
                for (int i = 0; i < tabPages.Count; i++)
                    if (setting.Length == 0 || clbTabs.GetItemChecked(i))
                        tabControl.TabPages.Add(tabPages[i]);
            }
            DialogResult = DialogResult.OK;
            Close();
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
            this.clbTabs = new Possible.UI.Forms.CheckedListBox();
            this.btSave = new Possible.UI.Forms.Button();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Zaznacz zakładki widoczne w karcie klienta:";
            // 
            // clbTabs
            // 
            this.clbTabs.CheckOnClick = true;
            this.clbTabs.FormattingEnabled = true;
            this.clbTabs.Location = new System.Drawing.Point(12, 28);
            this.clbTabs.Name = "clbTabs";
            this.clbTabs.Size = new System.Drawing.Size(240, 214);
            this.clbTabs.TabIndex = 0;
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(66, 250);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(90, 30);
            this.btSave.TabIndex = 1;
            this.btSave.Text = "Zapisz";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(162, 250);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 30);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "Zamknij";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // CustomerTabsVisibility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(264, 290);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.clbTabs);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CustomerTabsVisibility";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Widoczne zakładki";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
