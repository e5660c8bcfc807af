using System;
using Castle.ActiveRecord;
using NHibernate.Expression;


namespace WeldeLio.Data
{
    /// <summary>
    /// Represents a record for the MailAttachment table
    /// </summary>
    [ActiveRecord("MailAttachment")]
    public class MailAttachment : ActiveRecordBase
    {
        /// <summary>
        /// ID for MailAttachment
        /// </summary>
        int _MailAttachmentId;

        /// <summary>
        /// ID of the parent mail
        /// </summary>
        int _Mail;

        /// <summary>
        /// File Name
        /// </summary>
        string _FileName;

        /// <summary>
        /// Directory path
        /// </summary>
        string _DirPath;

        #region Properties

        /// <summary>
        /// MailAttachment ID
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Identity, "MailAttachmentId")]
        public int Id
        {
            get { return _MailAttachmentId; }
            set { _MailAttachmentId = value; }
        }

        /// <summary>
        /// File name
        /// </summary>
        [Property("FileName")]
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Direcotry Path
        /// </summary>
        [Property("DirPath")]
        public string DirPath
        {
            get { return _DirPath; }
            set { _DirPath = value; }
        }

        /// <summary>
        /// ID of parent email
        /// </summary>
        [Property("Mail")]
        public int MailId
        {
            // Mapped to the column "Mail", while FindByMail filters on the property name "MailId".
            get { return _Mail; }
            set { _Mail = value; }
        }

        /// <summary>
        /// Parent email object
        /// </summary>
        public Mail parentMail
        {
            get
            {
                // Queries on every read; a mail id with no matching row gives whatever FindByEmail
                // returns for a miss.
                return Mail.FindByEmail(_Mail);
            }
        }

        #endregion

        #region Static methods
        /// <summary>
        /// Deletes all Mail Attachments
        /// </summary>
        public static void DeleteAll()
        {
            MailAttachment.DeleteAll(typeof(MailAttachment));
        }

        /// <summary>
        /// Finds all Mail Attachments
        /// </summary>
        /// <returns></returns>
        public static MailAttachment[] FindAll()
        {
            return (MailAttachment[])MailAttachment.FindAll(typeof(MailAttachment));
        }

        /// <summary>
        /// Finds a MailAttachment
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static MailAttachment Find(int id)
        {
            try
            {
                // Any exception becomes null, so a database fault looks the same as a missing id.
                return (MailAttachment)MailAttachment.FindByPrimaryKey(typeof(MailAttachment), id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Find Mail Attachments for a specific mail
        /// </summary>
        /// <param name="mailid"></param>
        /// <returns></returns>
        public static MailAttachment[] FindByMail(int mailid)
        {
            try
            {
                // Returns null on error but an empty array when nothing matches, so callers must
                // handle both.
                return (MailAttachment[])MailAttachment.FindAllByProperty(typeof(MailAttachment), "MailId", mailid);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns next Id for an entry to be added to table MailAttachment
        /// </summary>
        /// <returns>returns the next id if everything is ok, -1 if an error</returns>
        public static int getNextId()
        {
            int nextid;
            try
            {
                // Sorts descending and takes element 0 plus one; with ids 3 and 7 it returns 8. An
                // empty table throws on the index, which gives -1.
                nextid = ((MailAttachment[])MailAttachment.FindAll(typeof(MailAttachment),
                    new Order[] { Order.Desc("Id") },
                    new ICriterion[] { Expression.IsNotNull("Id") }))[0].Id + 1;
                return nextid;
            }
            catch
            {
                // -1 is also what comes back for an empty table, not only for a database fault.
                return -1;
            }
        }


        #endregion
    }
}
