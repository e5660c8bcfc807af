namespace WeldeLio
{
    /// <summary>
    /// Podgląd wiadomości jednego adresata mailingu: tytuł i treść z wypełnionymi tagami
    /// (Mailing.PreparePreviews), nazwa klienta i jego adres.
    /// </summary>
    public class Preview
    {
        public string body;
        public string topic;
        public string fullName;
        public string mail;
    }
}
