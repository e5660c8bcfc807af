/*
 * A small promotional panel that shows the current price and how many days it lasts, or a plain
 * buy prompt when no promotion days remain. When the agent licence check fails, loading also
 * counts customers in the unregistered database and warns once the count passes 40. The button
 * opens the AuOrder form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using NHibernate.Expression;
using NHibernate;
using WeldeLio.Data;
using WeldeLio.AppModules.AuOrder;
using Possible.UI.Forms;

namespace WeldeLio {
    public class RegistrationReminder : PossibleUserControl {

        private System.ComponentModel.IContainer components;
        private Possible.UI.Forms.ToolTip ttTimeLeft;
        private System.Windows.Forms.Label lHowLong;
        private System.Windows.Forms.Button bMore;
        private System.Windows.Forms.Label lPromotion;

        public RegistrationReminder() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ttTimeLeft = new Possible.UI.Forms.ToolTip();
            lHowLong = new System.Windows.Forms.Label();
            bMore = new System.Windows.Forms.Button();
            lPromotion = new System.Windows.Forms.Label();
            SuspendLayout();

            lHowLong.AutoSize = true;
            lHowLong.Location = new System.Drawing.Point(3, 20);
            lHowLong.Name = "lHowLong";
            lHowLong.Size = new System.Drawing.Size(169, 13);
            lHowLong.TabIndex = 1;
            lHowLong.Text = "Promocja trwa jeszcze tylko 14 dni";

            bMore.BackColor = System.Drawing.Color.Cyan;
            bMore.FlatStyle = FlatStyle.Flat;
            bMore.Location = new System.Drawing.Point(178, 3);
            bMore.Name = "bMore";
            bMore.Size = new System.Drawing.Size(65, 38);
            bMore.TabIndex = 2;
            bMore.Text = "Dowiedz się więcej";
            bMore.UseVisualStyleBackColor = false;
            bMore.Click += new EventHandler(bMore_Click);

            lPromotion.AutoSize = true;
            lPromotion.Location = new System.Drawing.Point(3, 3);
            lPromotion.Name = "lPromotion";
            lPromotion.Size = new System.Drawing.Size(169, 13);
            lPromotion.TabIndex = 0;
            lPromotion.Text = "Kup program w cenie promocyjnej!";

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(bMore);
            Controls.Add(lHowLong);
            Controls.Add(lPromotion);
            Name = "RegistrationReminder";
            Size = new System.Drawing.Size(266, 44);
            Load += new EventHandler(ActivationReminder_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private void ActivationReminder_Load(object sender, EventArgs e) {

            // DaysOfActualPrice is called again for the label text, so each branch reads the value
            // afresh.
            if (AppUtils.DaysOfActualPrice() > 0) {
                lPromotion.Text = string.Format("Program w cenie {0} netto,", AppUtils.ActualPrice());

                lHowLong.Text = string.Format(" jeszcze tylko {0} dni", AppUtils.DaysOfActualPrice());
            }
            else {
                lHowLong.Text = "";
                lPromotion.Text = "Kup program już dzisiaj!";
            }

            // The whole count check runs only without a valid agent licence; any exception in it
            // is swallowed, leaving the panel visible with the texts set above.
            if(!WeldeLioMain.IsAgentLicenceOk) {

                try {
                    Updates.Get(Program.ProductName);
                    int customers = Program.CustomersInUnregisteredDb();
                    // A negative count takes the else branch, where the test against 50 always
                    // passes, so the panel is hidden.
                    if(customers >= 0) {
                        // With 41 to 50 customers the warning appears before the 50-customer limit
                        // described in it.
                        if(customers > 40) {
                            MessageBox.Show("Uwaga! Liczba klientów, zbliża się do 50.\n\r " +
                                "W wersji darmowej jest to maksymalna liczba klientów - jeżeli wprowadzisz więcej " +
                                "niż 50 klientów, program zostanie zablokowany.\n\r " +
                                "Od 50 klientów program jest płatny. \n\r" +
                                "Po zakupie licencji dane z programu zostaną zachowane (nie stracisz nic co zostało wprowadzone do tej pory). \n\r" +
                                "Informacje o zakupie programu znajdziesz na http://www.shop.example");
                        }
                    }
                    else {
                        if(customers <= 50) {
                            Visible = false;
                        }
                    }
                }
                catch(Exception) {

                }
            }

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {

        }

        /// <summary>
        /// A failure to start the browser is logged rather than shown to the user.
        /// </summary>
        private void LinkWWW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {

            try {

                Process.Start("http://www.shop.example/zakup.aspx");

            }
            catch(Exception ex) {
                Logging.Error("Registration Reminder: ", ex);
            }
        }

        private void bMore_Click(object sender, EventArgs e) {

            AuOrder au = new AuOrder();
            // Show is modeless, so this panel stays usable while the order form is open.
            au.Show();
        }
    }
}
