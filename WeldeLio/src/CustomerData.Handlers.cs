/*
 * Event handlers and helpers for the customer editing form: they save a second kind of insurance
 * record, open dialogs for recommendations, policies, fortunes, relationships, telephones,
 * attachments, nearby customers, reports and tab visibility, and print or edit the note. Many
 * handlers begin with the same guard: while UserId is -1 the customer is unsaved, so the user is
 * asked to save first, and declining aborts the action. After a save they carry on with whatever
 * UserId then holds. State shared between handlers includes UserId, user, insuranceK with
 * insuranceKIndex, fortunes, relationships, tabPagesOrig and the filled map that
 * tabClients_DrawItem reads to colour tabs. After most child dialogs close, the matching Load or
 * Bind method reads the data back from storage so the form shows the changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeldeLio.Data;
using Possible.UI.Forms;
using System.Data.OleDb;
using Telerik.Reporting;
using Data = WeldeLio.Data;
using System.Drawing.Printing;
using WeldeLio.AppModules.Customer;

namespace WeldeLio
{
	public partial class CustomerData : Possible.UI.Forms.Form
    {
		#region Save
        /// <summary>
        /// Builds an Insurance of type 2 from the K fields and saves it, then reloads all type 2
        /// records for the customer and selects the last one. Nothing is saved, and no message is
        /// shown, unless company, collection and sum all hold text.
        /// </summary>
        private void SaveInsuranceK()
        {
            // Unsaved customer: saving is required first, because the record is tied to the
            // customer through UserId.
            if (this.UserId == -1)
            {
                if (MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                SaveCustomerData();
            }

            if (tbInsuranceKCompany.Text != "" && tbInsuranceKCollection.Text != "" && tbInsuranceKSum.Text != "")
            {

                Insurance ik = new Insurance();

                ik.CustomerId = UserId;
                ik.CreatedDate = dtInsuranceKDate.Value;
                ik.InsuranceType = 2;
                ik.Company = tbInsuranceKCompany.Text;
                // A numeric box value of -1 is taken as empty and stored as 0; any other value
                // passes through unchanged.
                ik.SumValue = (this.tbInsuranceKSum.Value != -1 ? this.tbInsuranceKSum.Value : 0f);
                ik.CollectionValue = (this.tbInsuranceKCollection.Value != -1 ? this.tbInsuranceKCollection.Value : 0f);
                // SelectedItem must be a CollectionType here; the cast throws if the frequency
                // combo has no selection.
                ik.Frequency = ((CollectionType)cbInsuranceKFreq.SelectedItem).Id;

                // With an entry selected, the new object takes that entry's Id so it stands for
                // the same record; with -1 the Id keeps its default.
                if (this.insuranceKIndex != -1)
                {
                    ik.Id = insuranceK[insuranceKIndex].Id;
                }

                ik.Save();
                Message("Ubezpieczenie zostało zapisane");

                insuranceK = Insurance.FindByType(UserId, 2);
                // Points at the last element of the reloaded array, e.g. 3 records give index 2
                // and an empty result gives -1.
                insuranceKIndex = insuranceK.Length - 1;

                // Rebinding the combo makes it show the reloaded array, including the record just
                // saved.
                cbInsuranceK.DataSource = insuranceK;

                LoadCustomerInsuranceK(insuranceKIndex);
            }
        }
		#endregion

		#region Recomendation

        /// <summary>
        /// Opens the customer chooser in recommendation mode for the current customer; nothing is
        /// reloaded on this form afterwards.
        /// </summary>
        private void btRecomendedNew_Click(object sender, EventArgs e)
        {
            if (UserId == -1)
            {
                if (MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                SaveCustomerData();
            }

            Logging.Debug("[customerdata] New recomendation");
			
			CustomerChooser cc = new CustomerChooser();
			cc.UserId = this.UserId;
			cc.Type = CustomerChooser.CustomerChooserType.Recomendations;
			cc.ShowDialog();
			
		}

		#endregion

        #region Police
        /// <summary>
        /// Has no unsaved-customer guard. It fetches the customer again by UserId so the policy
        /// dialog gets fresh data, then refreshes the policy list once the dialog closes.
        /// </summary>
        private void btPolicyNew_Click(object sender, EventArgs e)
        {
            user = Customer.Find(this.UserId);

            NewInsurancePolicy nip = new NewInsurancePolicy(this, user);
            nip.StartPosition = FormStartPosition.CenterScreen;

            nip.ShowDialog();

            BindLvPolices();
        }		

		#endregion

		#region family

        private void btFamilyNew_Click(object sender, EventArgs e)
        {
            if (UserId == -1)
            {
                if (MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                SaveCustomerData();
            }
            
			Logging.Debug("[customerdata] New relationship");

			// Chooser in relationship mode; the relationship grid is reloaded after it closes so
			// new links appear.
			CustomerChooser cc = new CustomerChooser();
			cc.UserId = this.UserId;
			cc.Type = CustomerChooser.CustomerChooserType.Relationship;
			cc.ShowDialog();

			LoadCustomerRelationships();
        }


		/// <summary>
		/// Deletes the relationship behind the first selected row. It uses the grid row index as
		/// the index into relationships, so the grid must list rows in the same order as that
		/// array.
		/// </summary>
		private void btFamilyDelete_Click(object sender, EventArgs e)
		{
            if (dgvRelationshipFirst.SelectedRows.Count > 0)
            {
                if (MessageBox.Show(WeldeLio.Properties.Resources.FamilyDeleteConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Logging.Debug("[customerdata] Delete relationship");

                    // Any failure of the delete is swallowed, and the grid is still reloaded so it
                    // shows what storage now holds.
                    try
                    {
                        relationships[dgvRelationshipFirst.SelectedRows[0].Index].Delete();
                    }
                    catch
                    { ;}

                    LoadCustomerRelationships();
                }
            }
		}

		#endregion

		#region telephone
        /// <summary>
        /// Does nothing at all when MainParent is null. Otherwise it opens the telephone list for
        /// the customer and reloads the phone display; an unsaved customer is saved first.
        /// </summary>
        private void btTelephone_Click(object sender, EventArgs e)
        {
            if (MainParent != null)
            {
                if (this.UserId == -1)
                {
                    if (MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    SaveCustomerData();
                    new CustomerTelephoneList(UserId).ShowDialog();
                    LoadCustomerTelephone();

                    return;
                }
                else
                {
                    new CustomerTelephoneList(UserId).ShowDialog();
                    LoadCustomerTelephone();
                }				
            }
		}

        #endregion

        #region InsuranceK
        /// <summary>
        /// Copies the selected type 2 insurance into the edit fields. The frequency is matched by
        /// looking up its CollectionType by id, and a SelectedIndex of -1 leaves the fields as they
        /// are.
        /// </summary>
        private void cbInsuranceK_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbInsuranceK.SelectedIndex > -1)
            {
                Insurance ik = null;
                ik = (Insurance)cbInsuranceK.SelectedItem;
                
                tbInsuranceKCollection.Text = ik.CollectionValue.ToString();
                tbInsuranceKCompany.Text = ik.Company;
                tbInsuranceKSum.Text = ik.SumValue.ToString();
                cbInsuranceKFreq.SelectedItem = CollectionType.Find(ik.Frequency);
                dtInsuranceKDate.Value = ik.CreatedDate;
            }
        }

        #endregion

        #region Frequency
        /// <summary>
        /// Fills the K frequency combo with every collection type, shown through the ListView
        /// member.
        /// </summary>
        private void LoadInsuranceKFreq()
        {
            cbInsuranceKFreq.DataSource = CollectionType.FindAll();
            cbInsuranceKFreq.DisplayMember = "ListView";
        }

        /// <summary>
        /// Same list as the K combo, for the M insurance frequency.
        /// </summary>
        private void LoadInsuranceMFrequancy()
        {
            cbInsuranceMFrequency.DataSource = CollectionType.FindAll();
            cbInsuranceMFrequency.DisplayMember = "ListView"; ;
        }
        #endregion

        #region button_click

        private void bCustomerSave_Click(object sender, EventArgs e)
		{
			SaveCustomerData();
		}

        #endregion

        #region Relationship

        /// <summary>
        /// A double click on a data row (RowIndex -1 is the header) reads the customer id from the
        /// first cell and switches the whole form to that customer. A cell that is not an integer
        /// is ignored.
        /// </summary>
        private void dgvRelationshipFirst_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                DataGridViewRow row = dgvRelationshipFirst.Rows[e.RowIndex];
                int id = -1;

                if (int.TryParse(row.Cells[0].Value.ToString(), out id))
                {
                    this.UserId = id;
                    LoadCustomerData();
                }
            }
        }

        /// <summary>
        /// Same as the first relationship grid, for the second grid.
        /// </summary>
        private void dgvRelationshipSecond_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                DataGridViewRow row = dgvRelationshipSecond.Rows[e.RowIndex];
                int id = -1;

                if (int.TryParse(row.Cells[0].Value.ToString(), out id))
                {
                    this.UserId = id;
                    LoadCustomerData();
                }
            }
        }

        #endregion

        #region Rewriten

        /// <summary>
        /// The "rewritten from" choice and its label are visible only while the box is checked.
        /// </summary>
        private void cbOfeNotNew_CheckedChanged(object sender, EventArgs e)
        {
            if (cbOfeNotNew.Checked)
            {
                this.cbRewritenFrom.Visible = true;
                this.lRewritenFrom.Visible = true;
            }
            else
            {
                this.cbRewritenFrom.Visible = false;
                this.lRewritenFrom.Visible = false;
            }
        }

        #endregion

        #region CollectionTypes
        /// <summary>
        /// After the collection type list is edited, both frequency combos are reloaded so they
        /// offer the current types.
        /// </summary>
        private void btInsuranceKCollectionType1_Click(object sender, EventArgs e)
        {
            new CustomerCollectionTypeList().ShowDialog();
            LoadInsuranceMFrequancy();
            LoadInsuranceKFreq();
        }

        private void btInsuranceKCollectionType2_Click(object sender, EventArgs e)
        {
            new CustomerCollectionTypeList().ShowDialog();
            LoadInsuranceMFrequancy();
            LoadInsuranceKFreq();
        }		
		#endregion

        /// <summary>
        /// Warns that personal data will be reset, flips IsCompany on the loaded customer and
        /// rebuilds the main data control from it. The customer is passed by reference, so the
        /// rebuild can replace the form's user object.
        /// </summary>
        private void cbCompany_CheckedChanged(object sender, EventArgs e)
        {
            MessageBox.Show("Zmieniasz typ klienta. Wszystkie dane osobowe zostaną zresetowane.");
            user.IsCompany = cbCompany.Checked;
            LoadCustomerMainDataControl(ref user, this);
        }

		
		#region Przedstawiciel ustawowy

        /// <summary>
        /// The three legal representative fields and their labels are enabled only while the box is
        /// checked.
        /// </summary>
        private void cbPrzedstawicielUstawowy_Click(object sender, EventArgs e)
        {
			bool chk = cbPrzedstawicielUstawowy.Checked;

            label61.Enabled = chk;
            label62.Enabled = chk;
            label63.Enabled = chk;
            tbPUName.Enabled = chk;
            tbPULastName.Enabled = chk;
            tbPUIdent.Enabled = chk;
        }
		
		#endregion	
		
		#region customerdata subengine

        #region setup_tabpages

        /// <summary>
        /// The setting holds tab names separated by semicolons, and entries shorter than two
        /// characters are dropped. E.g. "tabFortune;;x" keeps only tabFortune, so every other tab
        /// is removed. A blank or whitespace setting removes no tab at all.
        /// </summary>
        private void SetupTabPages()
        {
            List<TabPage> tabsToRemove = new List<TabPage>();
            String checkedTabsSetting = Data.Settings.Get("CustomerDataCheckedTabs");
            String[] checkedTabs = checkedTabsSetting.Split(Convert.ToChar(";"));

            List<String> tabsSettings = new List<string>();

            foreach (String s in checkedTabs)
            {
                if (s.Length > 1)
                {
                    tabsSettings.Add(s);
                }
            }

            foreach (TabPage tp in tabClients.TabPages)
            {
                // Every tab is recorded before any is removed, so tabPagesOrig always holds the
                // full set the visibility dialog works on.
                tabPagesOrig.Add(tp);
                if (!tabsSettings.Contains(tp.Name))
                {
                    tabsToRemove.Add(tp);
                }
            }
            

            if (checkedTabsSetting.Trim().Length > 0)
            {
                foreach(TabPage tabPageToRemove in tabsToRemove)
                {
                    if (tabClients.TabPages.Contains(tabPageToRemove))
                    {
                        tabClients.TabPages.Remove(tabPageToRemove);
                    }
                }
            }                
        }
        #endregion

        #region form

		/// <summary>
		/// Tab visibility is applied once, when the form loads.
		/// </summary>
		private void CustomerData_Load(object sender, EventArgs e)
        {
            SetupTabPages();
        }

		/// <summary>
		/// Reloads the customer every time the form becomes visible and tracks that state in
		/// IsCustomerControlVisible.
		/// </summary>
		private void CustomerData_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				LoadCustomerData();
				IsCustomerControlVisible = true;
			}

			if (IsCustomerControlVisible && !Visible)
			{
				IsCustomerControlVisible = false;
			}
		}

        /// <summary>
        /// Owner-draws each tab caption centred without wrapping. Tabs marked in filled are drawn
        /// bold 7.25pt in dark green and the rest in the control font in black, so the user can see
        /// which tabs hold data.
        /// </summary>
        private void tabClients_DrawItem(object sender, DrawItemEventArgs e)
        {
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;
            sf.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;

            System.Drawing.Font fontIllnessNo = new System.Drawing.Font("Microsoft Sans Serif", 7.25f, FontStyle.Bold);

            if (filled[((Possible.UI.Forms.TabControl)sender).TabPages[e.Index].Name])
            {
                e.Graphics.DrawString(((Possible.UI.Forms.TabControl)sender).TabPages[e.Index].Text, fontIllnessNo, new SolidBrush(Color.DarkGreen), e.Bounds, sf);
            }
            else
            {
                e.Graphics.DrawString(((Possible.UI.Forms.TabControl)sender).TabPages[e.Index].Text, ((Possible.UI.Forms.TabControl)sender).Font, new SolidBrush(Color.Black), e.Bounds, sf);
            }
        }

        #region Form events

        /// <summary>
        /// Disposes the designer component container when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

        #region Fortune
        /// <summary>
        /// Reloads the customer's fortune policies into the list. New items are inserted at
        /// positions 0..n-1 in front of the old ones, and then every item from n onward is removed.
        /// E.g. 2 old items and 3 policies give 5 items; indexes 4 and 3 are removed, leaving the 3
        /// new ones.
        /// </summary>
        private void BindLvFortunes()
        {
            this.fortunes = FortuneInsurance.FindByCustomer(this.UserId);

            fortunesIndex = fortunes.Length - 1;
            int i = 0;

            ListViewItem itm;
            foreach (FortuneInsurance fortune in fortunes)
            {
                itm = lvFortunes.Items.Insert(i++, fortune.Number);

                itm.SubItems.Add(new ListViewItem.ListViewSubItem(itm, fortune.StartFrom.ToShortDateString()));
                itm.SubItems.Add(new ListViewItem.ListViewSubItem(itm, fortune.EndOn.ToShortDateString()));
                itm.SubItems.Add(new ListViewItem.ListViewSubItem(itm, fortune.HeightCurrency));
            }

            for (int j = lvFortunes.Items.Count - 1; j >= i; j--)
            {
                lvFortunes.Items[j].Remove();
            }

            // Marks the fortune tab as filled only when at least one policy is listed, which
            // drives the tab colour.
            if (lvFortunes.Items.Count > 0)
            {
                filled[tabFortune.Name] = true;
            }
            else
            {
                filled[tabFortune.Name] = false;
            }
        }

        /// <summary>
        /// Reloads the policies and opens the one at index for editing, then rebinds the list. An
        /// index at or past the array length, or an empty result, opens nothing.
        /// </summary>
        private void LoadCustomerFortunes(int index)
        {
            this.fortunes = FortuneInsurance.FindByCustomer(this.UserId);
            
            if (fortunes != null && fortunes.Length > 0 && index < fortunes.Length)
            {
                Logging.Debug("[customerdata] Loading fortune polices");
                user = Customer.Find(this.UserId);
                NewFortune nf = new NewFortune(this.fortunes[index], this, user);
                nf.StartPosition = FormStartPosition.CenterScreen;
                nf.ShowDialog();

                BindLvFortunes();
            }
        }

        /// <summary>
        /// Opens the new-fortune dialog with freshly fetched customer data and rebinds the list
        /// afterwards. An unsaved customer is saved first, and the same steps follow.
        /// </summary>
        private void btFortuneNew_Click(object sender, EventArgs e)
        {
            if (UserId == -1)
            {
                if (MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                SaveCustomerData();
                user = Customer.Find(this.UserId);
                NewFortune nf = new NewFortune(this, this.user);
                nf.StartPosition = FormStartPosition.CenterScreen;
                nf.ShowDialog();

                BindLvFortunes();

                return;
            }

            user = Customer.Find(this.UserId);
            NewFortune nfT = new NewFortune(this, this.user);
            nfT.StartPosition = FormStartPosition.CenterScreen;
            nfT.ShowDialog();

            BindLvFortunes();
        }
        #endregion

        /// <summary>
        /// The selected item's position is used as the index into fortunes, which holds because
        /// BindLvFortunes lists them in array order.
        /// </summary>
        private void lvFortunes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvFortunes.SelectedItems.Count > 0)
            {
                LoadCustomerFortunes(lvFortunes.SelectedItems[0].Index);
                BindLvFortunes();
            }
        }

        /// <summary>
        /// Draws the whole note text in 12pt Courier New at the top-left of the margins. All of it
        /// goes to a single page, since HasMorePages is never set.
        /// </summary>
        void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            string lines = rtxNote.Text;
            System.Drawing.Font pFont = new System.Drawing.Font("Courier New", 12);

            int xPos = 0, yPos = 0;

            xPos = e.MarginBounds.Left;
            yPos = e.MarginBounds.Top;
            e.Graphics.DrawString(
                lines, pFont, System.Drawing.Brushes.Black, xPos, yPos);
        }

        /// <summary>
        /// Loads the stored page settings into the dialog and the print document. If assigning them
        /// throws, a "no printers installed" message is shown. The dialog opens in both cases and
        /// its result is returned.
        /// </summary>
        private DialogResult PrintSetup()
        {
            // Show the PageSetupDialog and save the PageSettings 
            // chosen by the user to the pgSettings object  
            System.Windows.Forms.PageSetupDialog PageSetup1 = new PageSetupDialog();
            try
            {
                PageSetup1.PageSettings = this.pgSettings;
                PageSetup1.AllowOrientation = true;
                PageSetup1.AllowMargins = true;
                this.printDoc.DefaultPageSettings = pgSettings;
            }
            catch (Exception)
            {
                MessageBox.Show("Brak zainstalowanych drukarek");
            }
            return PageSetup1.ShowDialog();
        }


        /// <summary>
        /// Previews the note print document; errors are written to the console only.
        /// </summary>
        private void btnPrevNot_Click(object sender, EventArgs e)
        {
            try
            {
                //Display the output dialog.
                PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
                printPreviewDialog1.Document = printDoc;
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Printing happens only if both page setup and the print dialog are confirmed with OK.
        /// </summary>
        private void btnPrintNot_Click(object sender, EventArgs e)
        {
            if (PrintSetup() == DialogResult.OK)
            {
                PrintDialog printDialog1 = new PrintDialog();
                printDialog1.Document = printDoc;
                if (printDialog1.ShowDialog() == DialogResult.OK)
                    printDoc.Print();
            }
        }

        #endregion

        #region TopMenu
        /// <summary>
        /// The id is captured before saving, because saving a new customer may change UserId. The
        /// tabs are enabled only when the customer was unsaved before this save.
        /// </summary>
        private void btTopSave_Click(object sender, EventArgs e)
        {
            int userId = this.UserId;
            SaveCustomerData();

            if (userId <= -1)
            {
                this.tabClients.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes the customer and closes the form.
        /// </summary>
        private void btTopDel_Click(object sender, EventArgs e)
        {
            DeleteCustomer();
            this.Close();
        }

        #endregion

        #region Attachements 

        /// <summary>
        /// Opens the attachments dialog for the customer, passing -1 to LoadAttachments. An unsaved
        /// customer must be saved first.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (this.UserId == -1)
            {
                if (MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                SaveCustomerData();
            }

            Attachments att = new Attachments();
            att.UserId = this.UserId;
            att.LoadAttachments(-1);
            att.ShowDialog();
        }
        #endregion

        #region OfeNear

        /// <summary>
        /// Opens the nearby-customers window without blocking, passing the main parent.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            CustomersNear cn = new CustomersNear(this.UserId, this.MainParent);
            cn.Show();
        }

        #endregion

        #region Report

        /// <summary>
        /// A report needs a saved customer. The report XML for UserId is built and shown with the
        /// named XML and XSL files, owned by this form.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (this.UserId == -1)
            {
                MessageBox.Show("Aby wykonać raport, zapisz najpierw dane o kliencie");
                return;
            }

            ReportView rv = new ReportView();
            string xmlContents = WeldeLio.ReportsXML.CustomerReport.GetReportXML(UserId, true);
            rv.Display(xmlContents, "CustomerReport.xml", "CustomerReport.xsl");

            rv.Show(this);
        }

        #endregion

        #region Hide

        /// <summary>
        /// Hands the full original tab list to the visibility dialog and disposes the dialog once
        /// it closes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            AppModules.Customer.CustomerTabsVisibility ctv = new CustomerTabsVisibility(this.tabPagesOrig);
            ctv.ShowDialog();
            ctv.Dispose();
        }

        #endregion

        #region Exit
        /// <summary>
        /// Brings the main window forward before closing this form.
        /// </summary>
        private void btTopExit_Click(object sender, EventArgs e)
        {
            this.MainParent.Activate();
            this.Close();
        }
        #endregion

        #region note edit

        private void rtxNote_TextChanged(object sender, EventArgs e)
        {
        }
        
        #endregion

        #region rtxMenu Strip
        /// <summary>
        /// Copy, cut and delete are enabled only when the note has selected text; paste and select
        /// all stay as they are.
        /// </summary>
        private void rtxMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            rtxNote.Focus();

            CopyToolStripMenuItem.Enabled = rtxNote.SelectedText.Length > 0;
            DeleteToolStripMenuItem.Enabled = rtxNote.SelectedText.Length > 0;
            CutToolStripMenuItem.Enabled = rtxNote.SelectedText.Length > 0;
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtxNote.Copy();
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtxNote.Paste();
        }

        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtxNote.Cut();
        }

        /// <summary>
        /// Deleting replaces the selection with an empty string.
        /// </summary>
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtxNote.SelectedText = "";
        }

        private void SelectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtxNote.SelectAll();
        }
        #endregion


        /// <summary>
        /// If the customer was not deleted and has unsaved changes, the user is asked before
        /// closing. Yes saves, No closes without saving and Cancel keeps the form open.
        /// </summary>
        private void CustomerData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!userDeleted && this.cdp.CheckChanges(user))
            {
                DialogResult dr = MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataSaveConfirmation, "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    SaveCustomerData();
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }


            // Runs even when closing was cancelled. If the main window shows the customer list,
            // the list is reloaded with this customer's id.
            if (MainParent.activeControl.GetType().Name == "CustomerList")
            {
                MainParent.LoadControl("CustomerList", UserId);
            }
        }
        #region telephone methods
        /// <summary>
        /// Selecting a phone row starts a Skype call to the number in its second column. Any
        /// failure is shown to the user and logged.
        /// </summary>
        private void lvTelephone_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.lvTelephone.SelectedItems.Count > 0)
                {
                    AppUtils.SkypeCall(lvTelephone.SelectedItems[0].SubItems[1].Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas próby połączenia przez skype. Sprawdź, czy program skype jest uruchomiony i czy masz wersję 3.0 lub nowszą oraz czy komputer podłączony jest do sieci Internet");
                Logging.Error("Skype error: ", ex);
            }
        }
        #endregion
    }
}
