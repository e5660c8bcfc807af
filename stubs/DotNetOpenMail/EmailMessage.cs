// A small replacement for DotNetOpenMail (Mike Bridge), which can't be had: only the members the
// program calls (WeldeLio Mailing.cs, Login.cs, Contact.Designer.cs). The message is built and sent with
// System.Net.Mail to the server it is given.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using DotNetOpenMail.SmtpAuth;

namespace DotNetOpenMail
{
    /// <summary>An e-mail address with an optional display name.</summary>
    public class EmailAddress
    {
        internal readonly string Email, Name;

        public EmailAddress(string email) : this(email, null) { }

        public EmailAddress(string email, string name)
        {
            Email = email;
            Name = name;
        }

        internal MailAddress ToMailAddress(Encoding charset)
        {
            return string.IsNullOrEmpty(Name) ? new MailAddress(Email) : new MailAddress(Email, Name, charset);
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Email : "\"" + Name + "\" <" + Email + ">";
        }
    }

    /// <summary>A part of the message: its character set and MIME type.</summary>
    public abstract class AbstractEmailAttachment
    {
        internal Encoding charSet = Encoding.UTF8;
        internal string contentType;

        public Encoding CharSet { set { charSet = value; } }

        public string ContentType { set { contentType = value; } }
    }

    /// <summary>The plain-text body.</summary>
    public class TextAttachment : AbstractEmailAttachment
    {
        internal readonly string Text;

        public TextAttachment(string text)
        {
            Text = text;
            contentType = MediaTypeNames.Text.Plain;
        }
    }

    /// <summary>The HTML body.</summary>
    public class HtmlAttachment : AbstractEmailAttachment
    {
        internal readonly string Html;

        public HtmlAttachment(string html)
        {
            Html = html;
            contentType = MediaTypeNames.Text.Html;
        }
    }

    /// <summary>A file sent with the message; with a content id it is an inline part that the HTML
    /// body names as "cid:contentId".</summary>
    public class FileAttachment : AbstractEmailAttachment
    {
        internal readonly FileInfo File;
        internal readonly string ContentId;

        public FileAttachment(FileInfo file) : this(file, null) { }

        public FileAttachment(FileInfo file, string contentId)
        {
            File = file;
            ContentId = contentId;
            contentType = MediaTypeNames.Application.Octet;
        }
    }

    /// <summary>The SMTP server a message is sent through.</summary>
    public class SmtpServer
    {
        internal readonly string Host;
        internal readonly int Port;
        internal SmtpAuthToken token;

        public SmtpServer(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public SmtpAuthToken SmtpAuthToken { set { token = value; } }
    }

    /// <summary>One e-mail: addresses, headers, a text and/or HTML body, attached and inline files.</summary>
    public class EmailMessage
    {
        private readonly List<EmailAddress> to = new List<EmailAddress>(), cc = new List<EmailAddress>(), bcc = new List<EmailAddress>();
        private readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
        private readonly List<FileAttachment> mixed = new List<FileAttachment>(), related = new List<FileAttachment>();
        private EmailAddress envelopeFrom;
        private string subject;
        private Encoding headerCharSet = Encoding.UTF8;
        private string contentType;

        public EmailAddress FromAddress { get; set; }

        public EmailAddress EnvelopeFromAddress { set { envelopeFrom = value; } }

        public string Subject { set { subject = value; } }

        /// <summary>Kept as given; the parts carry their own MIME types.</summary>
        public string ContentType { set { contentType = value; } }

        public Encoding HeaderCharSet { set { headerCharSet = value; } }

        public TextAttachment TextPart { get; set; }

        public HtmlAttachment HtmlPart { get; set; }

        public void AddToAddress(EmailAddress address) { to.Add(address); }

        public void AddCcAddress(EmailAddress address) { cc.Add(address); }

        public void AddBccAddress(EmailAddress address) { bcc.Add(address); }

        public void AddCustomHeader(string name, string value) { headers.Add(new KeyValuePair<string, string>(name, value)); }

        public void AddMixedAttachment(FileAttachment attachment) { mixed.Add(attachment); }

        public void AddRelatedAttachment(FileAttachment attachment) { related.Add(attachment); }

        /// <summary>Sends the message; an SMTP or file error is thrown, true means the server took it.</summary>
        public bool Send(SmtpServer server)
        {
            using (MailMessage m = Build())
            using (SmtpClient client = new SmtpClient(server.Host, server.Port))
            {
                if (server.token != null && !string.IsNullOrEmpty(server.token.UserName))
                    client.Credentials = new NetworkCredential(server.token.UserName, server.token.Password);
                client.Send(m);
            }
            return true;
        }

        private MailMessage Build()
        {
            MailMessage m = new MailMessage();
            m.From = FromAddress.ToMailAddress(headerCharSet);
            if (envelopeFrom != null)
                m.Sender = envelopeFrom.ToMailAddress(headerCharSet);
            foreach (EmailAddress a in to) m.To.Add(a.ToMailAddress(headerCharSet));
            foreach (EmailAddress a in cc) m.CC.Add(a.ToMailAddress(headerCharSet));
            foreach (EmailAddress a in bcc) m.Bcc.Add(a.ToMailAddress(headerCharSet));
            m.Subject = subject;
            m.SubjectEncoding = headerCharSet;
            m.HeadersEncoding = headerCharSet;
            foreach (KeyValuePair<string, string> h in headers)
            {
                // System.Net.Mail writes Reply-To from its own list only.
                if (string.Equals(h.Key, "Reply-To", System.StringComparison.OrdinalIgnoreCase))
                    m.ReplyToList.Add(new MailAddress(h.Value));
                else
                    m.Headers.Add(h.Key, h.Value);
            }
            if (HtmlPart == null)
            {
                if (TextPart != null)
                {
                    m.Body = TextPart.Text;
                    m.BodyEncoding = TextPart.charSet;
                }
            }
            else
            {
                // Mono's SmtpClient loses a message's only alternate view (written before the first part
                // delimiter when files are attached, without its linked resources otherwise), so the HTML
                // is the body, and goes again as a view only to carry the inline images.
                m.Body = HtmlPart.Html;
                m.IsBodyHtml = true;
                m.BodyEncoding = HtmlPart.charSet;
                if (TextPart != null)
                    m.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(TextPart.Text, TextPart.charSet, TextPart.contentType));
                AlternateView html = AlternateView.CreateAlternateViewFromString(HtmlPart.Html, HtmlPart.charSet, HtmlPart.contentType);
                foreach (FileAttachment f in related)
                {
                    LinkedResource r = new LinkedResource(f.File.FullName, f.contentType);
                    r.ContentId = f.ContentId;
                    html.LinkedResources.Add(r);
                }
                if (related.Count > 0)
                    m.AlternateViews.Add(html);
            }
            foreach (FileAttachment f in mixed)
            {
                Attachment a = new Attachment(f.File.FullName, f.contentType);
                a.Name = f.File.Name;
                m.Attachments.Add(a);
            }
            return m;
        }
    }
}

namespace DotNetOpenMail.SmtpAuth
{
    /// <summary>The user name and password given to the SMTP server.</summary>
    public class SmtpAuthToken
    {
        internal readonly string UserName, Password;

        public SmtpAuthToken(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }
    }
}
