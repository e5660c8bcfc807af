/*
 * Shows the customers found in a backup file and imports the chosen ones on a background thread.
 * The full constructor restores the backup into an "import" folder under the startup path, reads
 * users.xml from it and fills the list with name, surname and pesel. Both import buttons copy rows
 * into the static importList and startupPath, open the shared wait dialog, start the static
 * BackgroundWorker and close this form. The worker's completion handler closes the wait dialog,
 * reports the result and reloads the customer list through MainParent, so that parent must stay
 * alive after this form closes.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WeldeLio {
    public class ImportDialog : Form {

        private IContainer components;
        private ListView customersList;
        private Button btImport;
        private Button btCancel;
        private Label label1;
        private ColumnHeader customerName;
        private ColumnHeader customerSurname;
        private ColumnHeader pesel;
        private Button btImportAll;
        private Label label2;

        private string fileName;
        private WeldeLioMain MainParent;

        /// <summary>
        /// Builds only the controls; fileName and MainParent stay unset, so the completion handler
        /// cannot reload the parent from an instance made this way.
        /// </summary>
        public ImportDialog() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportDialog));
            customersList = new ListView();
            customerName = new ColumnHeader();
            customerSurname = new ColumnHeader();
            pesel = new ColumnHeader();
            btImport = new Button();
            btCancel = new Button();
            label1 = new Label();
            btImportAll = new Button();
            label2 = new Label();
            SuspendLayout();

            customersList.Columns.AddRange(new ColumnHeader[] { customerName, customerSurname, pesel });
            customersList.FullRowSelect = true;
            customersList.Location = new Point(15, 57);
            customersList.Name = "customersList";
            customersList.Size = new Size(304, 226);
            customersList.TabIndex = 0;
            customersList.UseCompatibleStateImageBehavior = false;
            customersList.View = View.Details;

            customerName.Text = "Imię";
            customerName.Width = 100;

            customerSurname.Text = "Nazwisko";
            customerSurname.Width = 100;

            pesel.Text = "Pesel";
            pesel.Width = 100;

            btImport.Location = new Point(15, 297);
            btImport.Name = "btImport";
            btImport.Size = new Size(75, 23);
            btImport.TabIndex = 1;
            btImport.Text = "Importuj";
            btImport.UseVisualStyleBackColor = true;
            btImport.Click += new EventHandler(btImport_Click);

            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Location = new Point(244, 297);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(75, 23);
            btCancel.TabIndex = 2;
            btCancel.Text = "Anuluj";
            btCancel.UseVisualStyleBackColor = true;
            btCancel.Click += new EventHandler(btCancel_Click);

            label1.AutoSize = true;
            label1.Location = new Point(30, 9);
            label1.Name = "label1";
            label1.Size = new Size(261, 13);
            label1.TabIndex = 3;
            label1.Text = "Wybierz z listy klientów których chcesz zaimportować:";

            btImportAll.Location = new Point(113, 297);
            btImportAll.Name = "btImportAll";
            btImportAll.Size = new Size(112, 23);
            btImportAll.TabIndex = 4;
            btImportAll.Text = "Importuj wszystkich";
            btImportAll.UseVisualStyleBackColor = true;
            btImportAll.Click += new EventHandler(btImportAll_Click);

            label2.Location = new Point(30, 22);
            label2.Name = "label2";
            label2.Size = new Size(261, 32);
            label2.TabIndex = 5;
            label2.Text = "Poszczególne osoby można wybrać przytrzymując klawisz CTRL i klikając na daną pozycję myszką";
            label2.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btCancel;
            ClientSize = new Size(338, 349);
            Controls.Add(label2);
            Controls.Add(btImportAll);
            Controls.Add(label1);
            Controls.Add(btCancel);
            Controls.Add(btImport);
            Controls.Add(customersList);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ImportDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Wybierz klientów do importu";
            ResumeLayout(false);
            PerformLayout();
        }

        public ImportDialog(WeldeLioMain MainParent, string fileName,string version) {

            this.MainParent = MainParent;

            Backup b = new Backup();
            ArrayList al;
            Import i = new Import();
            
            InitializeComponent();

            // Creating the folder first means the recursive Delete below never throws
            // DirectoryNotFoundException on a first run.
            if(!Directory.Exists(Application.StartupPath+"\\import\\")) {
                Directory.CreateDirectory(Application.StartupPath+"\\import\\");
            }
            Directory.Delete(Application.StartupPath + "\\import\\",true);
            b.RestoreData(Application.StartupPath+"\\import\\", fileName,false);

            // The version string is passed through to getCustomers unchanged.
            al=i.getCustomers(Application.StartupPath+"\\import\\users.xml",version);

            // When no customer list can be read, the form closes and fileName is left unset.
            if(al == null) {

                this.Close();
            }
            else {
                foreach(Custom c in al) {

                    // The item text becomes SubItems[0], so surname and pesel land at indexes 1
                    // and 2, the order both import handlers read back.
                    ListViewItem item = new ListViewItem(c.name, 3);

                    item.SubItems.Add(c.surname);
                    item.SubItems.Add(c.pesel);
                    
                    customersList.Items.Add(item);
                }

                this.fileName = fileName;

            }
        }

        private void btCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btImport_Click(object sender, EventArgs e) {

            try {
                // The array is sized to the selection, so with nothing selected an empty list is
                // still handed to the worker.
                Custom[] list = new Custom[customersList.SelectedItems.Count];
                int i = 0;
                foreach(ListViewItem c in customersList.SelectedItems) {
                    list[i] = new Custom();
                    list[i].name = c.SubItems[0].Text;
                    list[i].surname = c.SubItems[1].Text;
                    list[i].pesel = c.SubItems[2].Text;
                    i++;
                }
                // These static fields must be set before RunWorkerAsync, because the static DoWork
                // handler reads them on the worker thread.
                startupPath = Application.StartupPath;
                importList = list;

                // The count of copied rows sizes the wait dialog, e.g. three selected customers
                // give WaitDialog(3).
                CustomerList.wtDialog = new WaitDialog(i);
                CustomerList.wtDialog.setTitle("Trwa import danych. Proszę czekać");

                CustomerList.wtDialog.Show();
                
                bw = new BackgroundWorker();
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

                bw.WorkerReportsProgress = true;
                bw.ProgressChanged += new ProgressChangedEventHandler(CustomerList.wtDialog.setProgress);
                bw.DoWork += new DoWorkEventHandler(import);

                bw.RunWorkerAsync();
                // The form closes while the worker is still running; the completion handler still
                // runs afterwards.
                this.Close();
            }
            catch (Exception) {
                MessageBox.Show("Wystąpił błąd podczas importu danych, import zostaje przerwany");
            }
        }

        /// <summary>
        /// Static so the static import handler can reach them; any later import replaces them.
        /// </summary>
        private static string startupPath;
        public static BackgroundWorker bw;
        private static Custom[] importList;
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            CustomerList.wtDialog.FormCloseT();

            // An exception thrown by the Import constructor in the worker arrives here as e.Error.
            if(e.Error != null) {
                MessageBox.Show("Wystąpił błąd podczas importu danych, import zostaje przerwany");
            }
            else {
                MessageBox.Show("Import danych zakończony pomyślnie");
            }
            MainParent.LoadControl("CustomerList");
        }

        private static void import(object sender, DoWorkEventArgs e) {
            // All the import work happens inside this constructor call; the handler reports no
            // progress itself.
            Import import = new Import(startupPath, importList);
        }

        /// <summary>
        /// Same flow as btImport_Click but over every listed customer, with no try/catch around the
        /// setup.
        /// </summary>
        private void btImportAll_Click(object sender, EventArgs e) {
            Custom[] list = new Custom[customersList.Items.Count];
            int i = 0;
            foreach(ListViewItem c in customersList.Items) {
                list[i] = new Custom();
                list[i].name = c.SubItems[0].Text;
                list[i].surname = c.SubItems[1].Text;
                list[i].pesel = c.SubItems[2].Text;
                i++;
            }
            importList = list;
            startupPath = Application.StartupPath;

            CustomerList.wtDialog = new WaitDialog(i);
            CustomerList.wtDialog.setTitle("Trwa import danych. Proszę czekać");

            CustomerList.wtDialog.Show();

            bw = new BackgroundWorker();
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            bw.WorkerReportsProgress = true;
            bw.ProgressChanged += new ProgressChangedEventHandler(CustomerList.wtDialog.setProgress);
            bw.DoWork += new DoWorkEventHandler(import);

            bw.RunWorkerAsync();
            this.Close();

        }
    }
}
