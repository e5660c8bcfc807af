using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Settings.CsvImport
{
    /// <summary>
    /// What an import brings in.
    /// </summary>
    public enum ImportType
    {
        Customer
    }

    /// <summary>
    /// Kreator importu: okno z panelem importu klientów z pliku CSV (CsvImport), który wczytuje
    /// plik, pokazuje klientów i importuje ich, a na końcu wyświetla wyniki (CsvImportResults).
    /// </summary>
    public partial class ImportWizard : Form
    {
        public ImportWizard(ImportType importType)
        {
            InitializeComponent();
        }
    }
}
