/*
 * Maps stored mail messages with subject, body, sender and sent date, and offers static helpers to
 * delete one message by id, load one by id, or load them all.
 */
using System;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using NHibernate.Expression;

namespace WeldeLio.Data
{
    [ActiveRecord("Mail")]
    public class Mail : ActiveRecordBase
    {
        private int _mailid;
        private string _subject;
        private string _body;
        private string _sender;
        private DateTime _sentdate;

        [PrimaryKey(PrimaryKeyType.Identity, "MailId")]
        public int Id
        {
            get { return _mailid; }
            set { _mailid = value; }
        }

        [Property("Subject")]
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        [Property("Body")]
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        /// <summary>
        /// Sender and SentDate are required columns; Subject and Body may be null.
        /// </summary>
        [Property("Sender", NotNull = true)]
        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        [Property("SentDate", NotNull = true)]
        public DateTime SentDate
        {
            get { return _sentdate; }
            set { _sentdate = value; }
        }

        public static void DeleteByMail(int MailId)
        {
            // Builds a where clause from the id, so MailId 7 gives "MailId=7", and deletes every
            // row it matches.
            ActiveRecordBase.DeleteAll(typeof(Mail), "MailId=" + MailId.ToString());
        }

        /// <summary>
        /// Finds an Mail by its id
        /// </summary>
        /// <returns>Mail instance or null if not found</returns>
        public static Mail FindByEmail(int mailId)
        {
            // Matches on the Id property, which is mapped to the MailId column, and returns the
            // first row found.
            return (Mail)FindFirst(typeof(Mail),
                                        Expression.Eq("Id", mailId));
        }

        /// <summary>
        /// Gives all existing Mail
        /// </summary>
        /// <returns>ALL Mail</returns>
        public static Mail[] FindAll()
        {
            return (Mail[])ActiveRecordBase.FindAll(typeof(Mail));
        }
    }
}
