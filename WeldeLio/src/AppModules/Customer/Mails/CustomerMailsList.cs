/*
 * Fills a scrolling one-column panel with one item control per mail sent to a customer. LoadMails
 * disposes the earlier items, then looks up each recipient's mail and adds an item showing its
 * body, subject, send date and the recipient's status.
 */
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Data;
namespace WeldeLio.AppModules.Customer.Mails
{
    /// <summary>
    /// This Ui contains mail list
    /// </summary>
    public partial class CustomerMailsList : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerMailsList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Loads mails
        /// </summary>
        public int LoadMails(string mailAdd)
        {
            Data.MailRecipient[] mr = Data.MailRecipient.FindByCustomer(mailAdd);
            // Existing items are disposed rather than only removed. Disposing a child also removes
            // it from Controls, so the loop runs backwards to keep the remaining indices valid.
            for (int c = mailPanel.Controls.Count - 1; c >= 0; c--)
                mailPanel.Controls[c].Dispose();
            mailPanel.Controls.Clear();

            // Recipients are walked from last to first, so the panel shows them in the reverse of
            // FindByCustomer's order.
            for (int i = mr.Length-1; i >= 0; i--)
            {
                Data.MailRecipient recipient = mr[i];
                Data.Mail mail = Data.Mail.FindByEmail(recipient.MailId);
                if (mail != null)
                {
                    CustomerMailsListItem mailItem = new CustomerMailsListItem();
                    mailItem.Body = mail.Body;
                    mailItem.Topic = mail.Subject;
                    mailItem.SendDate = mail.SentDate;
                    mailItem.Status = recipient.Status;
                    mailPanel.Controls.Add(mailItem);
                }
            }

            // This counts recipient rows, so it can exceed the number of items added when a mail
            // lookup returns null.
            return mr.Length;
        }
    }
}
