namespace SmartMail.SMTP
{
    /// <summary>
    /// How an SMTP host authenticates the sender.
    /// </summary>
    public enum SMTPHostAuthType
    {
        None
    }
}
