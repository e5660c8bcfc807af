/*
 * Extends a text box so its custom autocomplete list is mirrored in a one-column DataTable and can
 * be saved to or loaded from an XML file under the user's local application data folder. Entries
 * added through the public methods go into both AutoCompleteCustomSource and the table. Saving
 * first copies any list entries missing from the table, then writes the table. Reading loads the
 * file and rebuilds the list from the table's rows. Unless AutoCompleteSource is CustomSource,
 * each operation does nothing or returns false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace WeldeLio
{
	public class AutoCompleteTextBox : TextBox
	{
		/// <summary>
		/// Created lazily by CreateCheckExistTable on first use and shared by every method; holds a
		/// single "value" string column.
		/// </summary>
		private DataTable table;
		private bool _ReadAtStartUp = false;
		private string _FileName = "AutoComplete.Telephones.xml";

		public AutoCompleteTextBox()
		{
		}

		public string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}
		public bool ReadAtStartUp
		{
			get { return _ReadAtStartUp; }
			// Outside design mode the file is read as soon as this is set to true, so FileName and
			// AutoCompleteSource must already be set for the right file to load.
			set
			{
				_ReadAtStartUp = value;
				if(!DesignMode)
					if(value)
						ReadAutoCompleteData();
			}
		}

		#region "Public Methods"

		public void AddAutoCompletePosition()
		{
			AddAutoCompletePosition(this.Text);
		}

		public void AddAutoCompletePosition(string value)
		{
			if(this.AutoCompleteSource == AutoCompleteSource.CustomSource)
			{
				// Duplicates are detected against the list only, and a new entry goes into the
				// list and the table together.
				if(!this.AutoCompleteCustomSource.Contains(value))
				{
					AutoCompleteCustomSource.Add(value);

					CreateCheckExistTable();
					DataRow row = table.NewRow();
					row["value"] = value;
					table.Rows.Add(row);
				}
			}
		}
		
		public bool SaveAndAddCurrentPositionAutoCompleteData()
		{
			AddAutoCompletePosition();
			return(SaveAutoCompleteData());
		}

		public bool SaveAutoCompleteData()
		{
			if(this.AutoCompleteSource == AutoCompleteSource.CustomSource)
			{
				try
				{
					string path = InvalidateFullPath();
					if(path != string.Empty)
					{
					
						CreateCheckExistTable();
						// Entries added with AddAutoCompletePosition already have rows, so only
						// entries put directly into AutoCompleteCustomSource get new rows here.
						foreach (string value in AutoCompleteCustomSource)
						{
							if(!TableContainsValue(value))
							{
								DataRow row = table.NewRow();
								row["value"] = value;
								table.Rows.Add(row);
							}
						}
					
						table.WriteXml(path);
						return(true);
					}

					return(false);
				}
				catch(System.Exception)
				{
				}
			}
			else
			{
				return(false);
			}

			return(false);
		}

		public bool ReadAutoCompleteData()
		{
			if(this.AutoCompleteSource == AutoCompleteSource.CustomSource)
			{
				try
				{
					string path = InvalidateFullPath();
					if(path != string.Empty)
					{
						CreateCheckExistTable();

						// ReadXml adds the file's rows to those already in the table, and the list
						// is then rebuilt from every row.
						table.ReadXml(path);
						AutoCompleteCustomSource.Clear();

						foreach (System.Data.DataRow row in table.Rows)
						{
							AutoCompleteCustomSource.Add(row["value"].ToString());
						}

						return(true);
					}

					return(false);
				}
				catch(System.Exception)
				{
				}
			}
			else
			{
				return(false);
			}

			return(false);
		}

		public void ClearAutoCompleteData()
		{
			if(this.AutoCompleteSource == AutoCompleteSource.CustomSource)
			{
				CreateCheckExistTable();
				AutoCompleteCustomSource.Clear();
				table.Rows.Clear();
			}
		}
		#endregion

		#region "Private Methods"
		
		/// <summary>
		/// Creates the two nested folders if needed, then returns the file path; any failure yields
		/// an empty string, which the callers treat as no path and answer false.
		/// </summary>
		private string InvalidateFullPath()
		{
			string path1 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Possible";
			string path2 = path1 + @"\WeldeLio";
			string fullPath = path2 + @"\" + _FileName;

			try
			{
				if(!Directory.Exists(path1))
					Directory.CreateDirectory(path1);
			
				if(!Directory.Exists(path2))
					Directory.CreateDirectory(path2);
	
				return(fullPath);
			}
			catch(System.Exception)
			{
				return(String.Empty);
			}
		}

		private DataTable GetEmptyDataTable()
		{
			DataTable newtable = new DataTable("telephone");
			DataColumn column = new DataColumn("value", System.Type.GetType("System.String"));
			newtable.Columns.Add(column);

			return(newtable);
		}

		private void CreateCheckExistTable()
		{
			if(table == null)
				table = GetEmptyDataTable();
		}

		/// <summary>
		/// Compares each row's text in turn, so the cost grows with the number of saved entries.
		/// </summary>
		private bool TableContainsValue(string value)
		{
			foreach (DataRow row in table.Rows)
			{
				if(row["value"].ToString() == value)
					return(true);
			}
			return(false);
		}

		#endregion
	}
}
