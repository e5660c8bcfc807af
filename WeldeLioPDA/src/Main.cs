/*
 * Main window that lists day pages and customer pages found in the application's data folder and
 * shows the chosen one in a web browser control. The constructor shows the splash screen, builds
 * the controls, sizes them to the screen, loads both lists once and then opens today's page. The
 * first combo box switches the second between the event list and the sorted customer list. Picking
 * an entry in the second either navigates to that day's file or loads the customer file into the
 * browser with Report.css inlined. Losing activation exits the application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace WeldeLioPDA
{
    public class Main : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private ComboBox cbGoto;
        private WebBrowser webBrowser1;
        /// <summary>
        /// Both lists are filled only by LoadData and are bound in turn as the data source of
        /// cbClients; clearing and refilling them keeps the same list objects.
        /// </summary>
        private List<Customer> customersList = new List<Customer>();
        private List<Event> eventsList = new List<Event>();
        private Label lbGoTo;
        private Label lbTitle;
        private ComboBox cbClients;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.cbGoto = new System.Windows.Forms.ComboBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.lbGoTo = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.cbClients = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbGoto
            // 
            this.cbGoto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cbGoto.Location = new System.Drawing.Point(128, 0);
            this.cbGoto.Name = "cbGoto";
            this.cbGoto.Size = new System.Drawing.Size(112, 22);
            this.cbGoto.TabIndex = 0;
            this.cbGoto.SelectedIndexChanged += new System.EventHandler(this.cbGoto_SelectedIndexChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser1.Location = new System.Drawing.Point(0, 52);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(240, 242);
            // 
            // lbGoTo
            // 
            this.lbGoTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGoTo.Location = new System.Drawing.Point(0, 3);
            this.lbGoTo.Name = "lbGoTo";
            this.lbGoTo.Size = new System.Drawing.Size(112, 19);
            this.lbGoTo.Text = "Przejdź do:";
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTitle.Location = new System.Drawing.Point(0, 29);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(122, 18);
            this.lbTitle.Text = "Zdarzenia na dzisiaj:";
            // 
            // cbClients
            // 
            this.cbClients.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cbClients.Location = new System.Drawing.Point(128, 25);
            this.cbClients.Name = "cbClients";
            this.cbClients.Size = new System.Drawing.Size(112, 22);
            this.cbClients.TabIndex = 3;
            this.cbClients.SelectedIndexChanged += new System.EventHandler(this.cbClients_SelectedIndexChanged);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cbClients);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbGoTo);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.cbGoto);
            this.Name = "Main";
            this.Text = "WeldeLioPDA";
            this.Deactivate += new System.EventHandler(this.Main_Deactivate);
            this.ResumeLayout(false);

        }

        XmlDocument xmldoc = new XmlDocument();
        public Main()
        {
            // DoEvents lets the splash form paint before the layout and file scan below run on
            // this same thread.
            SplashScreen splashScreen = new SplashScreen();
            splashScreen.Show();
            Application.DoEvents();
            
            InitializeComponent();
            cbClients.DisplayMember = "ListValue";
            
            ResizeForm();
            LoadData();
            
            cbGoto.Items.Add("Lista zdarzeń");
            cbGoto.Items.Add("Lista klientów");
            // Setting index 0 raises cbGoto_SelectedIndexChanged, which binds the event list, so
            // LoadData must already have run.
            cbGoto.SelectedIndex = 0;
            
            showEvent();

            splashScreen.Close();
        }

        /// <summary>
        /// For example, on a 240-pixel-wide working area, cbGoto at x 128 gets a width of 240 - 128
        /// - 5 = 107, ending 5 pixels short of the right edge.
        /// </summary>
        private void ResizeForm()
        {
            cbClients.Width = Screen.PrimaryScreen.WorkingArea.Width - cbClients.Location.X-5;
            cbGoto.Width = Screen.PrimaryScreen.WorkingArea.Width - cbGoto.Location.X-5;

            // The browser starts 5 pixels below the title label and its height takes the rest of
            // the working area less 3 pixels, so a lower title shrinks it.
            int top = lbTitle.Location.Y + lbTitle.Height + 5;

            webBrowser1.Location = new System.Drawing.Point(0, top);
            webBrowser1.Width = Screen.PrimaryScreen.WorkingArea.Width-5;
            webBrowser1.Height = Screen.PrimaryScreen.WorkingArea.Height-3-top;
        }
        private void showCustomer(Customer customer)
        {
        }
       
        private void showCustomers()
        {
            lbTitle.Text = "Klienci:";
        }

        private void showEvent()
        {

            DateTime dateToday = DateTime.Today;
            // The page name uses the same zero-padded year-month-day.htm pattern that LoadData
            // parses back into event dates.
            webBrowser1.Navigate(new Uri(string.Format("{0}\\data\\{1:D4}-{2:D2}-{3:D2}.htm", Utils.ApplicationPath(),
                dateToday.Year,dateToday.Month,dateToday.Day)));
        }
        
        private void LoadData()
        {
            customersList.Clear();
            eventsList.Clear();
            
            // Every .htm page in the data folder is a candidate; the name test below decides
            // whether it is a day page or a customer page.
            string[] files = System.IO.Directory.GetFiles(Utils.ApplicationPath() + @"\data\", "*.htm");
            // In name order, which for the day pages is date order (Windows lists them so; other
            // file systems need not).
            Array.Sort(files);
            foreach (string file in files)
            {
                // Cutting after the last slash of either kind leaves only the bare file name for
                // the tests below.
                int fileNameIndex = file.LastIndexOfAny(new char[] { '\\', '/' });
                string fileName = file.Substring(fileNameIndex + 1);


                // A name starting with last year's, this year's or next year's number is treated
                // as a day page. A year-prefixed name that does not split into three date parts is
                // dropped, not tried as a customer.
                if (fileName.StartsWith(DateTime.Now.Year.ToString()) || fileName.StartsWith(DateTime.Now.AddYears(-1).Year.ToString())  || fileName.StartsWith(DateTime.Now.AddYears(1).Year.ToString()))
                {
                    // Drops the last four characters, the .htm extension, and splits on dashes.
                    string[] date = (fileName.Remove(fileName.Length - 4, 4)).Split(new char[] { '-' });
                    if (date.Length == 3)
                    {
                        Event singleEvent = new Event();

                        // int.Parse and the DateTime constructor throw on a malformed name such as
                        // 2024-13-01.htm; such a file is skipped.
                        try
                        {
                            int year = int.Parse(date[0]);
                            int month = int.Parse(date[1]);
                            int day = int.Parse(date[2]);

                            singleEvent.date = new DateTime(year, month, day);
                            singleEvent.filename = fileName;
                            eventsList.Add(singleEvent);
                        }
                        catch (FormatException) { }
                        catch (OverflowException) { }
                        catch (ArgumentOutOfRangeException) { }
                    }
                }
                else
                {
                    // Customer pages are named first_last_pesel.htm; for example, a_b_c.htm gives
                    // first name a, last name b and pesel c. Names with any other number of
                    // underscore parts are skipped.
                    string[] customerTokens = (fileName.Remove(fileName.Length - 4, 4)).Split(new char[] { '_' });
                    if (customerTokens.Length == 3)
                    {
                        Customer customer = new Customer();
                        customer.firstName = customerTokens[0];
                        customer.lastName = customerTokens[1];
                        customer.pesel = customerTokens[2];
                        customer.filename = fileName;
                        customersList.Add(customer);
                    }
                }
            }
            // Customers are sorted by last name and then first name; events keep the file order
            // from Array.Sort.
            CustomerComparer mycomparer = new CustomerComparer();
            this.customersList.Sort(mycomparer);
        }

        /// <summary>
        /// Replacing DataSource replaces the items in cbClients. In case 0, showEvent runs after
        /// the binding, so today's page is the last one requested.
        /// </summary>
        private void cbGoto_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbClients.DisplayMember = "ListValue";
            switch (cbGoto.SelectedIndex)
            {
                case 0:
                    cbClients.DataSource = eventsList;
                    lbTitle.Text = "Wybierz date:";
                    showEvent();
                    break;
                case 1:
                    lbTitle.Text = "Wybierz klienta:";
                    cbClients.DataSource = customersList;
                    showCustomers();
                    break;
                default:
                    break;
            }
            ResizeForm();
        }

        private void cbClients_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen. cbGoto's index decides whether the item
            // is cast to Event or Customer, so it must match the list that is currently bound.
            if (cbClients.SelectedIndex != -1)
            {
                if (cbGoto.SelectedIndex == 0)
                {
                    Event selectedEvent = (Event)cbClients.SelectedItem;
                    // The path is rebuilt from the event's date, not from its stored file name.
                    webBrowser1.Navigate(new Uri(string.Format("{0}\\data\\{1:D4}-{2:D2}-{3:D2}.htm", Utils.ApplicationPath(),
                        selectedEvent.date.Year, selectedEvent.date.Month, selectedEvent.date.Day)));
                }
                else
                {
                   string filename = ((Customer)cbClients.SelectedItem).filename;
                    if(filename != null)
                    {
                    // The customer page is read whole as text so that its placeholder can be
                    // replaced before display.
                    System.IO.StreamReader s = new System.IO.StreamReader(WeldeLioPDA.Utils.ApplicationPath()+"\\data\\"+filename);
                    String text = s.ReadToEnd();
                    s.Close();

                    try
                    {
                        System.IO.StreamReader cssFileReader = new System.IO.StreamReader(WeldeLioPDA.Utils.ApplicationPath() + "\\data\\Report.css");
                        String cssFile = cssFileReader.ReadToEnd();
                        
                        // Every occurrence of the text style_data is replaced by the contents of
                        // Report.css; if that file cannot be read, the page is shown unchanged.
                        text = text.Replace("style_data",cssFile );
                        cssFileReader.Close();
                    }
                    catch { }
                    // Setting DocumentText shows the edited string directly instead of navigating
                    // to the file.
                    webBrowser1.DocumentText = text;
                    webBrowser1.Update();
                    }
                }
            }
        }

        private void Main_Deactivate(object sender, EventArgs e)
        {
            // The application closes as soon as the main window loses activation.
            Application.Exit();
        }
    }
}
