/*
 * A fixed-height panel showing one sent mail: topic, send date, a coloured status and the body as
 * plain text. Its four properties are write-only and just fill the labels and text box, so the
 * owner sets each one after creating the item.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Customer.Mails
{
    /// <summary>
    /// One mail sent to the customer, in the mail tab of the customer card.
    /// </summary>
    public class CustomerMailsListItem : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.Label lTopic;
        private Possible.UI.Forms.Label lSendDate;
        private Possible.UI.Forms.Label lStatus;
        private Possible.UI.Forms.TextBox tbBody;

        public CustomerMailsListItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The body of the mail; mailings are HTML, so the tags are left out of the text shown.
        /// </summary>
        public string Body
        {
            // Tags become spaces before entities are decoded, so an encoded "&lt;b&gt;" stays
            // visible text. For example "<p>A&amp;B</p>" shows "A&B", and null shows nothing.
            set { tbBody.Text = WebUtility.HtmlDecode(Regex.Replace(value ?? "", "<[^>]*>", " ")).Trim(); }
        }

        public string Topic
        {
            set { lTopic.Text = value; }
        }

        public DateTime SendDate
        {
            set { lSendDate.Text = value.ToString("yyyy-MM-dd HH:mm"); }
        }

        /// <summary>
        /// Whether the mail was sent to this recipient (MailRecipient.Status).
        /// </summary>
        public bool Status
        {
            set
            {
                lStatus.Text = value ? "wysłany" : "nie wysłany";
                lStatus.ForeColor = value ? Color.DarkGreen : Color.DarkRed;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Dock Top at a height of 88 stacks several items one under another in a parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.lTopic = new Possible.UI.Forms.Label();
            this.lSendDate = new Possible.UI.Forms.Label();
            this.lStatus = new Possible.UI.Forms.Label();
            this.tbBody = new Possible.UI.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lTopic
            // 
            this.lTopic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lTopic.AutoEllipsis = true;
            this.lTopic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTopic.Location = new System.Drawing.Point(3, 3);
            this.lTopic.Name = "lTopic";
            this.lTopic.Size = new System.Drawing.Size(300, 16);
            // 
            // lSendDate
            // 
            this.lSendDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lSendDate.Location = new System.Drawing.Point(306, 3);
            this.lSendDate.Name = "lSendDate";
            this.lSendDate.Size = new System.Drawing.Size(110, 16);
            this.lSendDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lStatus
            // 
            this.lStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lStatus.Location = new System.Drawing.Point(420, 3);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(75, 16);
            this.lStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbBody
            // 
            this.tbBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBody.BackColor = System.Drawing.SystemColors.Window;
            this.tbBody.Location = new System.Drawing.Point(3, 22);
            this.tbBody.Multiline = true;
            this.tbBody.Name = "tbBody";
            this.tbBody.ReadOnly = true;
            this.tbBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbBody.Size = new System.Drawing.Size(492, 62);
            this.tbBody.TabIndex = 0;
            // 
            // CustomerMailsListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbBody);
            this.Controls.Add(this.lStatus);
            this.Controls.Add(this.lSendDate);
            this.Controls.Add(this.lTopic);
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.Name = "CustomerMailsListItem";
            this.Size = new System.Drawing.Size(498, 88);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
