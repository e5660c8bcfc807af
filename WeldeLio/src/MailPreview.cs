using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Podgląd mailingu: lista adresatów, a dla wybranego jego tytuł i treść tak, jak zostaną wysłane.
    /// </summary>
    public partial class MailPreview : Possible.UI.Forms.Form
    {
        private List<Preview> previews;

        public MailPreview(List<Preview> previews)
        {
            InitializeComponent();
            this.previews = previews;
            foreach (Preview p in previews)
            {
                // Without a customer behind the address only the address is shown.
                lbRecipients.Items.Add(p.fullName == null ? p.mail : String.Format("{0} <{1}>", p.fullName, p.mail));
            }
            if (previews.Count > 0)
                lbRecipients.SelectedIndex = 0;
        }

        private void lbRecipients_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbRecipients.SelectedIndex < 0)
                return;
            Preview p = previews[lbRecipients.SelectedIndex];
            tbTopic.Text = p.topic;
            wbBody.DocumentText = p.body;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
