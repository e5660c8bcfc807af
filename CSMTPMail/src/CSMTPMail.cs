using System;
using System.Net.Mail;
using System.Collections.Generic;

namespace CSMTPMail
{
    public class CSMTPMail
    {

        /// <summary>
        /// Leaves replyTo null, so no Reply-To header is sent.
        /// </summary>
        public CSMTPMail(string smtpHost, string mailFrom)
        {
            this.smtpHost = smtpHost;
            this.mailFrom = mailFrom;
        }

        public CSMTPMail(string smtpHost, string mailFrom, string replyTo)
        {
            this.smtpHost = smtpHost;
            this.mailFrom = mailFrom;
            this.replyTo = replyTo;
        }

        /// <summary>
        /// Simple function that send an email message
        /// </summary>
        /// <param name="mailTo">The receipient email address</param>
        /// <param name="subject">The email subject</param>
        /// <param name="mailBody">The email body</param>
        /// <param name="attachments">A list of full paths to the files to attach to the email</param>
        /// <returns>1 on success, 0 on failure</returns>
        public int SendMail(string mailTo, string subject, string mailBody, List<string> attachments)
        {
            MailMessage mailMessage = null;
            try
            {
                // A new client is created on every call and kept in the field, replacing the one
                // from the previous send.
                connection = new SmtpClient(smtpHost);
                mailMessage = new MailMessage(mailFrom, mailTo);
                if (attachments != null)
                {
                    foreach (string file in attachments) {
                        // Each path is opened as it is added, so a missing file aborts the whole
                        // send and returns 0.
                        mailMessage.Attachments.Add(new System.Net.Mail.Attachment(file));
                    }
                }
                mailMessage.Body = mailBody;

                // Reply-To is set only when the three-argument constructor was given a non-null
                // address; otherwise replies go to mailFrom.
                if (!(this.replyTo == null))
                {
                    mailMessage.ReplyTo = new MailAddress(this.replyTo);
                }
                mailMessage.Subject = subject;
                connection.Send(mailMessage);
                return 1;
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (mailMessage != null)
                {
                    mailMessage.Dispose();
                }
            }
            // Reached only when something in the try block threw, so any failure (bad address,
            // unreadable attachment, server error) becomes 0 with the exception discarded.
            return 0;
        }

        /// <summary>
        /// The IP address of the SMTP server
        /// </summary>
        private string smtpHost;
        /// <summary>
        /// The email address to send email from
        /// </summary>
        private string mailFrom;
        /// <summary>
        /// The SMTP connection
        /// </summary>
        private SmtpClient connection;
        /// <summary>
        /// The reply to address if provided
        /// </summary>
        private string replyTo= null;
    }
}
