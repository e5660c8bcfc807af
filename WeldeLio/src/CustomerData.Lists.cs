/*
 * Loads, lists and saves the records that hang off one customer in this form: relationships and
 * Uposazeni links, OFE membership, addresses, investment funds, policies, driving policies, bank
 * credits and property or other insurance. Many save paths share a guard: while UserId is -1 the
 * customer has no stored record, so the user is asked to save first, and SaveCustomerData creates
 * the record and sets UserId before the child record is written. The Bind methods query by UserId,
 * write ListView rows in place, drop leftover rows and set the filled flag for their tab. Arrays
 * such as address, credits, polices and driving keep the last query result, and selected ListView
 * indices index straight into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Telerik.Reporting;

using Castle.ActiveRecord;

using Possible.UI.Forms;

using WeldeLio.AppModules.Customer;
using WeldeLio.Data;

namespace WeldeLio
{
    public partial class CustomerData : Possible.UI.Forms.Form
    {
        /// <summary>
        /// Fills two grids. The first holds relations where this customer is the first party. The
        /// second holds relations where the customer is the second party, followed by one row per
        /// Uposazeni entry. Nothing is loaded for an unsaved customer. Each of the three queries
        /// has its own try block, so a failure in one is logged and the others still run.
        /// </summary>
        private void LoadCustomerRelationships()
        {
            // The flag is reset before loading, so the tab reads as empty unless at least one of
            // the queries below yields data.
            filled[tabRodzina.Name] = false;
            if (UserId != -1)
            {
                Logging.Debug("[customerdata] Loading relationships");
                
                try
                {
                    // Oznacza, że Klient jest pierwszą stroną w relacji
                    relationships = Relationship.FindByCustomer(UserId);
                    // A null result leaves the grid as it was, while an empty array clears it.
                    if (relationships != null)
                    {
                        if (relationships.Length > 0)
                        {
                            filled[tabRodzina.Name] = true;

                            Logging.Debug("Loaded: "+relationships.Length);

                            // Rows are cleared before the columns are set up again, so each reload
                            // starts from an empty three-column grid.
                            dgvRelationshipFirst.Rows.Clear();
                            dgvRelationshipFirst.ColumnCount = 3;
                            dgvRelationshipFirst.Columns[0].Name = "Id";
                            dgvRelationshipFirst.Columns[1].Name = "Klient";
                            dgvRelationshipFirst.Columns[2].Name = "Relacja";

                            for (int i = 0; i < relationships.Length; i++)
                            {
                                // Relations with no linked second customer get no row. The Id
                                // column shows SecondPerson and the Klient column shows that
                                // customer's ListValue.
                                if (relationships[i].SecondCustomer != null)
                                    dgvRelationshipFirst.Rows.Add(new[] {relationships[i].SecondPerson.ToString(), relationships[i].SecondCustomer.ListValue, relationships[i].RelationType});
                            }
                        }
                        else
                        {
                            dgvRelationshipFirst.Rows.Clear();
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.Error("[Relationships]: ", e);
                }

                try
                {
                    /* Oznacza, że Klient jest drugą stroną w relacji */
                    relationshipsOther = Relationship.FindBySecondCustomer(UserId);
                    if (relationshipsOther != null)
                    {
                        if (relationshipsOther.Length > 0)
                        {
                            filled[tabRodzina.Name] = true;

                            Logging.Debug("Loaded: " + relationshipsOther.Length);

                            dgvRelationshipSecond.Rows.Clear();
                            dgvRelationshipSecond.ColumnCount = 3;
                            dgvRelationshipSecond.Columns[0].Name = "Id";
                            dgvRelationshipSecond.Columns[1].Name = "Klient";
                            dgvRelationshipSecond.Columns[2].Name = "Relacja";
                            for (int i = 0; i < relationshipsOther.Length; i++)
                            {
                                // From the other side of the relation, each row shows the first
                                // party's person, customer text and relation type.
                                dgvRelationshipSecond.Rows.Add(new[] {relationshipsOther[i].FirstPerson.ToString(), relationshipsOther[i].FirstCustomer.ListValue, relationshipsOther[i].RelationType});
                            }
                        }
                        else
                        {
                            dgvRelationshipSecond.Rows.Clear();
                        }
                    }
                }
                catch(Exception e)
                {
                    Logging.Error("[RelationshipsOther]: ", e);
                }

                // Uposazeni rows are appended after the relationship rows in the second grid and
                // are not cleared first, so they follow whatever the block above wrote.
                try
                {
                    Uposazeni[] customerUposazeni = Uposazeni.FindByCustomer(UserId);
                    if (customerUposazeni != null)
                    {
                        // When the relationship query produced no rows, the second grid was never
                        // set up in this call, so the columns are created here before rows are
                        // added.
                        if (dgvRelationshipSecond.Columns.Count != 3)
                        {
                            dgvRelationshipSecond.ColumnCount = 3;
                            dgvRelationshipSecond.Columns[0].Name = "Id";
                            dgvRelationshipSecond.Columns[1].Name = "Klient";
                            dgvRelationshipSecond.Columns[2].Name = "Relacja";
                        }
                        foreach (Uposazeni uposaz in customerUposazeni)
                        {
                            // The tab counts as filled for each Uposazeni entry, even when its
                            // policy cannot be found below.
                            filled[tabRodzina.Name] = true;
                            // Each entry refers to a policy by its number. The row shows that
                            // policy's owner with the fixed label "Uposażony", and entries whose
                            // policy is missing are skipped.
                            Policy policy = Policy.FindByPolicyNumber(uposaz.PolicyNumber);
                            if (policy != null)
                                dgvRelationshipSecond.Rows.Add(new[] {policy.CustomerId.ToString(), policy.Customer.ListValue, "Uposażony"});
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.Error("[LoadUposazeni]: ", e);
                }
            }
        }

        /// <summary>
        /// Opens the EditOfe dialog modally for the Id of the company selected in cbOfes.
        /// BindComboOfe then reloads the combo so any changes show up. Any exception is logged and
        /// reported to the user.
        /// </summary>
        private void btnEditOfe_Click(object sender, EventArgs e)
        {
            try
            {
                EditOfe editOfe = null;
                if (cbOfes.SelectedItem != null)
                {
                    editOfe = new EditOfe((cbOfes.SelectedItem as OfeCompanyName).Id, this);
                }
                else
                {
                    editOfe = new EditOfe((cbOfes.SelectedItem as OfeCompanyName).Id, this);
                }
                editOfe.StartPosition = FormStartPosition.CenterScreen;
                editOfe.ShowDialog();
                BindComboOfe();
            }
            catch(Exception err)
            {
                Logging.Error("Edit ofe types error", err);
                MessageBox.Show("Wystąpił błąd podczas edycji OFE. Proszę sprónbować ponownie");
            }
        }

        private void btOfeSave_Click(object sender, EventArgs e)
        {
            SaveCustomerOFE();
        }

        /// <summary>
        /// Writes the OFE panel into ofeCompany. An existing record is updated. Otherwise a new one
        /// is created and tied to UserId. The panel is then reloaded through
        /// LoadCustomerOfeCompany.
        /// </summary>
        private void SaveCustomerOFE()
        {
            // If the user declines to save the customer first, nothing is written. If they agree,
            // SaveCustomerData assigns the UserId that a new OFE record needs.
            if (UserId == -1)
            {
                if (MessageBox.Show(Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                else
                    SaveCustomerData();
            }

            if (ofeCompany != null)
            {
                // Name stores the selected company's Id as a string, not its display text.
                // RewritenFrom below uses the same format.
                ofeCompany.Name = (cbOfes.SelectedItem as OfeCompanyName).Id.ToString();
                ofeCompany.StartDate = dtOfeStart.Value;
                ofeCompany.DeclarationNumber = tbOfeDeclarationNumber.Text;
                ofeCompany.New = !cbOfeNotNew.Checked;
                ofeCompany.Description = tbOfeDescription.Text;
                // When no source company is selected, RewritenFrom keeps its previous value
                // instead of being cleared.
                if (cbRewritenFrom.SelectedItem != null)
                {
                    ofeCompany.RewritenFrom = (cbRewritenFrom.SelectedItem as OfeCompanyName).Id.ToString();
                }
                // The three representative fields are copied only while the checkbox is ticked.
                // Otherwise they are nulled on the record and the text boxes are emptied too, so a
                // later save cannot write them back.
                if (cbPrzedstawicielUstawowy.Checked)
                {
                    ofeCompany.RFirstName = tbPUName.Text;
                    ofeCompany.RLastName = tbPULastName.Text;
                    ofeCompany.RIdent = tbPUIdent.Text;
                }
                else
                {
                    ofeCompany.RFirstName = null;
                    ofeCompany.RLastName = null;
                    ofeCompany.RIdent = null;
                    tbPUIdent.Text = "";
                    tbPULastName.Text = "";
                    tbPUName.Text = "";
                }
                ofeCompany.Save();
            }
            else
            {
                // With no company selected, the as-cast yields null and reading Id throws. The
                // catch turns this into a prompt to choose a company, and it returns before the
                // saved message and the reload.
                try
                {
                    ofeCompany = new OfeCompany();
                    ofeCompany.Name = (cbOfes.SelectedItem as OfeCompanyName).Id.ToString();
                    ofeCompany.StartDate = dtOfeStart.Value;
                    ofeCompany.DeclarationNumber = tbOfeDeclarationNumber.Text;
                    ofeCompany.New = !cbOfeNotNew.Checked;
                    ofeCompany.Description = tbOfeDescription.Text;
                    ofeCompany.CustomerId = UserId;
                    if (cbRewritenFrom.SelectedItem != null)
                    {
                        ofeCompany.RewritenFrom = (cbRewritenFrom.SelectedItem as OfeCompanyName).Id.ToString();
                    }
                    // A new record gets the representative fields only when the checkbox is
                    // ticked. Otherwise they stay unset.
                    if (cbPrzedstawicielUstawowy.Checked)
                    {
                        ofeCompany.RFirstName = tbPUName.Text;
                        ofeCompany.RLastName = tbPULastName.Text;
                        ofeCompany.RIdent = tbPUIdent.Text;
                    }
                    ofeCompany.Save();
                }
                catch (Exception)
                {
                    MessageBox.Show("Proszę wybrać Towarzystwo OFE przed zapisaniem zmian");
                    return;
                }
            }
            Message("Dane OFE zostały  zapisane");
            this.LoadCustomerOfeCompany();
        }

        private void btOfeDel_Click_1(object sender, EventArgs e)
        {
            // Setting ofeCompany to null after deleting it makes the next SaveCustomerOFE create a
            // fresh record instead of saving the deleted one. The inputs are then reset, and the
            // rewritten-from controls are hidden.
            if (ofeCompany != null)
            {
                ofeCompany.Delete();
                ofeCompany = null;
            }
            tbOfeDeclarationNumber.Text = "";
            tbOfeDescription.Text = "";
            cbOfes.SelectedIndex = -1;
            cbOfeNotNew.Checked = false;
            cbRewritenFrom.SelectedIndex = -1;
            cbRewritenFrom.Visible = false;
            lRewritenFrom.Visible = false;
        }

        /// <summary>
        /// Opens NewAddress modally to add an address and then rebinds the list. An unsaved
        /// customer is saved first, or the action is dropped if the user declines.
        /// </summary>
        private void ADDv2_Click(object sender, EventArgs e)
        {
            if (UserId == -1)
            {
                if (MessageBox.Show(Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                else
                    SaveCustomerData();
                // The customer is reloaded by UserId, so the dialog receives the stored record
                // with its assigned Id.
                user = Customer.Find(UserId);
            	var newAddress = new NewAddress(this, user){StartPosition = FormStartPosition.CenterScreen, Title = "Dodaj Adres"};
            	newAddress.ShowDialog();
                BindLvAddresses();
            }
            else
            {
                user = Customer.Find(UserId);
            	var newAddress = new NewAddress(this, user){StartPosition = FormStartPosition.CenterScreen, Title = "Dodaj Adres"};
            	newAddress.ShowDialog();
            	BindLvAddresses();
            }
        }

        /// <summary>
        /// index is a ListView position. It matches the address array because BindLvAddresses
        /// inserts one row per element in array order. An empty array or an index past the end does
        /// nothing.
        /// </summary>
        private void LoadCustomerAddressv2(int index)
        {
            if (address != null && address.Length > 0)
            {
                if (index < address.Length)
                {
                	user = Customer.Find(UserId);
                	var newAddress = new NewAddress(address[index], this, user){Title = "Edycja Adresu",  StartPosition = FormStartPosition.CenterScreen};
                	newAddress.ShowDialog();
                	BindLvAddresses();
                }
            }
        }

        private void Editv2_Click(object sender, EventArgs e)
        {
            // Needs a selected row. Without one, the user is only asked to pick an address.
            if(lvAddress.SelectedItems.Count > 0)
            {
                LoadCustomerAddressv2(lvAddress.SelectedItems[0].Index);
                BindLvAddresses();
            }
            else
            {
                MessageBox.Show("Wybierz Adres");
            }
        }

        private void lvAddress_DoubleClick(object sender, EventArgs e)
        {
            // The list is rebound even when nothing is selected.
            if(lvAddress.SelectedItems.Count > 0)
                LoadCustomerAddressv2(lvAddress.SelectedItems[0].Index);
        	BindLvAddresses();
        }

        private void Mapv2_Click(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count > 0)
            {
                // The selected row's position picks the matching element of address. The map
                // window is shown modeless, so this form stays usable.
                MapBrowser mapBrowser = new MapBrowser(address[lvAddress.SelectedItems[0].Index]);
                mapBrowser.Show();
            }
            else
            {
                MessageBox.Show("Wybierz Adres");
            }
        }
        /// <summary>
        /// Reloads the customer's addresses into lvAddress. When the customer has exactly one
        /// address, it becomes both MainAddressId and AddressId and the customer is updated. The
        /// main address row is drawn bold on beige.
        /// </summary>
        private void BindLvAddresses()
        {
            address = Address.FindByCustomer(UserId);
            if(address.Length == 1)
            {
                user.MainAddressId = address[0].Id;
                user.AddressId = address[0].Id;
                user.Update();
            }

            int i = 0;
            ListViewItem line;
            foreach (Address a in address)
            {
                try
                {
                    // Insert pushes old rows down instead of replacing them. For example, 3 old
                    // rows and 2 addresses give 5 rows, new at 0–1 and old at 2–4, and the loop
                    // after this one removes rows 4 down to 2.
                    line = lvAddress.Items.Insert(i++, a.Street);
                    line.SubItems.Add(new ListViewItem.ListViewSubItem(line, a.ZipCode));
                    line.SubItems.Add(new ListViewItem.ListViewSubItem(line, a.City));
                    line.SubItems.Add(new ListViewItem.ListViewSubItem(line, a.State));
                    // A failure building one row is logged and skipped. i has already advanced, so
                    // that partial row is kept.
                    line.SubItems.Add(new ListViewItem.ListViewSubItem(line, a.AddressType.Name));
                    if (user.MainAddressId == a.Id)
                    {
                        line.BackColor = Color.Beige;
                        line.ForeColor = Color.Black;
                        line.Font = new Font(Font, FontStyle.Bold);
                    }
                }
                catch(Exception e)
                {
                    Logging.Error("Binding customer address error",e);
                }
            }
            // Rows are removed from the end backwards, so indices not yet visited stay valid while
            // items are removed.
            for(int n = lvAddress.Items.Count-1; n >= i; n--)
                lvAddress.Items[n].Remove();
        }

        private void lvFunds_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The chosen position is stored in investmentIndex before loading, so later save or
            // delete actions in that tab act on the same element of investmentFunds. The three
            // double-click handlers below follow the same pattern for policies, credits and
            // driving policies.
            if (lvFunds.SelectedItems.Count > 0)
            {
                investmentIndex = lvFunds.SelectedItems[0].Index;
                LoadCustomerInvestmentFund(investmentIndex);
            }
        }

        private void lvPolices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvPolices.SelectedItems.Count > 0)
            {
                policesIndex = lvPolices.SelectedItems[0].Index;
                LoadCustomerPolices(policesIndex);
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                creditIndex = listView.SelectedItems[0].Index;
                LoadCustomerCredit(creditIndex);
            }
        }

        private void lvDriving_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvDriving.SelectedItems.Count > 0)
            {
                drivingIndex = lvDriving.SelectedItems[0].Index;
                LoadDrivingPolicy(drivingIndex);
            }
        }

        private void btFundNew_Click(object sender, EventArgs e)
        {
            // Index -1 and Id -1 open NewFund for a new fund. The form is given DeleteFund as its
            // delete callback, and the list is rebound once the modal dialog closes.
            investmentIndex = -1;
            var newFund = new NewFund()
                          	{
                          		Index = investmentIndex, 
								IsNew = true, 
								UserId = UserId, 
								Id = -1, 
								DeleteFund = DeleteFund, 
								StartPosition = FormStartPosition.CenterScreen
                          	};
            newFund.ShowDialog();
            BindLvFunds();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The dialog gets a freshly loaded customer, and the driving list is rebound after it
            // closes.
            user = Customer.Find(UserId);
        	var newPolicy = new NewDrivingPolicy(this, user){StartPosition = FormStartPosition.CenterScreen};
        	newPolicy.ShowDialog();
            BindLvDriving();
        }

        private void btCreditNew_Click(object sender, EventArgs e)
        {
            // newCredit tells SaveCustomerCredt, which the dialog calls back, to create a record
            // instead of overwriting credits[creditIndex].
            newCredit = true;
            var creditForm = new NewCredit()
                            	{
                            		SaveCustomerCredt = SaveCustomerCredt, 
									DeleteCredit = DeleteCustomerCredit, 
									StartPosition = FormStartPosition.CenterScreen
                            	};
            creditForm.ShowDialog(this);
            Message("Dane kredytu bankowego zostały zapisane");
            BindLvKredyty();
        }

        /// <summary>
        /// Lists policy number, start date and status name. policesIndex points at the last policy,
        /// so it is -1 when there are none. All statuses are fetched once and looked up per row
        /// through GetStatName.
        /// </summary>
        private void BindLvPolices()
        {
            polices =  Policy.FindByCustomer(UserId);
            policesIndex = polices.Length-1;
            var list = new List<PolicyStatus>();
            list.AddRange(PolicyStatus.FindAll());
            int i = 0;
            ListViewItem line;
            foreach (Policy p in polices)
            {
                line = lvPolices.Items.Insert(i++, p.PolicyNumber);
                line.SubItems.Add(new ListViewItem.ListViewSubItem(line, p.StartDate.ToShortDateString()));
                line.SubItems.Add(new ListViewItem.ListViewSubItem(line, GetStatName(list, p.Status)));
            }
            for (int n = lvPolices.Items.Count - 1; n >= i; n--)
                lvPolices.Items[n].Remove();

            if (lvPolices.Items.Count > 0)
            {
                filled[tabPolicies.Name] = true;
            } 
            else
            {
                filled[tabPolicies.Name] = false;
            }
        }

        /// <summary>
        /// Linear search by status Id. An Id that matches no status, for example 7 when no status
        /// has Id 7, gives "---".
        /// </summary>
        private string GetStatName(List<PolicyStatus> policyStatus, int p)
        {
            foreach (PolicyStatus pol in policyStatus)
            {
                if(pol.Id == p)
                    return pol.Status;
            }
            return "---";
        }
        
        /// <summary>
        /// Same refresh pattern as the other lists, with only the fund name as a column.
        /// investmentIndex ends on the last fund, or -1 when there are none.
        /// </summary>
        private void BindLvFunds()
        {
            investmentFunds =  InvestmentFund.FindByCustomer(UserId);
            investmentIndex = investmentFunds.Length-1;
            int i = 0;
            foreach (InvestmentFund f in investmentFunds)
                lvFunds.Items.Insert(i++, f.Name);

            for (int n = lvFunds.Items.Count - 1; n >= i; n--)
                lvFunds.Items[n].Remove();

            if (lvFunds.Items.Count > 0)
            {
                filled[tabFundusz.Name] = true;
            } 
            else
            {
                filled[tabFundusz.Name] = false;
            }
        }

        /// <summary>
        /// Lists number, start date, end date and type. A missing start date shows as blank.
        /// </summary>
        private void BindLvDriving()
        {
            driving =  DrivingInsurance.FindByCustomer(UserId);
            drivingIndex = driving.Length-1;
            DrivingPolicyType[] dpt = DrivingPolicyType.FindAll();
            int i = 0;
            string type = string.Empty;
            ListViewItem line;
            foreach (DrivingInsurance d in driving)
            {
                line = lvDriving.Items.Insert(i++, d.PolicyNumber);
                line.SubItems.Add(new ListViewItem.ListViewSubItem(line, d.PolicyStartDate.HasValue ? d.PolicyStartDate.Value.ToShortDateString() : ""));
                line.SubItems.Add(new ListViewItem.ListViewSubItem(line, d.PolicyEndDate.ToShortDateString()));
                if (d.PolicyType == -1)
                {
                    type = "---";
                }
                else
                {
                    // PolicyType is used as a position in the DrivingPolicyType.FindAll() array,
                    // not matched against an Id. So 2 reads the third type returned, and -1 means
                    // no type and shows "---".
                    type = dpt[d.PolicyType].Type;
                }
                line.SubItems.Add(new ListViewItem.ListViewSubItem(line, type));
            }
            for (int n = lvDriving.Items.Count - 1; n >= i; n--)
                lvDriving.Items[n].Remove();

            if (lvDriving.Items.Count > 0)
            {
                filled[tabDriving.Name] = true;
            } 
            else
            {
                filled[tabDriving.Name] = false;
            }
        }

        /// <summary>
        /// Unlike the other lists, this one is cleared and rebuilt from scratch. It also leaves
        /// creditIndex alone, so callers set it themselves afterwards.
        /// </summary>
        private void BindLvKredyty()
        {
            listView.Items.Clear();
            credits = Credit.FindByCustomer(UserId);
            int i = 0;
            ListViewItem line;
            foreach (Credit c in credits)
            {
                line = listView.Items.Insert(i++, c.Name);
                line.SubItems.Add(new ListViewItem.ListViewSubItem(line, c.CreditValue.ToString()));
                line.SubItems.Add(new ListViewItem.ListViewSubItem(line, c.InterestValue.ToString()));
            }
            if (listView.Items.Count > 0)
            {
                filled[tabKredyt.Name] = true;
            } 
            else
            {
                filled[tabKredyt.Name] = false;
            }
        }

        /// <summary>
        /// Callback from NewCredit that writes one credit. Values that fail to parse, using the
        /// current culture, leave CreditValue or InterestValue unassigned. When editing, the Id of
        /// credits[creditIndex] is copied in, so Save overwrites that record instead of adding one.
        /// </summary>
        public void SaveCustomerCredt(string bankName, string creditValue, string interestValue, string currency, string desc)
        {
            if (UserId == -1)
            {
                if (MessageBox.Show(Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                else
                    SaveCustomerData();
            }

            Credit credit = new Credit();
            credit.Currency = currency;
            credit.CustomerId = UserId;
            credit.Description = desc;
            credit.Name = bankName;

            double v = 0;
            if (double.TryParse(creditValue, out v))
            {
                credit.CreditValue = v;
            }

            float c = 0;
            if (float.TryParse(interestValue, out c))
            {
                credit.InterestValue = c;
            }

            if (!newCredit)
            {
                credit.Id = credits[creditIndex].Id;
            }

            credit.Save();
            // Resetting the flag makes later saves from the dialog edit the selected credit unless
            // btCreditNew sets it again.
            newCredit = false;
            BindLvKredyty();
        }
        public void DeleteCustomerCredit()
        {
                // After deleting, BindLvKredyty refreshes credits and the last remaining credit is
                // loaded. For example, deleting one of 3 leaves 2 and creditIndex becomes 1.
                // Deleting the only credit gives -1, and nothing is loaded.
                if (creditIndex >= 0)
                {
                    credits[creditIndex].Delete();
                    Message("Usunięto kredyt");
                    BindLvKredyty();
                    creditIndex = credits.Length - 1;
                    if (creditIndex > -1)
                    LoadCustomerCredit(creditIndex);
                }
        }

        public void SaveCustomerData()
        {
            // For a new customer, cdp copies the form into user, Create inserts it and assigns the
            // Id that becomes UserId, then the events list is set up and tabClients is enabled. An
            // existing customer is only updated. In both cases the note is taken from rtxNote and
            // saved.
            Logging.Debug("[customerdata] Saving customer data");
            if (UserId == -1)
            {
                cdp.SaveCustomerData(ref user);
                user.Create();
                UserId = user.Id;
                user.Note = rtxNote.Text;
                user.Save();
                customerEventsList.SetupCustomerEventsList(user, MainParent);
                tabClients.Enabled = true;
            }
            else
            {
                cdp.SaveCustomerData(ref user);
                user.Update();
            }
            user.Note = rtxNote.Text;
            user.Save();
            CustomerDataMain.DisableCustomerChecks = true;
        }
        
        /// <summary>
        /// Deletes the customer after confirmation, passing the attachments folder under the
        /// startup path named by the customer Id. A failure is reported and logged. Either way,
        /// UserId is reset to -1, userDeleted is set and the view switches to CustomerList.
        /// </summary>
        private void DeleteCustomer()
        {
            if (UserId != -1)
            {
                Logging.Debug("[customerdata] Deleting client");
                if (MessageBox.Show(Properties.Resources.CustomerDataDeleteConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                {
                    Customer cust =  Customer.Find(UserId);
                    if (cust != null)
                    {
                        try
                        {
                            cust.DeleteThisCustomer(Application.StartupPath + @"\attachments\" + cust.Id.ToString());
                            Logging.Debug("[customerlist] Customer deleted");
                        }
                        catch(Exception er)
                        {
                            MessageBox.Show("Nie można usunąć klienta " + cust.ListValue + " ponieważ jest osobą uposażoną innego klienta.");
                            Logging.Error("[customerlist] Can't delete customer: " + cust.Id.ToString() + " ", er);
                        }
                        UserId = -1;
                        userDeleted = true;
                        MainParent.LoadControl("CustomerList", UserId);
                    }
                }
            }
        }

        private void chkInsuranceM_CheckedChanged(object sender, EventArgs e)
        {
            // All property-insurance inputs, plus the save and collection-type buttons, follow the
            // checkbox together.
            this.tbInsuranceMCollection.Enabled = this.chkInsuranceM.Checked;
            this.tbInsuranceMCompany.Enabled = this.chkInsuranceM.Checked;
            this.tbInsuranceMSum.Enabled = this.chkInsuranceM.Checked;
            this.cbInsuranceMFrequency.Enabled = this.chkInsuranceM.Checked;
            this.dtInsuranceMDate.Enabled = this.chkInsuranceM.Checked;
            
            this.btInsuranceMSave.Enabled = this.chkInsuranceM.Checked;
            this.btInsuranceKCollectionType1.Enabled = this.chkInsuranceM.Checked;
        }

        private void btInsuranceMSave_Click(object sender, EventArgs e)
        {
            SaveInsuranceM();
        }

        /// <summary>
        /// Saves the property insurance, type 1, only when company, collection and sum are all
        /// filled in. Reusing insuranceM's Id makes Save overwrite the existing record. Afterwards
        /// the first type-1 record is loaded back into insuranceM.
        /// </summary>
        private void SaveInsuranceM()
        {
            if (UserId == -1)
            {
                if (MessageBox.Show(Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                else
                    SaveCustomerData();
            }

            if (tbInsuranceMCompany.Text != "" && tbInsuranceMCollection.Text != "" && tbInsuranceMSum.Text != "")
            {
                Insurance M = new Insurance();
                M.CustomerId = UserId;
                M.CreatedDate = dtInsuranceMDate.Value;
                M.InsuranceType = 1; /* 1 - majątkowe, 2 komunikacyjne, 3 osb*/
                M.Company = tbInsuranceMCompany.Text;
                // A Value of -1 from these inputs is stored as 0.
                M.SumValue = (tbInsuranceMSum.Value != -1) ? tbInsuranceMSum.Value : 0;
                M.CollectionValue = (tbInsuranceMCollection.Value != -1) ? tbInsuranceMCollection.Value : 0;
                // Frequency is the Id of the selected CollectionType, so a frequency must be
                // selected.
                M.Frequency = (cbInsuranceMFrequency.SelectedItem as CollectionType).Id;
                if (insuranceM != null)
                {
                    M.Id = insuranceM.Id;
                }
                M.Save();
                Message("Ubezpieczenie majątkowe zostało zapisane");
                insuranceM = Insurance.FindByType(UserId, 1)[0];
            }
        }

        private void btInsuranceOtherSave_Click(object sender, EventArgs e)
        {
            SaveInsuranceOther();
        }

        /// <summary>
        /// Keeps one free-text insurance note per customer. The Id of the loaded record is reused
        /// so Save updates it, and the first record found is loaded back afterwards.
        /// </summary>
        private void SaveInsuranceOther()
        {
            if (UserId == -1)
            {
                if (MessageBox.Show(Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                else
                    SaveCustomerData();
            }
            InsuranceOther insOther = new InsuranceOther();
            insOther.CustomerId = UserId;
            insOther.Description = tbInsuranceOther.Text;
            if (insuranceOther != null)
            {
                insOther.Id = insuranceOther.Id;
            }
            insOther.Save();
            Message("Dane ubezpieczenia zostały zapisane");
            insuranceOther = InsuranceOther.FindByCustomer(UserId)[0];
        }

        private void btInsuranceKNew_Click(object sender, EventArgs e)
        {
            // insuranceKIndex -1 marks the following save as a new driving insurance. The inputs
            // are reset, with the first frequency selected and today's date.
            insuranceKIndex = -1;
            tbInsuranceKSum.Text = "";
            tbInsuranceKCollection.Text = "";
            tbInsuranceKCompany.Text = "";
            cbInsuranceKFreq.SelectedIndex = 0;
            dtInsuranceKDate.Value = DateTime.Now;
            tbInsuranceKCompany.Focus();
        }

        private void btInsuranceKDel_Click(object sender, EventArgs e)
        {
            // Only runs when a record is selected. After deleting it, the type-2 records are
            // fetched again and bound to cbInsuranceK, and the last one is loaded. An empty array
            // gives index -1 passed to LoadCustomerInsuranceK, while a null result only resets the
            // index.
            if (insuranceKIndex >= 0)
            {
                if (MessageBox.Show(Properties.Resources.InsuranceKDeleteConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    insuranceK[insuranceKIndex].Delete();
                    Message("Ubezpieczenie komunikacyjne zostało usunięte");
                    insuranceK = Insurance.FindByType(UserId, 2);
                    cbInsuranceK.DataSource = insuranceK;
                    if (insuranceK != null)
                    {
                        insuranceKIndex = insuranceK.Length - 1;
                        LoadCustomerInsuranceK(insuranceKIndex);
                    }
                    else
                    {
                        insuranceKIndex = -1;
                    }
                }
            }
        }

        private void btInsuranceKSave_Click(object sender, EventArgs e)
        {
            // Saving the driving insurance is handled entirely by SaveInsuranceK.
            SaveInsuranceK();
        }
    }
}
