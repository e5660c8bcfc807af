/*
 * Shows customers in a grid with a checkbox column, a quick search box, an advanced filter panel
 * and a summary pane below a movable splitter. Rows come from WeldeLio.Data.CustomerList queries
 * through LoadCustomers into a SortableBindingList bound to dgvClients. DataBindingComplete then
 * numbers the rows, clears their checks and colours them by category, and dgvClients_ColumnsSet
 * reapplies the saved column layout. Column widths, order and visibility, font, row height, sort
 * column and splitter state are kept as Data.Settings key/value pairs, written by the handlers and
 * read back on load. Toolbar and context-menu actions work either on the current row through
 * CurrentCustomerId or on rows whose check cell is true, and report building runs on a
 * BackgroundWorker behind a wait dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Possible.UI.Forms;
using System.Drawing;

using WeldeLio.Data;

using System.ComponentModel;

namespace WeldeLio
{
  public partial class CustomerList : PossibleUserControl
  {
    

    /// <summary>
    /// Wait dialog for report building; replaced each time a report is started and closed by
    /// bw_RunWorkerReportCompleted.
    /// </summary>
    public static WaitDialog wtDialog;

    public WeldeLio.Data.CustomerList[] customers;
    /// <summary>
    /// Set to true just before the Mailing control is loaded from the context menu; nothing in this
    /// class sets it back to false.
    /// </summary>
    public bool toMailing = false;



    /// <summary>
    /// Advanced filter control, placed in row 1 of tableControls by the constructor; while its
    /// FilterEnabled is true, LoadCustomers queries with its criteria instead of loading every
    /// customer.
    /// </summary>
    CustomerListFilter customerListFilter;

    /// <summary>
    /// Main window used to open customer windows and to switch controls; it must be assigned before
    /// the toolbar, double-click or Enter handlers run.
    /// </summary>
    public WeldeLioMain MainParent;

    /// <summary>
    /// Maps a category id to a row background Color; rebuilt on every LoadCustomers(int) and read
    /// by DataBindingComplete and SelectingRows, which unbox the entry as a Color directly.
    /// </summary>
    private System.Collections.Hashtable CategoriesHashTableColors;

    /// <summary>
    /// Filled by CustomerListColumnsToXml from the saved report column settings, keyed by data
    /// property name, and passed with list to the report builder.
    /// </summary>
    private Dictionary<string, bool> visibleReportFields;
    /// <summary>
    /// Data property names of the dgvReport columns found in the saved report settings, in
    /// dgvReport column order.
    /// </summary>
    private string[] list;
    private Microsoft.Reporting.WinForms.ReportViewer rv;
    private WeldeLio.AppModules.CustomerList.CustomerReportShow crsh;
    /// <summary>
    /// Report worker, replaced on every report request; raportThread reports completion through it.
    /// </summary>
    private static BackgroundWorker bw;

    /// <summary>
    /// Grid font, stored as two settings: the family name and the size.
    /// </summary>
    public Font CustomerListFont
    {
      get
      {
        try
        {
          // If either setting is missing, reading its Value throws, as does a size that does not
          // parse; the catch then falls back to the grid's current font.
          Data.Settings setFonts = Data.Settings.FindByKey("CustomerListFontFamily");
          Data.Settings setFontSize = Data.Settings.FindByKey("CustomerListFontSize");

          Font ret = new Font(setFonts.Value, float.Parse(setFontSize.Value));
          return ret;
        }
        catch
        {
          return dgvClients.Font;
        }
      }
      // The setter stores dgvClients.Font rather than the assigned value, so a caller must set the
      // grid font first, as fontChange_Click does.
      set
      {
        Data.Settings setFonts = null;
        setFonts = Data.Settings.FindByKey("CustomerListFontFamily");

        // Creates a fresh record when the key has never been saved.
        if (setFonts == null)
        {
          setFonts = new Data.Settings();
        }

        setFonts.Key = "CustomerListFontFamily";
        setFonts.Value = dgvClients.Font.FontFamily.Name;
        setFonts.Save();

        setFonts = null;
        setFonts = Data.Settings.FindByKey("CustomerListFontSize");

        if (setFonts == null)
        {
          setFonts = new Data.Settings();
        }

        setFonts.Key = "CustomerListFontSize";
        // The size is written with the current culture, the same culture float.Parse uses in the
        // getter, so 8.25 may be stored as "8.25" or "8,25" and still read back on that machine.
        setFonts.Value = dgvClients.Font.Size.ToString();
        setFonts.Save();
      }
    }

    /// <summary>
    /// Row height in pixels kept in settings; reads 12 when the key is missing or its value is not
    /// an integer.
    /// </summary>
    public int CustomerListRowsHeight
    {
      get
      {
        try
        {
          Data.Settings setRowsHeight = Data.Settings.FindByKey("CustomerListRowsHeight");

          return Convert.ToInt32(setRowsHeight.Value);
        }
        catch
        {
          return 12;
        }
      }
      set
      {

        Data.Settings setRowsHeight = null;
        setRowsHeight = Data.Settings.FindByKey("CustomerListRowsHeight");

        if (setRowsHeight == null)
        {
          setRowsHeight = new Data.Settings();
        }

        setRowsHeight.Key = "CustomerListRowsHeight";
        setRowsHeight.Value = value.ToString();
        setRowsHeight.Save();
      }
    }

    /// <summary>
    /// Index of the column named "Id", or 0 when no column has that name.
    /// </summary>
    private int GetIdColumn()
    {
      int ret = 0;
      for (int i = 0; i < dgvClients.Columns.Count; i++)
      {
        if (dgvClients.Columns[i].Name == "Id")
        {
          ret = i;
          break;
        }

      }
      return ret;
    }

    /// <summary>
    /// Id on the current cell's row, or -1 when there is no current cell, the Id cell is empty, or
    /// parsing throws.
    /// </summary>
    public int CurrentCustomerId
    {
      get
      {
        try
        {
          if (dgvClients.CurrentCell != null)
            if (dgvClients.Rows[dgvClients.CurrentCell.RowIndex].Cells[GetIdColumn()].Value != null)
              return int.Parse(dgvClients.Rows[dgvClients.CurrentCell.RowIndex].Cells[GetIdColumn()].Value.ToString());
            else return -1;
          else return -1;
        }
        catch
        {
          return -1;
        }
      }
      // Selects the first row whose Id equals value, then requests the summary for value whether
      // or not any row matched.
      set
      {
        int colIndex = GetIdColumn();

        for (int i = 0; i < dgvClients.Rows.Count; i++)
        {
          // An id that matches no row leaves the current cell where it was.
          if (int.Parse(dgvClients.Rows[i].Cells[colIndex].Value.ToString()) == value)
          {
            int firstVisibleCell = 0;

            // CurrentCell may only be set to a visible cell, so the scan stops at the first
            // visible cell of the matching row.
            for (firstVisibleCell = 0; firstVisibleCell < dgvClients.Rows[i].Cells.Count; firstVisibleCell++)
            {
              if (dgvClients.Rows[i].Cells[firstVisibleCell].Visible)
              {
                break;
              }
            }

            dgvClients.CurrentCell = dgvClients.Rows[i].Cells[firstVisibleCell];
            break;
          }
        }
        ShowCustomerShortInfo(value);
      }
    }

    /// <summary>
    /// Empties WeldeLio.Data.CustomerList.cache before reloading, the same step btCategory_Click
    /// takes around the categories dialog.
    /// </summary>
    protected void Categories_Refresh(object sender, EventArgs e)
    {
      WeldeLio.Data.CustomerList.cache.Clear();
      ReloadData();
    }

    /// <summary>
    /// Starts true and becomes false when the EmailAskOpen setting is "false"; the double-click
    /// handler reads that setting again itself.
    /// </summary>
    private bool EmailAsk = true;

    /// <summary>
    /// Builds the control in a fixed order: designer controls, then the grid columns, then the
    /// saved font, the hidden filter panel, the hidden-field list and the saved splitter
    /// orientation.
    /// </summary>
    public CustomerList()
    {
      // Everything is skipped in the designer, including InitializeComponent.
      if (!this.DesignMode)
      {

        InitializeComponent();
        // Resumed in CustomerList_Load, after the constructor has restored the orientation below.
        splitMain.SuspendLayout();
        

        // The filter receives this control, sits in row 1 of tableControls and stays hidden until
        // BSetFilter_Click shows it.
        customerListFilter = new CustomerListFilter(this);
        ColumnsLoad();
        dgvClients.Font = CustomerListFont;
        tableControls.Controls.Add(customerListFilter, 0, 1);
        customerListFilter.Dock = DockStyle.None;
        customerListFilter.Visible = false;

        if (Data.Settings.Get("EmailAskOpen") == "false")
        {
          EmailAsk = false;
        }

        // Data properties never shown in the grid; HideColumns hides them after every binding and
        // ChooseColumns receives the same list.
        HiddenFields.Add("CategoryId");
        HiddenFields.Add("CustomerId");
        HiddenFields.Add("CustomerDescription");
        HiddenFields.Add("TelephoneId");
        HiddenFields.Add("AddressDescription");

        HiddenFields.Add("Male");
        HiddenFields.Add("ListValue");
        HiddenFields.Add("ListValueWithPhoneAndEmail");
        HiddenFields.Add("TelephoneMainValue");
        HiddenFields.Add("IsCompany");

        // Restores the orientation saved by splitMain_MouseDoubleClick; any stored value other
        // than "Vertical" gives horizontal.
        if (Data.Settings.FindByKey("CustomerList_SplitterOrientation") != null)
        {
          string value = Data.Settings.FindByKey("CustomerList_SplitterOrientation").Value;
          if (value == "Vertical")
            splitMain.Orientation = Orientation.Vertical;
          else splitMain.Orientation = Orientation.Horizontal;
         }
      }
    }

   


    /// <summary>
    /// Customers for rows whose check cell is true, looked up by Id; ids that Customer.Find does
    /// not resolve are left out. The bool cast relies on DataBindingComplete having set every check
    /// cell to false.
    /// </summary>
    public List<Customer> GetSelectedCustomers()
    {
      List<Customer> ret = new List<Customer>();
      Customer c;

      foreach (DataGridViewRow row in dgvClients.Rows)
      {
        if ((bool)row.Cells["check"].Value)
        {
          c = Customer.Find(int.Parse(row.Cells["Id"].Value.ToString()));
          if (c != null)
          {
            ret.Add(c);
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// Same lookup over every row, checked or not, in current grid order.
    /// </summary>
    public List<Customer> GetAllCustomers()
    {
      List<Customer> ret = new List<Customer>();
      Customer c;

      foreach (DataGridViewRow row in dgvClients.Rows)
      {
        c = Customer.Find(int.Parse(row.Cells["Id"].Value.ToString()));
        if (c != null)
        {
          ret.Add(c);
        }
      }
      return ret;
    }

    /// <summary>
    /// The checked rows themselves; getCustomersInXml uses them when reportAll is false.
    /// </summary>
    public List<DataGridViewRow> GetSelectedRows()
    {
      List<DataGridViewRow> ret = new List<DataGridViewRow>();

      foreach (DataGridViewRow row in dgvClients.Rows)
      {
        if ((bool)row.Cells["check"].Value)
        {
          ret.Add(row);
        }
      }

      return ret;
    }

    /// <summary>
    /// Shorthand for a column with no format string and no tooltip.
    /// </summary>
    private DataGridViewColumn AddColumn(string headerText, string dataPropertyName, bool visible)
    {
      return AddColumn(headerText, dataPropertyName, visible, "", "");
    }

    /// <summary>
    /// Name equals dataPropertyName so columns can be looked up by property name, as with
    /// Columns["Email"]. Every text column is read-only and uses programmatic sorting, so a header
    /// click sorts only through dgvClients_ColumnHeaderMouseClick.
    /// </summary>
    private DataGridViewColumn AddColumn(string headerText, string dataPropertyName, bool visible, string format, string toolTipText)
    {
      return new DataGridViewTextBoxColumn
      {
        DataPropertyName = dataPropertyName,
        HeaderText = headerText,
        Name = dataPropertyName,
        DefaultCellStyle = { Format = format },
        Visible = visible,
        SortMode = DataGridViewColumnSortMode.Programmatic,
        ToolTipText = toolTipText,
        ReadOnly = true
      };
    }

    /// <summary>
    /// The false argument makes a two-state checkbox column; it is the only column left editable,
    /// and its initial cell values come from DataBindingComplete.
    /// </summary>
    private DataGridViewColumn AddCheckColumn(string dataPropertyName, bool visible)
    {
      return new DataGridViewCheckBoxColumn(false)
      {
        DataPropertyName = dataPropertyName,
        Name = dataPropertyName,
        HeaderText = "Wybierz wiersz",
        SortMode = DataGridViewColumnSortMode.Programmatic,
        ReadOnly = false
      };
    }

    /// <summary>
    /// Adds the check column followed by the text columns to dgvClients. dgvReport gets the same
    /// text columns without the check column and serves as the list of report columns read by
    /// CustomerListColumnsToXml.
    /// </summary>
    private void ColumnsLoad()
    {
      dgvClients.Columns.Add(AddCheckColumn("check", true));

      dgvClients.Columns.Add(AddColumn("Lp", "Lp", true));
      dgvClients.Columns.Add(AddColumn("Id", "Id", true));
      dgvClients.Columns.Add(AddColumn("Imię", "FirstName", true));
      dgvClients.Columns.Add(AddColumn("Nazwisko", "LastName", true));
      dgvClients.Columns.Add(AddColumn("Zawód", "Occupation", true));
      dgvClients.Columns.Add(AddColumn("Data urodzenia", "BirthDate", true, "dd-MM-yyyy", ""));
      dgvClients.Columns.Add(AddColumn("Telefon", "TelephoneNumber", true, "", "Kliknij dwukrotnie, aby zadzwonić na podany numer przez Skype"));
      dgvClients.Columns.Add(AddColumn("E-mail", "Email",true));
      dgvClients.Columns.Add(AddColumn("NIP", "Nip", true));
      dgvClients.Columns.Add(AddColumn("Kod pocztowy", "ZipCode", true));
      dgvClients.Columns.Add(AddColumn("Kategoria", "CategoryName", true));
      dgvClients.Columns.Add(AddColumn("Pesel", "Pesel", true));
      dgvClients.Columns.Add(AddColumn("Ulica", "Street", true));
      dgvClients.Columns.Add(AddColumn("Miasto", "City", true));
      dgvClients.Columns.Add(AddColumn("Ostatnie spotkanie", "LastMeeting", true, "dd-MM-yyyy", ""));
      dgvClients.Columns.Add(AddColumn("Wiek", "Age", true));
      dgvClients.Columns.Add(AddColumn("Nazwa firmy", "CompanyName", true));
      dgvClients.Columns.Add(AddColumn("Firma", "IsCompanyLang", true));
      
      dgvReport.Columns.Add(AddColumn("Lp", "Lp", true));
      dgvReport.Columns.Add(AddColumn("Id", "Id", true));
      dgvReport.Columns.Add(AddColumn("Imię", "FirstName", true));
      dgvReport.Columns.Add(AddColumn("Nazwisko", "LastName", true));
      dgvReport.Columns.Add(AddColumn("Zawód", "Occupation", true));
      dgvReport.Columns.Add(AddColumn("Data urodzenia", "BirthDate", true, "dd-MM-yyyy", ""));
      dgvReport.Columns.Add(AddColumn("Telefon", "TelephoneNumber", true, "", "Kliknij dwukrotnie, aby zadzwonić na podany numer przez Skype"));
      dgvReport.Columns.Add(AddColumn("E-mail", "Email", true));
      dgvReport.Columns.Add(AddColumn("NIP", "Nip", true));
      dgvReport.Columns.Add(AddColumn("Kod pocztowy", "ZipCode", true));
      dgvReport.Columns.Add(AddColumn("Kategoria", "CategoryName", true));
      dgvReport.Columns.Add(AddColumn("Pesel", "Pesel", true));
      dgvReport.Columns.Add(AddColumn("Ulica", "Street", true));
      dgvReport.Columns.Add(AddColumn("Miasto", "City", true));
      dgvReport.Columns.Add(AddColumn("Ostatnie spotkanie", "LastMeeting", true, "dd-MM-yyyy", ""));
      dgvReport.Columns.Add(AddColumn("Wiek", "Age", true));
      dgvReport.Columns.Add(AddColumn("Nazwa firmy", "CompanyName", true));
      dgvReport.Columns.Add(AddColumn("Firma", "IsCompanyLang", true));
    }

    /// <summary>
    /// Parses a value written by ColumnsSave: entries split on '|', fields on ':' in the order
    /// name, width, visible, display index. For "Id:50:True:2" the key "Id" maps to {50.0, true,
    /// 2}. Blank entries are skipped; a repeated name makes Hashtable.Add throw, and an entry with
    /// fewer than four fields throws on indexing.
    /// </summary>
    private System.Collections.Hashtable GetColumnsHash(Data.Settings cs)
    {
      System.Collections.Hashtable ret = new System.Collections.Hashtable();

      char[] sep1 = { System.Convert.ToChar("|") };
      char[] sep2 = { System.Convert.ToChar(":") };

      string[] reTables = cs.Value.Split(sep1);

      foreach (string str in reTables)
      {
        if (str.Trim().Length > 0)
        {
          string[] table = str.Split(sep2);

          // The stored array is ordered width, visible, display index, which is how readers index
          // it as 0, 1 and 2.
          bool value = System.Convert.ToBoolean(table[2]);
          string key = table[0];
          double width = System.Convert.ToDouble(table[1]);
          int displayIndex = System.Convert.ToInt32(table[3]);

          object[] retValue = { width, value, displayIndex };
          ret.Add(key, retValue);
        }
      }

      return ret;

    }

    

    /// <summary>
    /// Serializes rows as &lt;dataSetCustomers&gt; with one &lt;dataTableCustomers&gt; per row and
    /// one element per column, named after the column and holding its escaped formatted value, so
    /// "A &amp; B" becomes "A &amp;amp; B". reportAll chooses every row, otherwise only checked
    /// rows.
    /// </summary>
    private string getCustomersInXml()
    {
      System.Text.StringBuilder sbXml = new System.Text.StringBuilder();

      sbXml.Append("<dataSetCustomers>");

      ICollection c;
      if (reportAll)
      {
        c = dgvClients.Rows;
      }
      else
      {
        c = GetSelectedRows();
      }

      foreach (DataGridViewRow item in c)
      {
        
        sbXml.Append("<dataTableCustomers>");

        foreach (DataGridViewCell cell in item.Cells)
        {
          sbXml.AppendFormat("<{0}>", cell.OwningColumn.Name);
          sbXml.Append(System.Security.SecurityElement.Escape(Convert.ToString(cell.FormattedValue)));
          sbXml.AppendFormat("</{0}>", cell.OwningColumn.Name);

        }
        sbXml.Append("</dataTableCustomers>");
      }
      sbXml.Append("</dataSetCustomers>");
      return sbXml.ToString();
    }
    
    /// <summary>
    /// True to report every row, false for checked rows only; set from the report dialog, and
    /// raportThread sets it back to true after building.
    /// </summary>
    bool reportAll;

    /// <summary>
    /// Unbound grid that only holds the report column definitions made in ColumnsLoad.
    /// </summary>
    public Possible.UI.Forms.DataGridView dgvReport = new Possible.UI.Forms.DataGridView();

    /// <summary>
    /// Reads the CustomerListReportColumns setting and, for each dgvReport column present in it,
    /// adds the property name to list and maps it in visibleReportFields to the opposite of its
    /// saved visible flag; "Email:80:True:7" maps Email to false. visibleReportFields is emptied
    /// even when the setting is missing, while list keeps its earlier contents then.
    /// </summary>
    private string CustomerListColumnsToXml()
    {
      System.Text.StringBuilder sbXml = new System.Text.StringBuilder();

      Data.Settings scs = Data.Settings.FindByKey("CustomerListColumns");
      Data.Settings scrs = Data.Settings.FindByKey("CustomerListReportColumns");

      visibleReportFields = new Dictionary<string, bool>();

      if (scrs != null)
      {
        System.Collections.Hashtable cht = GetColumnsHash(scrs);

        List<string> listColumnNames = new List<string>();
        for (int i = 1; i <= dgvReport.Columns.Count; i++)
        {

          object[] objectColumn;

          try
          {
            // A Hashtable yields null for an absent key, so columns not in the setting are
            // skipped; the catch covers a stored value that is not an object array.
            objectColumn = (object[])cht[dgvReport.Columns[i - 1].DataPropertyName];
          }
          catch
          {
            objectColumn = null;

          }
          if (objectColumn != null)
          {
            listColumnNames.Add(dgvReport.Columns[i - 1].DataPropertyName);
            if (System.Convert.ToBoolean(objectColumn[1]))
            {
              visibleReportFields.Add(dgvReport.Columns[i - 1].DataPropertyName, false);
            }
            else
            {
              visibleReportFields.Add(dgvReport.Columns[i - 1].DataPropertyName, true);
            }
          }

        }
        list = listColumnNames.ToArray();
      }

      return sbXml.ToString();
    }

    /// <summary>
    /// Builds a &lt;customerReport&gt; document: the categories block, then one &lt;customer&gt;
    /// element per row with every cell's formatted value unescaped and, when the customer has
    /// policies, a &lt;policy&gt;1&lt;/policy&gt; marker followed by a &lt;policies&gt; list filled
    /// through FillPolicyRow. Rows follow reportAll, with the checked case taken from SelectedRows.
    /// </summary>
    private string CustomersListXml()
    {
      System.Text.StringBuilder sbXml = new System.Text.StringBuilder();

      sbXml.Append("<customerReport>");

      sbXml.Append("<categories>");
      string categories = CustomerListColumnsToXml();
      sbXml.Append(categories);
      sbXml.Append("</categories>");

      ICollection c;
      if (reportAll)
      {
        c = dgvClients.Rows;
      }
      else
      {
        c = SelectedRows();
      }

      foreach (DataGridViewRow item in c)
      {
        sbXml.Append("<customer>");

        sbXml.Append(categories);

        int gId = -1;
        foreach (DataGridViewCell cell in item.Cells)
        {
          sbXml.AppendFormat("<{0}>", cell.OwningColumn.Name);
          sbXml.Append(cell.FormattedValue);

          // The Id cell's index is kept so the policy lookup can run after all cells are written.
          if (cell.OwningColumn.Name.Equals("Id"))
          {
            gId = cell.ColumnIndex;
          }

          sbXml.AppendFormat("</{0}>", cell.OwningColumn.Name);
        }

        if (gId != -1)
        {
          // The Id column has no format string, so its formatted value is the plain number text
          // that int.Parse expects.
          WeldeLio.Data.Policy[] policies = Policy.FindByCustomer(int.Parse((string)item.Cells[gId].FormattedValue));
          if (policies.Length > 0)
          {
            sbXml.Append("<policy>1</policy>");
            sbXml.Append("<policies>");
            foreach (WeldeLio.Data.Policy pl in policies)
            {
              sbXml.Append("<policy>");

              // Seven slots, matching the policy1 to policy7 elements written below.
              object[] gData = new object[7];
              FillPolicyRow(ref gData, pl);

              sbXml.Append("<policy1>" + gData[0].ToString() + "</policy1>");
              sbXml.Append("<policy2>" + gData[1].ToString() + "</policy2>");
              sbXml.Append("<policy3>" + gData[2].ToString() + "</policy3>");
              sbXml.Append("<policy4>" + gData[3].ToString() + "</policy4>");
              sbXml.Append("<policy5>" + gData[4].ToString() + "</policy5>");
              sbXml.Append("<policy6>" + gData[5].ToString() + "</policy6>");
              sbXml.Append("<policy7>" + gData[6].ToString() + "</policy7>");
              sbXml.Append("</policy>");
            }
            sbXml.Append("</policies>");
          }
        }

        sbXml.Append("</customer>");
      }

      sbXml.Append("</customerReport>");
      return sbXml.ToString();
    }

    /// <summary>
    /// Applies the saved CustomerListColumns layout to dgvClients. The width-change handler is
    /// detached meanwhile, because every width assignment would otherwise call ColumnsSave and
    /// overwrite the setting while it is still being read.
    /// </summary>
    private void dgvClients_ColumnsSet()
    {
      dgvClients.ColumnWidthChanged -= new DataGridViewColumnEventHandler(dgvClients_ColumnWidthChanged);
      Data.Settings CustomerListColumns = null;
      CustomerListColumns = Data.Settings.FindByKey("CustomerListColumns");

      if (CustomerListColumns != null)
      {
        System.Collections.Hashtable RecChargesHashTable = GetColumnsHash(CustomerListColumns);

        // Setting one column's DisplayIndex shifts other columns, and the pass assigning widths
        // and display indexes to all columns is repeated once per column.
        for (int c = 0; c < dgvClients.Columns.Count; c++)
        {
          for (int i = 0; i < dgvClients.Columns.Count; i++)
          {
            if (RecChargesHashTable[dgvClients.Columns[i].DataPropertyName] != null)
            {


              //  Setting the width of the column
              object[] values = (object[])RecChargesHashTable[dgvClients.Columns[i].DataPropertyName];

              dgvClients.Columns[i].Width = System.Convert.ToInt32(values[0]);
              dgvClients.Columns[i].DisplayIndex = System.Convert.ToInt32(values[2]);


            }

          }
        }

        // The check column then takes display position 0 with its saved width; this reads a
        // "check" entry from the saved value.
        object[] values1 = (object[])RecChargesHashTable[dgvClients.Columns["check"].DataPropertyName];
        dgvClients.Columns["check"].Width = System.Convert.ToInt32(values1[0]);
        dgvClients.Columns["check"].DisplayIndex = 0;

        // Visibility is applied in a separate pass after ordering; a failing assignment is only
        // logged.
        for (int i = 0; i < dgvClients.Columns.Count; i++)
        {
          if (RecChargesHashTable[dgvClients.Columns[i].DataPropertyName] != null)
          {


            //  Setting the width of the column
            object[] values = (object[])RecChargesHashTable[dgvClients.Columns[i].DataPropertyName];

            dgvClients.Columns[i].Width = System.Convert.ToInt32(values[0]);

            try
            {
              dgvClients.Columns[i].Visible = System.Convert.ToBoolean(values[1]);
            }
            catch (Exception exe)
            {
              Logging.Error("Error columns visible set ", exe);

            }

          }

        }


      }


      // Reattached so that user resizes are saved again.
      dgvClients.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgvClients_ColumnWidthChanged);




    }

    /// <summary>
    /// Writes a grid's columns as name:width:visible:displayIndex entries joined by '|' under
    /// keyName, creating the setting when needed. A 30-pixel check column at position 0 and a
    /// hidden 50-pixel Id column at position 2 give "check:30:True:0|Id:50:False:2". A grid with no
    /// columns saves nothing.
    /// </summary>
    public void ColumnsSave(string keyName, System.Windows.Forms.DataGridView dgv)
    {
      Data.Settings cs = null;
      cs = Data.Settings.FindByKey(keyName);

      if (cs == null)
      {
        cs = new Data.Settings();
      }

      cs.Key = keyName;

      string value = "";
      for (int i = 0; i < dgv.Columns.Count; i++)
      {
        value = value + dgv.Columns[i].DataPropertyName + ":" + dgv.Columns[i].Width + ":" + dgv.Columns[i].Visible + ":" + dgv.Columns[i].DisplayIndex.ToString();
        // This test holds for every column, so each entry gets a trailing '|' and the last one is
        // trimmed below.
        if (i < dgv.Columns.Count)
        {
          value = value + "|";
        }
      }

      if (value.Length > 0)
      {
        if (value[value.Length - 1] == System.Convert.ToChar("|"))
        {

          value = value.Substring(0, value.Length - 1);
        }

        cs.Value = value;


        cs.Save();
      }


    }

    /// <summary>
    /// Counts checked rows. EndEdit commits a pending checkbox click first so that cell's Value is
    /// current; an exception stops the count and returns the rows counted so far.
    /// </summary>
    private
    int CountChecked()
    {
      dgvClients.EndEdit();
      int count = 0;
      try
      {
        for (int i = 0; i < dgvClients.Rows.Count; i++)
        {
          if ((Boolean)dgvClients.Rows[i].Cells["check"].Value == true)
          {
            count = count + 1;
          }
        }
      }
      catch
      {

      }

      return count;
    }


    /// <summary>
    /// Dispatches toolbar buttons by Name; an exception from any action is logged and goes no
    /// further.
    /// </summary>
    private void toolBarList_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
    {
      try
      {
        switch (e.Button.Name)
        {
          
          case "tbbReport":
            {
              // After OK the viewer form's controls are created so repViewer exists before rv is
              // handed to the worker.
              var f = new WeldeLio.AppModules.CustomerList.CustomerReport(this);
              if (f.ShowDialog() == DialogResult.OK)
              {
                crsh = new WeldeLio.AppModules.CustomerList.CustomerReportShow();
                crsh.CreateControl();
                rv = crsh.repViewer;
                reportAll = f.ReportAll;
                type = f.Type;
                // Runs on the UI thread to fill visibleReportFields and list before raportThread
                // reads them.
                this.CustomerListColumnsToXml();
                wtDialog = new WaitDialog(100);
                wtDialog.ProgressStyle = ProgressBarStyle.Marquee;
                
                bw = new BackgroundWorker();
                
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerReportCompleted);
                bw.WorkerReportsProgress = true;
                // The progress of 100 that raportThread reports at the end reaches the wait dialog
                // through this handler.
                bw.ProgressChanged += new ProgressChangedEventHandler(wtDialog.setProgress);
                bw.DoWork += new DoWorkEventHandler(raportThread);
                
                // The worker starts before any dialog opens. On the PDF path wtDialog.ShowDialog
                // blocks until bw_RunWorkerReportCompleted closes it, and only then does the
                // report viewer open.
                bw.RunWorkerAsync();

                if (f.rbPDF.Checked)
                {
                  
                  wtDialog.ShowDialog();
                  crsh.ShowDialog();
                  
                }
                
              }
              break;
            }
          case "tbbNew":
            // Opens an empty customer window and then reloads with -1, an id no row carries, and
            // wrk_RunWorkerCompleted ignores results that are not positive.
            MainParent.LoadCustomerWindow(-1);
            LoadCustomers(-1);
            break;
            
          case "tbbDelete":
            {
              if (MessageBox.Show(Properties.Resources.CustomerListDeleteConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
              {
                Logging.Debug("[customerlist] Delete customer: " + CurrentCustomerId.ToString());
                Customer c = Customer.Find(CurrentCustomerId);

                if (c != null)
                {
                  try
                  {
                    // Deletion also receives the customer's attachments folder,
                    // StartupPath\attachments\ followed by the id.
                    c.DeleteThisCustomer(Application.StartupPath + "\\attachments\\" + c.Id.ToString());
                    Logging.Debug("[customerlist] Customer deleted");
                  }
                  catch (Exception)
                  {
                    // Every exception from the deletion is reported with this message; the list
                    // reloads afterwards either way.
                    MessageBox.Show("Nie można usunąć klienta " + c.ListValue + " ponieważ jest osobą uposażoną innego klienta.");
                    Logging.Debug("[customerlist] Can't delete customer: " + c.Id.ToString());
                  }
                }
                LoadCustomers();
              }
            }

            break;
          
          case "tbExport":
            {
              // Collects Customer objects for checked rows; unlike GetSelectedCustomers, an id
              // Customer.Find does not resolve adds a null entry.
              ArrayList ar = new ArrayList();
              foreach (DataGridViewRow row in dgvClients.Rows)
              {
                if ((bool)row.Cells["check"].Value)
                {
                  ar.Add(Customer.Find(int.Parse(row.Cells["Id"].Value.ToString())));
                }
              }

              // The export dialog also receives the total number of rows.
              ExportDialog ed = new ExportDialog(this, ar, dgvClients.RowCount);
              ed.ShowDialog();

              break;
            }
          case "tbImport":
            {
              OpenFileDialog ofd = new OpenFileDialog();
              ofd.Multiselect = false;
              // Offers only *.aue export files, starting in the application folder.
              ofd.Filter = "Pliki export (*.aue)|*.aue";
              ofd.InitialDirectory = Application.StartupPath;

              DialogResult result = ofd.ShowDialog();

              if (result != DialogResult.OK)
                break;

              ImportDialog ex = new ImportDialog(MainParent, ofd.FileName, Program.VERSION);

              // The import dialog can already be disposed after construction, and in that case
              // nothing is shown.
              if (ex.IsDisposed)
                break;
              ex.Show();

              break;
            }



          case "tbbNear":
            {
              // Uses the current customer, which is -1 when none can be read.
              CustomersNear cn = new CustomersNear(CurrentCustomerId, MainParent);
              cn.Show();
              break;
            }
          case "tbbSnailLabel":
            {
              bool selected = true;

              WeldeLio.TelerikReports.FormBusinessCards2Columns newReportDialog =
                new WeldeLio.TelerikReports.FormBusinessCards2Columns();

              System.Windows.Forms.DialogResult result = newReportDialog.ShowDialog();

              // Cancel stops here; any other result goes on with the dialog's choices of checked
              // or all customers, main address and address type.
              if (result == DialogResult.Cancel)
                break;

              selected = newReportDialog.SelectedCustomers;
              bool mainAddress = newReportDialog.MainAddress;

              List<Customer> selectedCustomers = null;
              if (selected)
              {
                selectedCustomers = this.GetSelectedCustomers();
              }
              else
              {
                selectedCustomers = this.GetAllCustomers();
              }

              // All options are read before the dialog is closed and the report built.
              newReportDialog.Close();
              WeldeLio.TelerikReports.BusinessCards2Columns businessCardReport =
                new WeldeLio.TelerikReports.BusinessCards2Columns(selectedCustomers, mainAddress, newReportDialog.AddressType);
              WeldeLio.TelerikReports.TelerikReportShow viewDialog = new WeldeLio.TelerikReports.TelerikReportShow();

              // The report is attached and refreshed before ShowDialog so the preview opens with
              // data.
              viewDialog.Viever.Report = businessCardReport;
              businessCardReport.Refresh();
              viewDialog.Viever.RefreshReport();

              viewDialog.ShowDialog();
            }
            break;
          default: break;
        } // end of switch
      }
      catch (Exception exc)
      {
        Logging.Error("[customerlist barlist] exception ", exc);
      }

    }

    /// <summary>
    /// Runs on the UI thread when raportThread ends: closes the wait dialog, which releases the
    /// blocking ShowDialog on the PDF path, and shows _reportView when it exists and is not
    /// disposed.
    /// </summary>
    private void bw_RunWorkerReportCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      wtDialog.Close();
      if (_reportView != null && !_reportView.IsDisposed) {
        _reportView.Show(this);
      }

      

    }
    public void RefreshReport()
    {
    }

    private ReportView _reportView;
    /// <summary>
    /// Becomes true once the user drags the splitter; until then splitMain_SplitterMoved restores
    /// the saved distance instead of saving one.
    /// </summary>
    private bool IsLoaded;
    /// <summary>
    /// Output type chosen in the report dialog, passed on to NewCustomerReport.
    /// </summary>
    private string type;

    /// <summary>
    /// Worker body: builds the report into rv from getCustomersInXml, visibleReportFields and list.
    /// An error shows a message and is logged; progress 100 is reported in both cases.
    /// </summary>
    private void raportThread(object sender, DoWorkEventArgs e)
    {
      try
      {
        
        WeldeLio.AppModules.NewCustomerReport np = new WeldeLio.AppModules.NewCustomerReport(rv, this.getCustomersInXml(), this.visibleReportFields, this.list, type);

        // Sets the row choice back to all rows.
        reportAll = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show("Błąd!");
        Logging.Debug("[customer report] exception " + ex);
      }
      bw.ReportProgress(100);
    
    }

    /// <summary>
    /// Reloads while keeping the current customer selected.
    /// </summary>
    public override void ReloadData()
    {
      Logging.Debug("[customerlist] Reloading data");
      LoadCustomers(CurrentCustomerId);
    }

    /// <summary>
    /// Ładuje listę klientów do DataSetu.
    /// </summary>
    public bool LoadCustomers()
    {
      return LoadCustomers(CurrentCustomerId);
    }

    /// <summary>
    /// Ładuje listę klientów do DataSetu.
    /// </summary>
    public bool LoadCustomers(int customerId)
    {
      // Display-index events are detached while loading, and dgvClients_Click reattaches them
      // after a header click, so the reordering done by dgvClients_ColumnsSet is not saved as a
      // user change.
      dgvClients.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(dgvClients_ColumnDisplayIndexChanged);


      // Colours are loaded before binding because DataBindingComplete reads them during the
      // LoadCustomers call below.
      CategoriesHashTableColors = Categories.FindAllColors();

      // With the advanced filter on, the list is queried with its criteria and customerId is not
      // reselected; otherwise all customers load and customerId is selected.
      if (customerListFilter.FilterEnabled)
      {
        LoadCustomers(WeldeLio.Data.CustomerList.FindAllByParams(customerListFilter.GetFilterCriterias()));
      }
      else
      {
        LoadCustomers(WeldeLio.Data.CustomerList.FindAll());
        CurrentCustomerId = customerId;
      }

      // The summary is requested only when there are rows.
      if (dgvClients.Rows.Count > 0)
      {
        ShowCustomerShortInfo(this.CurrentCustomerId);
      }

      return true;
    }

    /// <summary>
    /// Hides every column whose data property is in HiddenFields; runs after each binding because
    /// dgvClients_ColumnsSet may apply a saved visible flag to those columns.
    /// </summary>
    void HideColumns()
    {

      for (int i = 0; i < dgvClients.Columns.Count; i++)
      {
        if (HiddenFields.Contains(dgvClients.Columns[i].DataPropertyName))
          dgvClients.Columns[i].Visible = false;
      }
    }

    private List<string> HiddenFields = new List<string>();

    /// <summary>
    /// Ładuje listę klientów z parametru do DataSetu.
    /// </summary>
    /// <param name="customers">Tablica klientów do wczytania.</param>
    public bool LoadCustomers(WeldeLio.Data.CustomerList[] customers)
    {
      // Grid and splitter are hidden while rebinding and restoring layout, and shown again at the
      // end.
      dgvClients.Visible = false;
      splitMain.Visible = false;

      // The array is copied into a SortableBindingList so dgvClients.Sort can sort the bound data.
      SortableBindingList<WeldeLio.Data.CustomerList> customerSortableList = new SortableBindingList<WeldeLio.Data.CustomerList>();
      for (int i = 0; i < customers.Length; i++)
      {
        customerSortableList.Add(customers[i]);
      }



      // Assigning DataSource raises DataBindingComplete, which numbers, unchecks and colours the
      // rows.
      dgvClients.DataSource = customerSortableList;

      dgvClients_ColumnsSet();


      // The counter shows the bound row count between spaces, such as " 42 ".
      lbRecordsLoaded.Text = string.Format(" {0} ", dgvClients.Rows.Count);


      dgvClients.Visible = true;
      HideColumns();

      // Reapplies the sort saved by dgvClients_ColumnHeaderMouseClick; any stored direction other
      // than Ascending sorts descending. The glyph is set by hand because the columns use
      // programmatic sorting.
      if (Data.Settings.Get("ColumnDefaultSorting") != "")
      {
        ListSortDirection direction;
        SortOrder columnSortingDirection;
        if (Data.Settings.Get("ColumnDefaultSortingDirection") == SortOrder.Ascending.ToString())
        {
          columnSortingDirection = SortOrder.Ascending;
          direction = ListSortDirection.Ascending;
        }
        else
        {
          columnSortingDirection = SortOrder.Descending;
          direction = ListSortDirection.Descending;
        }
        dgvClients.Sort(dgvClients.Columns[Data.Settings.Get("ColumnDefaultSorting")], direction);
        dgvClients.Columns[Data.Settings.Get("ColumnDefaultSorting")].HeaderCell.SortGlyphDirection = columnSortingDirection;
      }
      splitMain.Visible = true;
      return true;
    }

    /// <summary>
    /// Shows a column whose header text is checked in the list, hides one that is unchecked, leaves
    /// unlisted columns alone, then saves the layout.
    /// </summary>
    private void ccbColumns_OnChange(object sender, Possible.UI.Forms.CheckedListBox list)
    {
      Logging.Debug("[customerlist] Changing column visibility");
      
      for (int i = 0; i < dgvClients.Columns.Count; i++)
      {
        int index = list.Items.IndexOf(dgvClients.Columns[i].HeaderText);
        if (index != -1)
          dgvClients.Columns[i].Visible = list.GetItemChecked(index);
      }
      ColumnsSave("CustomerListColumns", dgvClients);
    }

    /// <summary>
    /// The cache is cleared before and the list reloaded after the categories dialog, so rows pick
    /// up changed categories and colours.
    /// </summary>
    private void btCategory_Click(object sender, EventArgs e)
    {
      WeldeLio.Data.CustomerList.cache.Clear();
      ChooseCategories c = new ChooseCategories(dgvClients);
      c.ShowDialog();
      this.ReloadData();
    }

    private void btColumn_Click(object sender, EventArgs e)
    {
      // The dialog receives HiddenFields along with the grid, and the grid it returns replaces
      // dgvClients before the layout is saved.
      ChooseColumns c = new ChooseColumns(this.dgvClients, HiddenFields);
      c.ShowDialog();
      dgvClients = c.VisibleColumns;
      ColumnsSave("CustomerListColumns", dgvClients);
    }
    private void CustomerList_VisibleChanged(object sender, EventArgs e)
    {
      

      
    }

    private void DataOd_ValueChanged(object sender, EventArgs e)
    {
      LoadCustomers(CurrentCustomerId);
    }

    /// <summary>
    /// Toggles the advanced filter. Showing it hides the quick-search bar (panelFilter) and turns
    /// filtering on; hiding it turns filtering off. Either way the list reloads to match.
    /// </summary>
    private void BSetFilter_Click(object sender, EventArgs e)
    {
      customerListFilter.Dock = DockStyle.Fill;
      if (customerListFilter.Visible)
      {
        customerListFilter.Visible = false;
        BSetFilter.Text = "Pokaż filtr";
        customerListFilter.FilterEnabled = false;
        LoadCustomers(CurrentCustomerId);
        
      }
      else
      {
        panelFilter.Visible = false;
        customerListFilter.Visible = true;
        BSetFilter.Text = "Ukryj filtr";
        customerListFilter.FilterEnabled = true;
        LoadCustomers(CurrentCustomerId);
      }
    }

    private void BFilter_Click(object sender, EventArgs e)
    {
     
    }

    /// <summary>
    /// Header double-clicks (row -1) are ignored. On the Email cell the mail program is opened
    /// after an optional question; on the phone cell, when PhoneDoubleClickRunSkype is set,
    /// AppUtils.SkypeCall dials. Any other cell, or an email cell that is empty or declined, opens
    /// the customer window.
    /// </summary>
    private void dgvClients_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex < 0) return;
      if (dgvClients.SelectedRows.Count > 0)
      {
        int emailColumn = -1;
        int telephoneColumn = -1;
        
        DataGridViewColumn czEmail = dgvClients.Columns["Email"];
        DataGridViewColumn czTelefon = dgvClients.Columns["TelephoneNumber"];

        if (czEmail != null)
        {
          emailColumn = czEmail.Index;
        }
        if (czTelefon != null)
        {
          telephoneColumn = czTelefon.Index;
        }
        

        if (emailColumn != -1 && emailColumn == e.ColumnIndex)
        {
          string email = "";
          try
          {
            // A null cell makes ToString throw, and the empty catch leaves email empty so the
            // click falls through to opening the customer.
            email = dgvClients.Rows[e.RowIndex].Cells[emailColumn].Value.ToString();
          }
          catch
          {
          }
          if (email != "")
          {
            // sprawdzenie ustawien wywietlania tego komunikatu;
            if (Data.Settings.Get("EmailAskOpen") == "false" || MessageBox.Show("Otworzyć program pocztowy?", "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              System.Diagnostics.Process pProcess = new System.Diagnostics.Process();
              pProcess.StartInfo.FileName = "mailto:" + email;
              // Starting a mailto: URI hands the address to the system's default mail handler.
              pProcess.Start();
              return;
            }
          }
        }
        if (telephoneColumn != -1 && telephoneColumn == e.ColumnIndex && WeldeLio.Data.Settings.PhoneDoubleClickRunSkype)
        {
          string telNumber = "";
          try
          {
            telNumber = dgvClients.Rows[e.RowIndex].Cells[telephoneColumn].Value.ToString();
          }
          catch
          {

          }

          if (telNumber != "")
          {
            try
            {
              AppUtils.SkypeCall(telNumber);

            }
            catch (Exception skypeErr)
            {
              MessageBox.Show("Wystąpił błąd podczas próby połączenia przez skype. Sprawdź, czy program skype jest uruchomiony i czy masz wersję 3.0 lub nowszą oraz czy komputer podłączony jest do sieci Internet");
              Logging.Error("Skype error: ", skypeErr);
            }

            // After a call attempt, successful or not, the customer window is not opened.
            return;
          }

        }
        MainParent.LoadCustomerWindow(CurrentCustomerId);
      }
    }


    /// <summary>
    /// The grid font is set before CustomerListFont because that setter saves dgvClients.Font; the
    /// dialog result is not read, so Cancel also applies dvgcFontDialog.Font.
    /// </summary>
    private void fontChange_Click(object sender, EventArgs e)
    {
      dvgcFontDialog.ShowDialog();
      dgvClients.Font = dvgcFontDialog.Font;
      CustomerListFont = dvgcFontDialog.Font;
    }

    private void ccbColumns_Load(object sender, EventArgs e)
    {
      
    }

    /// <summary>
    /// Empty text does nothing; otherwise the text is upper-cased and the matches replace the grid
    /// contents, bypassing the advanced filter. A null result leaves the grid unchanged.
    /// </summary>
    private void btSearch_Click(object sender, EventArgs e)
    {
      if (tbSearch.Text != String.Empty)
      {
        WeldeLio.Data.CustomerList[] customers = WeldeLio.Data.CustomerList.GetSearchCustomerList(tbSearch.Text.ToUpper());
        if (customers != null)
        {
          LoadCustomers(customers);
        }
      }
    }

    /// <summary>
    /// Stores the new height and applies it to every row; the handler is detached meanwhile so the
    /// changes made by SetRowsHeight do not re-enter it.
    /// </summary>
    private void dgvClients_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
    {
      CustomerListRowsHeight = e.Row.Height;
      dgvClients.RowHeightChanged -= new DataGridViewRowEventHandler(dgvClients_RowHeightChanged);
      SetRowsHeight();
      dgvClients.RowHeightChanged += new DataGridViewRowEventHandler(dgvClients_RowHeightChanged);
    }

    private void SetRowsHeight()
    {
      int rowsHeight = CustomerListRowsHeight;
      foreach (DataGridViewRow row in dgvClients.Rows)
      {
        row.Height = rowsHeight;
      }
    }

    /// <summary>
    /// Marks the handler as attached, so dgvClients_Click does not attach it again, and saves the
    /// new order.
    /// </summary>
    private void dgvClients_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
    {
      ColumnDisplayIndexChangedAssigned = true;
      ColumnsSave("CustomerListColumns",dgvClients);
    }

    private void dgvClients_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      ColumnsSave("CustomerListColumns", dgvClients);
    }

    /// <summary>
    /// Runs after each binding: sets every check cell to false, which the bool casts elsewhere rely
    /// on, writes 1-based numbers into Lp (the third row gets 3), and colours each row by category.
    /// The CategoryId cell must hold a number that is a key in CategoriesHashTableColors.
    /// </summary>
    private void dgvClients_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      
       if (dgvClients.Rows.Count > 0)
        {
          for (int i = 0; i < dgvClients.Rows.Count; i++)
          {
            dgvClients.Rows[i].Cells["check"].Value = false;
            dgvClients.Rows[i].Cells["Lp"].Value = (i + 1);

            int CategoryId = int.Parse(dgvClients.Rows[i].Cells["CategoryId"].Value.ToString());


     


            dgvClients.Rows[i].DefaultCellStyle.BackColor = (Color)CategoriesHashTableColors[CategoryId];


          }

          
        }
        // Layout is reapplied once the rows are bound.
        dgvClients_ColumnsSet();
     


        
    }

    /// <summary>
    /// Fills the seven policy slots: 0 number, 1 start date, 2 first "G" contract name or "", 3 the
    /// "D" contract names, 4 InsuranceHeight from this year's PolicyYears or "", 5 type or "", 6
    /// status or "".
    /// </summary>
    private void FillPolicyRow(ref Object[] row, WeldeLio.Data.Policy policy)
    {
      WeldeLio.Data.ContractList[] glownaUmowa = WeldeLio.Data.ContractList.FindByPolicyAndContractType(policy.PolicyNumber, "G");
      WeldeLio.Data.ContractList[] uzupUmowa = WeldeLio.Data.ContractList.FindByPolicyAndContractType(policy.PolicyNumber, "D");
      string lista = "";

      row[0] = policy.PolicyNumber;      
      // In "dd/MM/yyyy" the '/' stands for the culture's date separator, so the output can vary by
      // locale.
      row[1] = policy.StartDate.ToString("dd/MM/yyyy");

      PolicyYears py = PolicyYears.FindByPolicyNumber(policy.PolicyNumber, DateTime.Now.Year);
      foreach (WeldeLio.Data.ContractList cl in uzupUmowa)
      {
        // Each name is followed by ", ", so contracts X and Y give "X, Y, ".
        lista += cl.ContractName + ", ";
      }
      row[3] = lista;

      if (glownaUmowa != null && glownaUmowa.Length > 0)
      {
        row[2] = glownaUmowa[0].ContractName;
      }
      else
      {
        row[2] = "";
      }

      if (py != null)
      {
        row[4] = py.InsuranceHeight.ToString();
      }
      else
      {
        row[4] = "";
      }

      WeldeLio.Data.PolicyType pt = WeldeLio.Data.PolicyType.Find(policy.Type);
      if (pt != null)
      {
        row[5] = pt.Type;
      }
      else
      {
        row[5] = "";
      }

      WeldeLio.Data.PolicyStatus ps = WeldeLio.Data.PolicyStatus.Find(policy.Status);
      if (ps != null)
      {
        row[6] = ps.Status;
      }
      else
      {
        row[6] = "";
      }


    }


    /// <summary>
    /// Starts a worker per request that waits and then checks whether id is still current; only the
    /// latest selection reaches customerSummary, so rows passed over quickly are not loaded.
    /// </summary>
    private void ShowCustomerShortInfo(int id)
    {
      BackgroundWorker wrk = new BackgroundWorker();
      wrk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(wrk_RunWorkerCompleted);
      wrk.DoWork += new DoWorkEventHandler(wrk_DoWork);
      wrk.RunWorkerAsync(id);
    }

    void wrk_DoWork(object sender, DoWorkEventArgs e)
    {
      int id = int.Parse(e.Argument.ToString());

      // With this 500 ms wait, moving from id 5 to 6 to 7 within it makes the workers for 5 and 6
      // return -1, and only 7 is shown.
      System.Threading.Thread.Sleep(500);
      if (id == this.CurrentCustomerId)
        try
        {
          e.Result = id;
        }
        catch (Exception exp)
        {
          Logging.Error("CustomerView bind error: ", exp);
        }
      else
        e.Result = -1;
    }

    /// <summary>
    /// Runs on the UI thread; results of 0 or below are ignored.
    /// </summary>
    void wrk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      try
      {
        if ((int)e.Result > 0 && (customerSummary != null))
        {
          customerSummary.CustomerShow((int)e.Result, false);

        }
      }
      catch (Exception ex)
      {
        Logging.Error(" Customer summary ", ex);
      }

    }

    /// <summary>
    /// Refreshes the summary and the colouring of checked rows.
    /// </summary>
    private void cellClick()
    {
      if (dgvClients.SelectedRows.Count > 0)
      {
        this.ShowCustomerShortInfo(this.CurrentCustomerId);

        this.SelectingRows();
      }
    }
    /// <summary>
    /// Clears the quick search and reloads the full or advanced-filtered list.
    /// </summary>
    private void btReset_Click(object sender, EventArgs e)
    {
      tbSearch.Text = "";
      LoadCustomers(CurrentCustomerId);
    }

    private void dgvClients_SelectionChanged(object sender, EventArgs e)
    {
      if (CurrentCustomerId < 0)
        return;

      this.cellClick();
    }
    
    /// <summary>
    /// Header clicks on the Lp and check columns are ignored. Other headers sort ascending when
    /// unsorted or descending, and descending when ascending; the choice is saved for LoadCustomers
    /// to reapply.
    /// </summary>
    private void dgvClients_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
     if (e.ColumnIndex != dgvClients.Columns["lp"].Index && e.ColumnIndex != dgvClients.Columns["check"].Index)
     {
        if ((dgvClients.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.None) || (dgvClients.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending))
        {
          dgvClients.Sort(dgvClients.Columns[e.ColumnIndex], ListSortDirection.Ascending);
          dgvClients.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
          Data.Settings.Set("ColumnDefaultSorting", dgvClients.Columns[e.ColumnIndex].DataPropertyName);
          Data.Settings.Set("ColumnDefaultSortingDirection", SortOrder.Ascending.ToString());
        }
        else if (dgvClients.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
        {
          dgvClients.Sort(dgvClients.Columns[e.ColumnIndex], ListSortDirection.Descending);
          dgvClients.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
          Data.Settings.Set("ColumnDefaultSorting", dgvClients.Columns[e.ColumnIndex].DataPropertyName);
          Data.Settings.Set("ColumnDefaultSortingDirection", SortOrder.Descending.ToString());
        }
      }
    }

    /// <summary>
    /// Only clicks in the header band count; the first one since the flag was last cleared attaches
    /// the display-index handler and saves the layout at once.
    /// </summary>
    private void dgvClients_Click(object sender, EventArgs e)
    {
      // The default ToString of an event-args object returns its type name, so this suffix test
      // picks out mouse clicks.
      if (e.ToString().EndsWith("MouseEventArgs"))
      {
        MouseEventArgs me = (MouseEventArgs)e;
        if (me.Y <= dgvClients.ColumnHeadersHeight)
          if (!ColumnDisplayIndexChangedAssigned)
          {
            dgvClients.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(dgvClients_ColumnDisplayIndexChanged);
            dgvClients_ColumnDisplayIndexChanged(null, null);
          }
      }
    }

    private void tbSearch_KeyUp(object sender, KeyEventArgs e)
    {
      // 13 is the Enter key code, so Enter in the search box runs the search.
      if (e.KeyValue == 13)
      {
        btSearch_Click(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Toggles the orientation and saves it under CustomerList_SplitterOrientation, which the
    /// constructor reads.
    /// </summary>
    private void splitMain_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (splitMain.Orientation == Orientation.Vertical)
        splitMain.Orientation = Orientation.Horizontal;
      else
        splitMain.Orientation = Orientation.Vertical;

      Data.Settings cs = null;
      if (Data.Settings.FindByKey("CustomerList_SplitterOrientation") != null)
      {
        cs = Data.Settings.FindByKey("CustomerList_SplitterOrientation");
      }
      else
      {
        cs = new Data.Settings();
      }

      cs.Key = "CustomerList_SplitterOrientation";
      cs.Value = splitMain.Orientation.ToString();
      cs.Save();
    }

    /// <summary>
    /// Clears the flag so the next header click attaches the handler and saves again.
    /// </summary>
    private void CustomerList_Leave(object sender, EventArgs e)
    {

      ColumnDisplayIndexChangedAssigned = false;
    }

    private bool ColumnDisplayIndexChangedAssigned = false;

    /// <summary>
    /// The handler is detached during the body because setting SplitterDistance raises
    /// SplitterMoved again. Before any user drag (IsLoaded false) a move is treated as layout: the
    /// saved distance is restored, or for vertical orientation half the height is used. After a
    /// drag, the distance is saved.
    /// </summary>
    private void splitMain_SplitterMoved(object sender, SplitterEventArgs e)
    {
      splitMain.SplitterMoved -= new SplitterEventHandler(splitMain_SplitterMoved);

      if (IsLoaded)
      {
        Data.Settings.Set("CustomerList_SplitterDistance", splitMain.SplitterDistance.ToString());
      }
      else if (Data.Settings.FindByKey("CustomerList_SplitterDistance") != null)
      {
        int SplitterDistance = int.Parse(Data.Settings.Get("CustomerList_SplitterDistance"));
        splitMain.SplitterDistance = SplitterDistance;
      }
      else if (splitMain.Orientation == Orientation.Vertical)
      {
        // A height of 400 gives a distance of 200.
        splitMain.SplitterDistance = splitMain.Height / 2;
        splitMain.SplitterDistance = splitMain.Height / 2;
      }
      splitMain.SplitterMoved += new SplitterEventHandler(splitMain_SplitterMoved);
    }

    /// <summary>
    /// Resumes the splitter layout suspended in the constructor.
    /// </summary>
    private void CustomerList_Load(object sender, EventArgs e)
    {
      splitMain.ResumeLayout();
    }

    /// <summary>
    /// Records that the user has dragged the splitter.
    /// </summary>
    private void splitMain_SplitterMoving(object sender, SplitterCancelEventArgs e)
    {
      IsLoaded = true;
    }

    /// <summary>
    /// Changes the category of the checked customers, then reloads so the new category colours
    /// show.
    /// </summary>
    private void zmianaKategoriiToolStripMenuItem_Click(object sender, EventArgs e)
    {
      WeldeLio.AppModules.CustomerList.CustomerListCategoryChange clc = new WeldeLio.AppModules.CustomerList.CustomerListCategoryChange(GetSelectedCustomers());
      clc.ShowDialog();
      LoadCustomers(CurrentCustomerId);
    }

    /// <summary>
    /// Sets the mailing flag, then switches the main window to the Mailing control.
    /// </summary>
    private void dodajDoMailinguToolStripMenuItem_Click(object sender, EventArgs e)
    {
      toMailing = true;
      MainParent.LoadControl("Mailing");
    }

    private void zadzwońToolStripMenuItem_Click(object sender, EventArgs e)
    {
      
        CustomerPhonesCallDialog c = new CustomerPhonesCallDialog(CurrentCustomerId);
        c.ShowDialog();
     
    }

    private void dgvClients_MouseClick(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Paints checked rows white on DodgerBlue and gives unchecked rows their category colour with
    /// black text; rows with a null check cell are skipped. Returns true when any row is checked.
    /// </summary>
    private bool SelectingRows() {
      bool selectedCustomer = false;
      if (dgvClients.Rows.Count > 0)
      {
        for (int row = 0; row < dgvClients.Rows.Count; row++)
        {
          if (dgvClients.Rows[row].Cells["check"].Value != null)
          {


            if ((bool)dgvClients.Rows[row].Cells["check"].Value)
            {




              dgvClients.Rows[row].DefaultCellStyle.BackColor = Color.DodgerBlue;
              dgvClients.Rows[row].DefaultCellStyle.ForeColor = Color.White;
              dgvClients.InvalidateRow(row);

              selectedCustomer = true;

            }
            else
            {
              int CategoryId = int.Parse(dgvClients.Rows[row].Cells["CategoryId"].Value.ToString());
              dgvClients.Rows[row].DefaultCellStyle.BackColor = (Color)CategoriesHashTableColors[CategoryId];
              dgvClients.Rows[row].DefaultCellStyle.ForeColor = Color.Black;
              dgvClients.InvalidateRow(row);


            }
          }
        }


      }
      return selectedCustomer;
    }

    private void dgvClients_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {

    }

    private System.Windows.Forms.DataGridViewRowCollection selRows = new System.Windows.Forms.DataGridView().Rows;

    private int lastSelectedCustomer = 0;

    private int selectedCount = 0;
    
    /// <summary>
    /// Adds each checked row to selRows, the row collection of a separate grid instance, and
    /// returns it for CustomersListXml.
    /// </summary>
    private DataGridViewRowCollection SelectedRows()
    {
      

      for (int row = 0; row < dgvClients.Rows.Count; row++)
      {
        if ((bool)dgvClients.Rows[row].Cells["check"].Value)
        {
          
          selRows.Add(dgvClients.Rows[row]);

        }
      }

      return selRows;
    }

    /// <summary>
    /// Row resizing is allowed only while the pointer is over the check column.
    /// </summary>
    private void dgvClients_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
    {


      if (e.ColumnIndex == dgvClients.Columns["check"].Index)
      {
        dgvClients.AllowUserToResizeRows = true;
      }
      else
      {
        dgvClients.AllowUserToResizeRows = false;
      }
    }

    /// <summary>
    /// Commits a pending checkbox edit when the pointer leaves the grid, so check values read by
    /// other handlers are current.
    /// </summary>
    private void dgvClients_MouseLeave(object sender, EventArgs e)
    {
      dgvClients.EndEdit();
    }

    private void dgvClients_KeyPress(object sender, KeyPressEventArgs e)
    {

    }

    /// <summary>
    /// Enter opens the current customer's window, as a double-click on an ordinary cell does.
    /// </summary>
    private void dgvClients_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Return:
          {
            MainParent.LoadCustomerWindow(CurrentCustomerId);
            break;
          }
      }


    }
   

  }
}
