/*
 * Edits one of four name dictionaries (car names, car types, insurance variants, or the models of
 * one car) in a single form. The DicType picks the title, the record array shown in the list and
 * the record class created on save. LoadData fills the list and resets Index to -2, so after every
 * load, save or delete the text box is in new-entry mode. Clicking a list item sets Index to that
 * row and copies its name into the text box. Save and delete act on Index, then call LoadData to
 * refresh the list from the data store.
 */
using System;
using System.Windows.Forms;
using Castle.ActiveRecord;

namespace WeldeLio.AppModules
{
    public partial class DrivingDictionary : Form
    {
        /// <summary>
        /// Selects which record type the form shows; CarModel also needs the car Id passed to the
        /// constructor.
        /// </summary>
        public enum DicType
        {
            CarName,
            CarType,
            InsuranceType,
            CarModel
        }
       
        /// <summary>
        /// Only the array matching type is filled; the others stay null, and every switch on type
        /// reads just the matching one.
        /// </summary>
        Data.CarName[] carName;
        Data.CarType[] carType;
        Data.InsuranceType[] insuranceType;

        Data.CarModel[] carModels;

        /// <summary>
        /// Car whose models are listed and to which new models are attached; it is set only for
        /// DicType.CarModel.
        /// </summary>
        private int carNameId;
        /// <summary>
        /// -2 means a new entry is being typed, -1 means the list reported no selection, and 0 or
        /// more is the row being edited; btSave_Click and btDelete_Click branch on these values.
        /// </summary>
        int Index = -2;
        DicType type;
        
        public DrivingDictionary(DicType type, int Id)
        {
            InitializeComponent();
            this.type = type;
            switch (type)
            {
                case DicType.CarName: Text = "Słownik marek samochodów";
                    break;
                case DicType.CarType: Text = "Słownik typów samochodów";
                    break;
                case DicType.InsuranceType: Text = "Słownik wariantów ubezpieczeń";
                    break;
                case DicType.CarModel: Text = "Słownik modeli samochodów";
                    carModels = Data.CarModel.FindByCar(Id);
                    listCollection.DataSource = carModels;
                    listCollection.DisplayMember = "Name";
                    Index = -2;
                    // LoadData runs after this switch and queries models by carNameId, so it must
                    // be set here first.
                    carNameId = Id;
                    break;
            }
            LoadData();
            Index = -2;
        }
        private void LoadData()
        {
            switch (type)
            {
                case DicType.CarName:
                    carName = Data.CarName.FindAll();
                    listCollection.DataSource = carName; break;
                case DicType.CarType:
                    carType = Data.CarType.FindAll();
                    listCollection.DataSource = carType; break;
                case DicType.InsuranceType:
                    insuranceType = Data.InsuranceType.FindAll();
                    listCollection.DataSource = insuranceType;
                    break;
                case DicType.CarModel:
                    carModels = Data.CarModel.FindByCar(carNameId);
                    listCollection.DataSource = carModels;
                    break;
            }
            // Set after the DataSource so the list shows each record's Name.
            listCollection.DisplayMember = "Name";
            Index = -2;
        }

        /// <summary>
        /// Clearing the text and setting Index to -2 makes the next save create a record instead of
        /// updating the selected one.
        /// </summary>
        private void btNew_Click(object sender, EventArgs e)
        {
            tbCollection.Text = "";
            Index = -2;
        }


        private void listCategories_DoubleClick(object sender, EventArgs e)
        {
            Index = listCollection.SelectedIndex;
            if (Index != -1)
                switch (type)
                {
                    case DicType.CarName: tbCollection.Text = carName[Index].Name;
                        break;
                    case DicType.CarType: tbCollection.Text = carType[Index].Name;
                        break;
                    case DicType.InsuranceType: tbCollection.Text = insuranceType[Index].Name;
                        break;
                    case DicType.CarModel: tbCollection.Text = carModels[Index].Name;
                        break;
                }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // Index > -1 requires a row picked by clicking since the last load; the record deleted
            // is the one at the list's current SelectedIndex.
            if (Index > -1 && MessageBox.Show("Czy napewno skasować wybraną pozycje?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                switch (type)
                {
                    case DicType.CarName: carName[listCollection.SelectedIndex].Delete();
                        break;
                    case DicType.CarType: carType[listCollection.SelectedIndex].Delete();
                        break;
                    case DicType.InsuranceType: insuranceType[listCollection.SelectedIndex].Delete();
                        break;
                    case DicType.CarModel: carModels[listCollection.SelectedIndex].Delete();
                        break;
                }
                LoadData();
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // A fresh record object is built on every save; for an edit it receives the selected
            // record's Id, otherwise it has no Id and is saved as new.
            Data.IPolicyDictionary idic = null;
            switch (type)
            {
                case DicType.CarName: idic = new Data.CarName();
                    break;
                case DicType.CarType: idic = new Data.CarType();
                    break;
                case DicType.InsuranceType: idic = new Data.InsuranceType();
                    break;
                case DicType.CarModel: idic = new Data.CarModel();
                    ((Data.CarModel)idic).CarNameId = carNameId;
                    break;
            }
            // Trimmed text must be non-empty and raw text under 120 characters: "  " is rejected,
            // 119 characters pass, 120 fail.
            if (tbCollection.Text.Trim().Length > 0 && tbCollection.Text.Length < 120)
            {
                idic.Name = tbCollection.Text;
                bool save = false;
                // With Index -1 neither branch sets save, so nothing is written and no message is
                // shown.
                if (Index == -2)
                {
                    save = true;
                }
                else if (Index != -1)
                {
                    save = true;
                    switch (type)
                    {

                        case DicType.CarName: idic.Id = carName[Index].Id;
                            break;
                        case DicType.CarType: idic.Id = carType[Index].Id;
                            break;
                        case DicType.InsuranceType: idic.Id = insuranceType[Index].Id;
                            break;
                        case DicType.CarModel: idic.Id = carModels[Index].Id;
                            break;
                    }
                }
                if (save)
                {
                    idic.Save();
                    // Reloading resets Index to -2, so another save without picking a row adds a
                    // new record.
                    LoadData();
                }
            }
            else
                MessageBox.Show("Nazwa nie może być pusta i dłuższa niż 120 znaków", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void listCollection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to the list's Click event; the clicked row becomes the target of later saves
            // and deletes, and -1 leaves the text box unchanged.
            Index = listCollection.SelectedIndex;
            if (Index != -1)
                switch (type)
                {
                    case DicType.CarName: tbCollection.Text = carName[Index].Name;
                        break;
                    case DicType.CarType: tbCollection.Text = carType[Index].Name;
                        break;
                    case DicType.InsuranceType: tbCollection.Text = insuranceType[Index].Name;
                        break;
                    case DicType.CarModel: tbCollection.Text = carModels[Index].Name;
                        break;
                }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
