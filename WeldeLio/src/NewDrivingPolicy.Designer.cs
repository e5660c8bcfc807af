namespace WeldeLio
{
    partial class NewDrivingPolicy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDrivingPolicy));
            this.label28 = new System.Windows.Forms.Label();
            this.tbDesc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbYoungApprove = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbGlassInsurance = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtDrivingLicenceNumber = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAdditionalStuff = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbDiscounts = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btPolicyDelete = new Possible.UI.Forms.Button();
            this.btCompany = new Possible.UI.Forms.Button();
            this.btPolicySave = new Possible.UI.Forms.Button();
            this.cbCompany = new Possible.UI.Forms.ComboBox();
            this.cbChecks = new Possible.UI.Forms.ComboBox();
            this.DpCarTechnicalExaminationDate = new Possible.UI.Forms.DatePicker();
            this.tbNumber = new Possible.UI.Forms.TextBox();
            this.btChecks = new Possible.UI.Forms.Button();
            this.label32 = new Possible.UI.Forms.Label();
            this.DpDrivingLicenceDate = new Possible.UI.Forms.DatePicker();
            this.tbProductionYear = new Possible.UI.Forms.TextBox();
            this.label31 = new Possible.UI.Forms.Label();
            this.tbEngine = new Possible.UI.Forms.TextBox();
            this.dpEndDate = new Possible.UI.Forms.DatePicker();
            this.label12 = new Possible.UI.Forms.Label();
            this.btPayment = new Possible.UI.Forms.Button();
            this.cbPayType = new Possible.UI.Forms.ComboBox();
            this.btRaport = new Possible.UI.Forms.Button();
            this.label22 = new Possible.UI.Forms.Label();
            this.tbPaymentHeight = new Possible.UI.Forms.TextBox();
            this.DpCarFirstRegistrationDate = new Possible.UI.Forms.DatePicker();
            this.tbProvision = new Possible.UI.Forms.TextBox();
            this.label14 = new Possible.UI.Forms.Label();
            this.tbBaseValue = new Possible.UI.Forms.TextBox();
            this.label13 = new Possible.UI.Forms.Label();
            this.tbCarValue = new Possible.UI.Forms.TextBox();
            this.label23 = new Possible.UI.Forms.Label();
            this.label27 = new Possible.UI.Forms.Label();
            this.cbInsuranceType = new Possible.UI.Forms.ComboBox();
            this.tbKeysCount = new Possible.UI.Forms.TextBox();
            this.tbRegistrationNumber = new Possible.UI.Forms.TextBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.btInsuranceType = new Possible.UI.Forms.Button();
            this.tbVINNumber = new Possible.UI.Forms.TextBox();
            this.cbCarType = new Possible.UI.Forms.ComboBox();
            this.btCarModel = new Possible.UI.Forms.Button();
            this.btPolicyType = new Possible.UI.Forms.Button();
            this.cbCarModel = new Possible.UI.Forms.ComboBox();
            this.cbPolicyType = new Possible.UI.Forms.ComboBox();
            this.btEditPolicyNumber = new Possible.UI.Forms.Button();
            this.label21 = new Possible.UI.Forms.Label();
            this.btCarName = new Possible.UI.Forms.Button();
            this.cbCarName = new Possible.UI.Forms.ComboBox();
            this.label62 = new Possible.UI.Forms.Label();
            this.label29 = new Possible.UI.Forms.Label();
            this.tbPolicyNumber = new Possible.UI.Forms.TextBox();
            this.label30 = new Possible.UI.Forms.Label();
            this.tbRegName = new System.Windows.Forms.TextBox();
            this.label34 = new Possible.UI.Forms.Label();
            this.tbRegPR = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvRegAddress = new Possible.UI.Forms.ListView();
            this.Street = new System.Windows.Forms.ColumnHeader();
            this.Postal = new System.Windows.Forms.ColumnHeader();
            this.City = new System.Windows.Forms.ColumnHeader();
            this.State = new System.Windows.Forms.ColumnHeader();
            this.button1 = new Possible.UI.Forms.Button();
            this.label37 = new Possible.UI.Forms.Label();
            this.label36 = new Possible.UI.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvOwnAddress = new Possible.UI.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.button2 = new Possible.UI.Forms.Button();
            this.tbOwnerName = new System.Windows.Forms.TextBox();
            this.label33 = new Possible.UI.Forms.Label();
            this.tbOwnerPR = new System.Windows.Forms.TextBox();
            this.label35 = new Possible.UI.Forms.Label();
            this.label38 = new Possible.UI.Forms.Label();
            this.dpStartDate = new Possible.UI.Forms.DatePicker();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(2, 493);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 13);
            this.label28.TabIndex = 126;
            this.label28.Text = "Numer prawa jazdy:";
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(135, 545);
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(440, 25);
            this.tbDesc.TabIndex = 124;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 242);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 99;
            this.label4.Text = "Rodzaj pojazdu:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(249, 302);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 109;
            this.label9.Text = "L. kluczy:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(546, 386);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(30, 16);
            this.label26.TabIndex = 115;
            this.label26.Text = "zł";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(249, 386);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(30, 16);
            this.label25.TabIndex = 114;
            this.label25.Text = "zł";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(313, 388);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(124, 13);
            this.label24.TabIndex = 112;
            this.label24.Text = "Całk. wysokość składki:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(357, 465);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 13);
            this.label20.TabIndex = 123;
            this.label20.Text = "Nr wniosku:";
            // 
            // cbYoungApprove
            // 
            this.cbYoungApprove.AutoSize = true;
            this.cbYoungApprove.Location = new System.Drawing.Point(294, 359);
            this.cbYoungApprove.Name = "cbYoungApprove";
            this.cbYoungApprove.Size = new System.Drawing.Size(45, 17);
            this.cbYoungApprove.TabIndex = 110;
            this.cbYoungApprove.Text = "Tak";
            this.cbYoungApprove.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(174, 353);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 26);
            this.label7.TabIndex = 109;
            this.label7.Text = "Upoważnienie osób małoletnich:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbGlassInsurance
            // 
            this.cbGlassInsurance.AutoSize = true;
            this.cbGlassInsurance.Location = new System.Drawing.Point(135, 359);
            this.cbGlassInsurance.Name = "cbGlassInsurance";
            this.cbGlassInsurance.Size = new System.Drawing.Size(45, 17);
            this.cbGlassInsurance.TabIndex = 0;
            this.cbGlassInsurance.Text = "Tak";
            this.cbGlassInsurance.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(2, 388);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 13);
            this.label11.TabIndex = 111;
            this.label11.Text = "Wartość do wyceny:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 360);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 13);
            this.label8.TabIndex = 108;
            this.label8.Text = "Ubezpieczenie szyb:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 324);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 13);
            this.label6.TabIndex = 106;
            this.label6.Text = "Wyposażenie dodatkowe:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(317, 520);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 13);
            this.label17.TabIndex = 119;
            this.label17.Text = "Raty:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 298);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 13);
            this.label5.TabIndex = 104;
            this.label5.Text = "Numer rejestracyjny:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(346, 242);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 99;
            this.label3.Text = "Numer VIN:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtDrivingLicenceNumber
            // 
            this.TxtDrivingLicenceNumber.Location = new System.Drawing.Point(135, 490);
            this.TxtDrivingLicenceNumber.Multiline = true;
            this.TxtDrivingLicenceNumber.Name = "TxtDrivingLicenceNumber";
            this.TxtDrivingLicenceNumber.Size = new System.Drawing.Size(75, 20);
            this.TxtDrivingLicenceNumber.TabIndex = 118;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(221, 441);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 13);
            this.label10.TabIndex = 97;
            this.label10.Text = "Rok produkcji:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(356, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 13);
            this.label16.TabIndex = 100;
            this.label16.Text = "Rodzaj polisy:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 271);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 98;
            this.label2.Text = "Wariant ubezpieczenia:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAdditionalStuff
            // 
            this.tbAdditionalStuff.Location = new System.Drawing.Point(135, 321);
            this.tbAdditionalStuff.Multiline = true;
            this.tbAdditionalStuff.Name = "tbAdditionalStuff";
            this.tbAdditionalStuff.Size = new System.Drawing.Size(439, 30);
            this.tbAdditionalStuff.TabIndex = 105;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(2, 522);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 13);
            this.label19.TabIndex = 122;
            this.label19.Text = "Towarzystwo:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 548);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 13);
            this.label18.TabIndex = 121;
            this.label18.Text = "Opis:";
            // 
            // tbDiscounts
            // 
            this.tbDiscounts.Location = new System.Drawing.Point(135, 464);
            this.tbDiscounts.Multiline = true;
            this.tbDiscounts.Name = "tbDiscounts";
            this.tbDiscounts.Size = new System.Drawing.Size(214, 20);
            this.tbDiscounts.TabIndex = 117;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 467);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(103, 13);
            this.label15.TabIndex = 116;
            this.label15.Text = "Zastosowane zniżki:";
            // 
            // btPolicyDelete
            // 
            this.btPolicyDelete.Image = ((System.Drawing.Image)(resources.GetObject("btPolicyDelete.Image")));
            this.btPolicyDelete.Location = new System.Drawing.Point(274, 576);
            this.btPolicyDelete.Name = "btPolicyDelete";
            this.btPolicyDelete.Size = new System.Drawing.Size(92, 34);
            this.btPolicyDelete.Skin = null;
            this.btPolicyDelete.Special = null;
            this.btPolicyDelete.TabIndex = 64;
            this.btPolicyDelete.Text = "Usuń";
            this.btPolicyDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPolicyDelete.UseSkinning = false;
            this.btPolicyDelete.UseVisualStyleBackColor = true;
            this.btPolicyDelete.Click += new System.EventHandler(this.btPolicyDelete_Click);
            // 
            // btCompany
            // 
            this.btCompany.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
            this.btCompany.Location = new System.Drawing.Point(274, 517);
            this.btCompany.Name = "btCompany";
            this.btCompany.Size = new System.Drawing.Size(36, 22);
            this.btCompany.Skin = null;
            this.btCompany.Special = null;
            this.btCompany.TabIndex = 106;
            this.btCompany.UseSkinning = false;
            this.btCompany.UseVisualStyleBackColor = true;
            this.btCompany.Click += new System.EventHandler(this.btCompany_Click);
            // 
            // btPolicySave
            // 
            this.btPolicySave.Image = ((System.Drawing.Image)(resources.GetObject("btPolicySave.Image")));
            this.btPolicySave.Location = new System.Drawing.Point(135, 576);
            this.btPolicySave.Name = "btPolicySave";
            this.btPolicySave.Size = new System.Drawing.Size(98, 34);
            this.btPolicySave.Skin = null;
            this.btPolicySave.Special = null;
            this.btPolicySave.TabIndex = 63;
            this.btPolicySave.Text = "Zapisz";
            this.btPolicySave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPolicySave.UseSkinning = false;
            this.btPolicySave.UseVisualStyleBackColor = true;
            this.btPolicySave.Click += new System.EventHandler(this.btPolicySave_Click);
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.FormattingEnabled = true;
            this.cbCompany.Location = new System.Drawing.Point(135, 517);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(128, 21);
            this.cbCompany.TabIndex = 105;
            // 
            // cbChecks
            // 
            this.cbChecks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChecks.FormattingEnabled = true;
            this.cbChecks.Location = new System.Drawing.Point(363, 517);
            this.cbChecks.Name = "cbChecks";
            this.cbChecks.Size = new System.Drawing.Size(170, 21);
            this.cbChecks.TabIndex = 104;
            // 
            // DpCarTechnicalExaminationDate
            // 
            this.DpCarTechnicalExaminationDate.Location = new System.Drawing.Point(478, 488);
            this.DpCarTechnicalExaminationDate.Name = "DpCarTechnicalExaminationDate";
            this.DpCarTechnicalExaminationDate.Size = new System.Drawing.Size(98, 22);
            this.DpCarTechnicalExaminationDate.TabIndex = 122;
            this.DpCarTechnicalExaminationDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DpCarTechnicalExaminationDate.Load += new System.EventHandler(this.DpCarTechnicalExaminationDate_Load);
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(426, 462);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(148, 20);
            this.tbNumber.TabIndex = 124;
            // 
            // btChecks
            // 
            this.btChecks.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
            this.btChecks.Location = new System.Drawing.Point(539, 515);
            this.btChecks.Name = "btChecks";
            this.btChecks.Size = new System.Drawing.Size(36, 23);
            this.btChecks.Skin = null;
            this.btChecks.Special = null;
            this.btChecks.TabIndex = 105;
            this.btChecks.UseSkinning = false;
            this.btChecks.UseVisualStyleBackColor = true;
            this.btChecks.Click += new System.EventHandler(this.btChecks_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(400, 493);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(81, 13);
            this.label32.TabIndex = 121;
            this.label32.Text = "Data bad. tech.";
            // 
            // DpDrivingLicenceDate
            // 
            this.DpDrivingLicenceDate.Location = new System.Drawing.Point(303, 490);
            this.DpDrivingLicenceDate.Name = "DpDrivingLicenceDate";
            this.DpDrivingLicenceDate.Size = new System.Drawing.Size(102, 22);
            this.DpDrivingLicenceDate.TabIndex = 120;
            this.DpDrivingLicenceDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DpDrivingLicenceDate.Load += new System.EventHandler(this.DpDrivingLicenceDate_Load);
            // 
            // tbProductionYear
            // 
            this.tbProductionYear.ForeColor = System.Drawing.Color.Black;
            this.tbProductionYear.Location = new System.Drawing.Point(303, 438);
            this.tbProductionYear.Name = "tbProductionYear";
            this.tbProductionYear.Size = new System.Drawing.Size(46, 20);
            this.tbProductionYear.TabIndex = 96;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(221, 493);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 13);
            this.label31.TabIndex = 119;
            this.label31.Text = "Data wydania:";
            // 
            // tbEngine
            // 
            this.tbEngine.Location = new System.Drawing.Point(135, 438);
            this.tbEngine.Name = "tbEngine";
            this.tbEngine.Size = new System.Drawing.Size(75, 20);
            this.tbEngine.TabIndex = 116;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Location = new System.Drawing.Point(480, 438);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(96, 22);
            this.dpEndDate.TabIndex = 100;
            this.dpEndDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dpEndDate.Load += new System.EventHandler(this.dpEndDate_Load);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(351, 441);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 13);
            this.label12.TabIndex = 94;
            this.label12.Text = "Koniec ważności polisy:";
            // 
            // btPayment
            // 
            this.btPayment.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
            this.btPayment.Location = new System.Drawing.Point(252, 409);
            this.btPayment.Name = "btPayment";
            this.btPayment.Size = new System.Drawing.Size(36, 23);
            this.btPayment.Skin = null;
            this.btPayment.Special = null;
            this.btPayment.TabIndex = 96;
            this.btPayment.UseSkinning = false;
            this.btPayment.UseVisualStyleBackColor = true;
            this.btPayment.Click += new System.EventHandler(this.btPayment_Click);
            // 
            // cbPayType
            // 
            this.cbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayType.FormattingEnabled = true;
            this.cbPayType.Location = new System.Drawing.Point(135, 411);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(96, 21);
            this.cbPayType.TabIndex = 99;
            // 
            // btRaport
            // 
            this.btRaport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btRaport.Location = new System.Drawing.Point(520, 357);
            this.btRaport.Name = "btRaport";
            this.btRaport.Size = new System.Drawing.Size(54, 22);
            this.btRaport.Skin = null;
            this.btRaport.Special = null;
            this.btRaport.TabIndex = 114;
            this.btRaport.Text = "Wydruk";
            this.btRaport.UseSkinning = false;
            this.btRaport.UseVisualStyleBackColor = true;
            this.btRaport.Click += new System.EventHandler(this.btRaport_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(499, 362);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(15, 13);
            this.label22.TabIndex = 113;
            this.label22.Text = "%";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPaymentHeight
            // 
            this.tbPaymentHeight.Location = new System.Drawing.Point(442, 385);
            this.tbPaymentHeight.Name = "tbPaymentHeight";
            this.tbPaymentHeight.Size = new System.Drawing.Size(104, 20);
            this.tbPaymentHeight.TabIndex = 113;
            this.tbPaymentHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DpCarFirstRegistrationDate
            // 
            this.DpCarFirstRegistrationDate.Location = new System.Drawing.Point(442, 294);
            this.DpCarFirstRegistrationDate.Name = "DpCarFirstRegistrationDate";
            this.DpCarFirstRegistrationDate.Size = new System.Drawing.Size(134, 25);
            this.DpCarFirstRegistrationDate.TabIndex = 112;
            this.DpCarFirstRegistrationDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DpCarFirstRegistrationDate.Load += new System.EventHandler(this.DpCarFirstRegistrationDate_Load);
            // 
            // tbProvision
            // 
            this.tbProvision.Location = new System.Drawing.Point(442, 357);
            this.tbProvision.Name = "tbProvision";
            this.tbProvision.Size = new System.Drawing.Size(56, 20);
            this.tbProvision.TabIndex = 112;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(2, 441);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Pojemność silnika:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBaseValue
            // 
            this.tbBaseValue.Location = new System.Drawing.Point(135, 385);
            this.tbBaseValue.Name = "tbBaseValue";
            this.tbBaseValue.Size = new System.Drawing.Size(108, 20);
            this.tbBaseValue.TabIndex = 111;
            this.tbBaseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(2, 414);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Rodzaj płatności:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCarValue
            // 
            this.tbCarValue.Location = new System.Drawing.Point(442, 268);
            this.tbCarValue.Name = "tbCarValue";
            this.tbCarValue.Size = new System.Drawing.Size(133, 20);
            this.tbCarValue.TabIndex = 97;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(346, 360);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(49, 13);
            this.label23.TabIndex = 111;
            this.label23.Text = "Prowizja:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(346, 298);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(84, 13);
            this.label27.TabIndex = 111;
            this.label27.Text = "Data pier. rejest:";
            // 
            // cbInsuranceType
            // 
            this.cbInsuranceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsuranceType.FormattingEnabled = true;
            this.cbInsuranceType.Location = new System.Drawing.Point(135, 268);
            this.cbInsuranceType.Name = "cbInsuranceType";
            this.cbInsuranceType.Size = new System.Drawing.Size(133, 21);
            this.cbInsuranceType.TabIndex = 99;
            // 
            // tbKeysCount
            // 
            this.tbKeysCount.Location = new System.Drawing.Point(303, 295);
            this.tbKeysCount.Name = "tbKeysCount";
            this.tbKeysCount.Size = new System.Drawing.Size(22, 20);
            this.tbKeysCount.TabIndex = 110;
            // 
            // tbRegistrationNumber
            // 
            this.tbRegistrationNumber.ForeColor = System.Drawing.Color.Black;
            this.tbRegistrationNumber.Location = new System.Drawing.Point(135, 295);
            this.tbRegistrationNumber.Name = "tbRegistrationNumber";
            this.tbRegistrationNumber.Size = new System.Drawing.Size(93, 20);
            this.tbRegistrationNumber.TabIndex = 97;
            this.tbRegistrationNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRegistrationNumber_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(346, 271);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 94;
            this.label1.Text = "Wartość pojazdu:";
            // 
            // btInsuranceType
            // 
            this.btInsuranceType.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
            this.btInsuranceType.Location = new System.Drawing.Point(293, 266);
            this.btInsuranceType.Name = "btInsuranceType";
            this.btInsuranceType.Size = new System.Drawing.Size(48, 23);
            this.btInsuranceType.Skin = null;
            this.btInsuranceType.Special = null;
            this.btInsuranceType.TabIndex = 96;
            this.btInsuranceType.UseSkinning = false;
            this.btInsuranceType.UseVisualStyleBackColor = true;
            this.btInsuranceType.Click += new System.EventHandler(this.btInsuranceType_Click);
            // 
            // tbVINNumber
            // 
            this.tbVINNumber.ForeColor = System.Drawing.Color.Black;
            this.tbVINNumber.Location = new System.Drawing.Point(442, 238);
            this.tbVINNumber.Name = "tbVINNumber";
            this.tbVINNumber.Size = new System.Drawing.Size(132, 20);
            this.tbVINNumber.TabIndex = 100;
            this.tbVINNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbVINNumber_KeyUp);
            this.tbVINNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVINNumber_KeyPress);
            // 
            // cbCarType
            // 
            this.cbCarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCarType.FormattingEnabled = true;
            this.cbCarType.Location = new System.Drawing.Point(135, 239);
            this.cbCarType.Name = "cbCarType";
            this.cbCarType.Size = new System.Drawing.Size(133, 21);
            this.cbCarType.TabIndex = 101;
            // 
            // btCarModel
            // 
            this.btCarModel.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
            this.btCarModel.Location = new System.Drawing.Point(539, 208);
            this.btCarModel.Name = "btCarModel";
            this.btCarModel.Size = new System.Drawing.Size(36, 23);
            this.btCarModel.Skin = null;
            this.btCarModel.Special = null;
            this.btCarModel.TabIndex = 102;
            this.btCarModel.UseSkinning = false;
            this.btCarModel.UseVisualStyleBackColor = true;
            this.btCarModel.Click += new System.EventHandler(this.btCarModel_Click);
            // 
            // btPolicyType
            // 
            this.btPolicyType.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
            this.btPolicyType.Location = new System.Drawing.Point(293, 237);
            this.btPolicyType.Name = "btPolicyType";
            this.btPolicyType.Size = new System.Drawing.Size(48, 23);
            this.btPolicyType.Skin = null;
            this.btPolicyType.Special = null;
            this.btPolicyType.TabIndex = 96;
            this.btPolicyType.UseSkinning = false;
            this.btPolicyType.UseVisualStyleBackColor = true;
            this.btPolicyType.Click += new System.EventHandler(this.btPolicyType_Click);
            // 
            // cbCarModel
            // 
            this.cbCarModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCarModel.FormattingEnabled = true;
            this.cbCarModel.Location = new System.Drawing.Point(442, 210);
            this.cbCarModel.Name = "cbCarModel";
            this.cbCarModel.Size = new System.Drawing.Size(93, 21);
            this.cbCarModel.TabIndex = 103;
            // 
            // cbPolicyType
            // 
            this.cbPolicyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPolicyType.FormattingEnabled = true;
            this.cbPolicyType.Location = new System.Drawing.Point(452, 12);
            this.cbPolicyType.Name = "cbPolicyType";
            this.cbPolicyType.Size = new System.Drawing.Size(124, 21);
            this.cbPolicyType.TabIndex = 1;
            // 
            // btEditPolicyNumber
            // 
            this.btEditPolicyNumber.Location = new System.Drawing.Point(274, 10);
            this.btEditPolicyNumber.Name = "btEditPolicyNumber";
            this.btEditPolicyNumber.Size = new System.Drawing.Size(47, 23);
            this.btEditPolicyNumber.Skin = null;
            this.btEditPolicyNumber.Special = null;
            this.btEditPolicyNumber.TabIndex = 101;
            this.btEditPolicyNumber.Text = "Edytuj";
            this.btEditPolicyNumber.UseSkinning = false;
            this.btEditPolicyNumber.UseVisualStyleBackColor = true;
            this.btEditPolicyNumber.Visible = false;
            this.btEditPolicyNumber.Click += new System.EventHandler(this.btEditPolicyNumber_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(346, 214);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 13);
            this.label21.TabIndex = 101;
            this.label21.Text = "Model pojazdu:";
            // 
            // btCarName
            // 
            this.btCarName.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
            this.btCarName.Location = new System.Drawing.Point(292, 209);
            this.btCarName.Name = "btCarName";
            this.btCarName.Size = new System.Drawing.Size(48, 23);
            this.btCarName.Skin = null;
            this.btCarName.Special = null;
            this.btCarName.TabIndex = 98;
            this.btCarName.UseSkinning = false;
            this.btCarName.UseVisualStyleBackColor = true;
            this.btCarName.Click += new System.EventHandler(this.btCarName_Click);
            // 
            // cbCarName
            // 
            this.cbCarName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCarName.FormattingEnabled = true;
            this.cbCarName.Location = new System.Drawing.Point(135, 209);
            this.cbCarName.Name = "cbCarName";
            this.cbCarName.Size = new System.Drawing.Size(133, 21);
            this.cbCarName.TabIndex = 100;
            this.cbCarName.SelectedIndexChanged += new System.EventHandler(this.cbCarName_SelectedIndexChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(2, 214);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(80, 13);
            this.label62.TabIndex = 94;
            this.label62.Text = "Marka pojazdu:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(2, 12);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 13);
            this.label29.TabIndex = 25;
            this.label29.Text = "Numer polisy:";
            // 
            // tbPolicyNumber
            // 
            this.tbPolicyNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbPolicyNumber.Location = new System.Drawing.Point(135, 12);
            this.tbPolicyNumber.MaxLength = 50;
            this.tbPolicyNumber.Name = "tbPolicyNumber";
            this.tbPolicyNumber.Size = new System.Drawing.Size(133, 20);
            this.tbPolicyNumber.TabIndex = 0;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 22);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(104, 13);
            this.label30.TabIndex = 25;
            this.label30.Text = "Nazwisko lub nazwa";
            // 
            // tbRegName
            // 
            this.tbRegName.Location = new System.Drawing.Point(130, 19);
            this.tbRegName.Name = "tbRegName";
            this.tbRegName.Size = new System.Drawing.Size(175, 20);
            this.tbRegName.TabIndex = 2;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(325, 22);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 13);
            this.label34.TabIndex = 25;
            this.label34.Text = "PESEL lub REGON";
            // 
            // tbRegPR
            // 
            this.tbRegPR.Location = new System.Drawing.Point(438, 19);
            this.tbRegPR.Name = "tbRegPR";
            this.tbRegPR.Size = new System.Drawing.Size(133, 20);
            this.tbRegPR.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvRegAddress);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.tbRegName);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.tbRegPR);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Location = new System.Drawing.Point(5, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(609, 78);
            this.groupBox1.TabIndex = 128;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Posiadacz dowodu rejestracyjnego";
            // 
            // lvRegAddress
            // 
            this.lvRegAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Street,
            this.Postal,
            this.City,
            this.State});
            this.lvRegAddress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvRegAddress.Location = new System.Drawing.Point(130, 45);
            this.lvRegAddress.MultiSelect = false;
            this.lvRegAddress.Name = "lvRegAddress";
            this.lvRegAddress.Size = new System.Drawing.Size(398, 23);
            this.lvRegAddress.TabIndex = 3;
            this.lvRegAddress.UseCompatibleStateImageBehavior = false;
            this.lvRegAddress.View = System.Windows.Forms.View.Details;
            // 
            // Street
            // 
            this.Street.Width = 110;
            // 
            // Postal
            // 
            this.Postal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Postal.Width = 50;
            // 
            // City
            // 
            this.City.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.City.Width = 110;
            // 
            // State
            // 
            this.State.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.State.Width = 120;
            // 
            // button1
            // 
            this.button1.Image = global::WeldeLio.Properties.Resources.address_book_new;
            this.button1.Location = new System.Drawing.Point(534, 45);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(36, 23);
            this.button1.Skin = null;
            this.button1.Special = null;
            this.button1.TabIndex = 129;
            this.button1.UseSkinning = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 50);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(34, 13);
            this.label37.TabIndex = 25;
            this.label37.Text = "Adres";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(7, 50);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(34, 13);
            this.label36.TabIndex = 25;
            this.label36.Text = "Adres";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvOwnAddress);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.tbOwnerName);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.tbOwnerPR);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Location = new System.Drawing.Point(5, 122);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(609, 78);
            this.groupBox2.TabIndex = 128;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Właściciel pojazdu";
            // 
            // lvOwnAddress
            // 
            this.lvOwnAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvOwnAddress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvOwnAddress.Location = new System.Drawing.Point(130, 45);
            this.lvOwnAddress.MultiSelect = false;
            this.lvOwnAddress.Name = "lvOwnAddress";
            this.lvOwnAddress.Size = new System.Drawing.Size(398, 23);
            this.lvOwnAddress.TabIndex = 6;
            this.lvOwnAddress.UseCompatibleStateImageBehavior = false;
            this.lvOwnAddress.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 120;
            // 
            // button2
            // 
            this.button2.Image = global::WeldeLio.Properties.Resources.address_book_new;
            this.button2.Location = new System.Drawing.Point(534, 45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(36, 23);
            this.button2.Skin = null;
            this.button2.Special = null;
            this.button2.TabIndex = 129;
            this.button2.UseSkinning = false;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tbOwnerName
            // 
            this.tbOwnerName.Location = new System.Drawing.Point(130, 19);
            this.tbOwnerName.Name = "tbOwnerName";
            this.tbOwnerName.Size = new System.Drawing.Size(175, 20);
            this.tbOwnerName.TabIndex = 4;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 22);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(104, 13);
            this.label33.TabIndex = 25;
            this.label33.Text = "Nazwisko lub nazwa";
            // 
            // tbOwnerPR
            // 
            this.tbOwnerPR.Location = new System.Drawing.Point(437, 19);
            this.tbOwnerPR.Name = "tbOwnerPR";
            this.tbOwnerPR.Size = new System.Drawing.Size(133, 20);
            this.tbOwnerPR.TabIndex = 5;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(324, 22);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(100, 13);
            this.label35.TabIndex = 25;
            this.label35.Text = "PESEL lub REGON";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(351, 414);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(107, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "Data zawarcia polisy:";
            // 
            // dpStartDate
            // 
            this.dpStartDate.Location = new System.Drawing.Point(480, 411);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(96, 22);
            this.dpStartDate.TabIndex = 100;
            this.dpStartDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dpStartDate.Load += new System.EventHandler(this.dpStartDate_Load);
            // 
            // NewDrivingPolicy
            // 
            this.AcceptButton = this.btPolicySave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 620);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btPolicyDelete);
            this.Controls.Add(this.btCompany);
            this.Controls.Add(this.btPolicySave);
            this.Controls.Add(this.tbDesc);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.cbChecks);
            this.Controls.Add(this.DpCarTechnicalExaminationDate);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.btChecks);
            this.Controls.Add(this.tbDiscounts);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.DpDrivingLicenceDate);
            this.Controls.Add(this.tbProductionYear);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.TxtDrivingLicenceNumber);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbEngine);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btPayment);
            this.Controls.Add(this.cbPayType);
            this.Controls.Add(this.btRaport);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.tbPaymentHeight);
            this.Controls.Add(this.DpCarFirstRegistrationDate);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.tbProvision);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbBaseValue);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbCarValue);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cbYoungApprove);
            this.Controls.Add(this.cbInsuranceType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbKeysCount);
            this.Controls.Add(this.tbRegistrationNumber);
            this.Controls.Add(this.cbGlassInsurance);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btInsuranceType);
            this.Controls.Add(this.tbVINNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbCarType);
            this.Controls.Add(this.btCarModel);
            this.Controls.Add(this.btPolicyType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbCarModel);
            this.Controls.Add(this.tbAdditionalStuff);
            this.Controls.Add(this.cbPolicyType);
            this.Controls.Add(this.btEditPolicyNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btCarName);
            this.Controls.Add(this.cbCarName);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.tbPolicyNumber);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NewDrivingPolicy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewDrivingPolicy";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.TextBox tbKeysCount;
        private Possible.UI.Forms.Button btPolicySave;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbDesc;
        private Possible.UI.Forms.Button btPolicyDelete;
        private Possible.UI.Forms.Button btCompany;
        private Possible.UI.Forms.ComboBox cbCompany;
        private Possible.UI.Forms.Label label62;
        private Possible.UI.Forms.DatePicker dpEndDate;
        private Possible.UI.Forms.ComboBox cbPayType;
        private Possible.UI.Forms.Button btPayment;
        private Possible.UI.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private Possible.UI.Forms.TextBox tbPaymentHeight;
        private System.Windows.Forms.Label label24;
        private Possible.UI.Forms.TextBox tbBaseValue;
        private System.Windows.Forms.Label label20;
        private Possible.UI.Forms.TextBox tbNumber;
        private Possible.UI.Forms.ComboBox cbChecks;
        private Possible.UI.Forms.Button btRaport;
        private Possible.UI.Forms.Label label22;
        private Possible.UI.Forms.TextBox tbProvision;
        private Possible.UI.Forms.Label label23;
        private System.Windows.Forms.CheckBox cbYoungApprove;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbGlassInsurance;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label5;
        private Possible.UI.Forms.Label label32;
        private Possible.UI.Forms.ComboBox cbInsuranceType;
        private Possible.UI.Forms.TextBox tbCarValue;
        private Possible.UI.Forms.Button btInsuranceType;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.DatePicker DpCarTechnicalExaminationDate;
        private Possible.UI.Forms.DatePicker DpDrivingLicenceDate;
        private Possible.UI.Forms.ComboBox cbCarType;
        private System.Windows.Forms.Label label3;
        private Possible.UI.Forms.TextBox tbVINNumber;
        private Possible.UI.Forms.Button btPolicyType;
        private Possible.UI.Forms.Label label31;
        private System.Windows.Forms.TextBox TxtDrivingLicenceNumber;
        private Possible.UI.Forms.ComboBox cbCarModel;
        private Possible.UI.Forms.Button btCarModel;
        private Possible.UI.Forms.Label label21;
        private Possible.UI.Forms.ComboBox cbCarName;
        private Possible.UI.Forms.Button btCarName;
        private Possible.UI.Forms.Button btChecks;
        private Possible.UI.Forms.TextBox tbRegistrationNumber;
        private Possible.UI.Forms.Label label13;
        private Possible.UI.Forms.Label label29;
        private Possible.UI.Forms.DatePicker DpCarFirstRegistrationDate;
        private Possible.UI.Forms.Label label27;
        private System.Windows.Forms.Label label10;
        private Possible.UI.Forms.Button btEditPolicyNumber;
        private Possible.UI.Forms.ComboBox cbPolicyType;
        private System.Windows.Forms.Label label16;
        private Possible.UI.Forms.TextBox tbPolicyNumber;
        private Possible.UI.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbAdditionalStuff;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private Possible.UI.Forms.TextBox tbEngine;
        private Possible.UI.Forms.TextBox tbProductionYear;
        private System.Windows.Forms.TextBox tbDiscounts;
        private System.Windows.Forms.Label label15;
        private Possible.UI.Forms.Label label30;
        private System.Windows.Forms.TextBox tbRegName;
        private Possible.UI.Forms.Label label34;
        private System.Windows.Forms.TextBox tbRegPR;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbOwnerName;
        private Possible.UI.Forms.Label label33;
        private System.Windows.Forms.TextBox tbOwnerPR;
        private Possible.UI.Forms.Label label35;
        private Possible.UI.Forms.Button button1;
        private Possible.UI.Forms.Label label36;
        private Possible.UI.Forms.ListView lvRegAddress;
        private System.Windows.Forms.ColumnHeader Street;
        private System.Windows.Forms.ColumnHeader Postal;
        private System.Windows.Forms.ColumnHeader City;
        private System.Windows.Forms.ColumnHeader State;
        private Possible.UI.Forms.Label label37;
        private Possible.UI.Forms.ListView lvOwnAddress;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private Possible.UI.Forms.Button button2;
        private Possible.UI.Forms.Label label38;
        private Possible.UI.Forms.DatePicker dpStartDate;
    }
}
