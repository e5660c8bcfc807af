namespace WeldeLio.AppModules.Contact
{
    /// <summary>
    /// Okno 'Zgłoś uwagę': mieści kontrolkę Contact, która wysyła uwagę agenta z załącznikami
    /// i po wysłaniu sama zamyka to okno.
    /// </summary>
    public partial class Contactform : Possible.UI.Forms.Form
    {
        public Contactform()
        {
            InitializeComponent();
        }
    }
}
