/*
 * Shows the mail archive as a master grid of stored mails and a detail grid of the recipients of
 * the selected mail, and lets the user delete a mail or copy it into the calling Mailing form. The
 * constructor loads every mail, and each change of master selection rebinds the recipient array
 * for the new row. Deletion and the Ready button both act on the first selected master row.
 * ParentMailing must be set by the caller, or Ready closes the form without copying anything.
 */
using System;
using System.Windows.Forms;
using Possible.UI.Forms;

namespace WeldeLio
{
    public partial class Emails : Possible.UI.Forms.Form
    {
        private Data.Mail[] mails;
        private Data.MailRecipient[] recipients;
        public Mailing ParentMailing;

        public Emails()
        {
            InitializeComponent();

            LoadData();
        }

        private void dgvMaster_SelectionChanged(object sender, EventArgs e)
        {
            if (IsMailSelected())
            {
                // The key is read from the hidden colMailIdMaster cell, which is bound to the
                // mail's ID property.
                int mailId = Convert.ToInt32(dgvMaster.SelectedRows[0].Cells[colMailIdMaster.Name].Value);
                recipients = Data.MailRecipient.FindByMail(mailId);

                dgvChild.DataSource = recipients;
            }
        }

        private void btnDeleteEmails_Click(object sender, EventArgs e)
        {
            if (IsMailSelected() && MessageBox.Show(Properties.Resources.CustomerDataDeleteConfirmation, "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                int mailId = Convert.ToInt32(dgvMaster.SelectedRows[0].Cells[colMailIdMaster.Name].Value);
                
                // Recipient rows, which carry the mail's MailId, are removed before the mail
                // itself.
                Data.MailRecipient.DeleteByMail(mailId);
                Data.Mail.DeleteByMail(mailId);

                LoadData();
            }
        }

        private void btnReady_Click(object sender, EventArgs e)
        {
            if (ParentMailing != null && IsMailSelected())
            {
                DataGridViewCellCollection mailCel = dgvMaster.SelectedRows[0].Cells;

                if (mailCel[colBody.Name].Value != null)
                {
                    ParentMailing.SetBody(mailCel[colBody.Name].Value.ToString());
                }

                if (mailCel[colSubject.Name].Value != null)
                {
                    ParentMailing.SetSubject(mailCel[colSubject.Name].Value.ToString());
                }

                // This check needs at least one selected recipient row, but the loop then copies
                // every row of dgvChild, and the resulting list replaces the mailing's Mails.
                if (IsMailChildrenContain())
                {
                    DataGridViewRowCollection rcRow = dgvChild.Rows;
                    System.Collections.Generic.List<MailList.RecipientList> oList = new System.Collections.Generic.List<MailList.RecipientList>();

                    if (rcRow != null)
                    {
                        foreach (DataGridViewRow row in rcRow)
                        {
                            MailList.RecipientList oRecipientList = default(MailList.RecipientList);
                            oRecipientList.Address = row.Cells[colAddress.Name].Value.ToString();
                            // Enum.Parse accepts the stored ToId as a member name or a number, and
                            // throws if it matches neither.
                            oRecipientList.ToId = (MailListItem.ModeType)Enum.Parse(
                                typeof(MailListItem.ModeType), row.Cells[colToId.Name].Value.ToString());
                            
                            oList.Add(oRecipientList);
                        }
                    }

                    ParentMailing.mlMaling.Mails = oList;
                }
            }

            // This runs in every case, so the form closes even when nothing was copied.
            this.Close();
        }

        private bool IsMailSelected()
        { return (dgvMaster.SelectedRows != null && dgvMaster.SelectedRows.Count > 0); }

        private bool IsMailChildrenContain()
        { return (dgvChild.SelectedRows.Count > 0); }

        private void LoadData()
        {
            mails = Data.Mail.FindAll();
            dgvMaster.DataSource = mails;
        }
    }
}
