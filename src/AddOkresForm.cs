/*
 * Dialog that adds a row to the Semestr table or edits an existing one. The parameterless
 * constructor starts with empty fields; the other takes a DataRowView, fills the pickers and name
 * box from it, and that row's presence makes OK run an UPDATE keyed on its SemestrID instead of an
 * INSERT. OK and Cancel each set DialogResult and then dispose the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CKWSQL;
using DataBase;

namespace ObdaNor
{
	public partial class AddOkresForm : Form
	{
		/// <summary>
		/// Null when adding a new period; set only by the editing constructor.
		/// </summary>
		private System.Data.DataRowView viewSem;
		
		public AddOkresForm()
		{
			InitializeComponent();
		}

		public AddOkresForm(System.Data.DataRowView viewSem)
		{
			InitializeComponent();
			this.viewSem = viewSem;
				// The casts throw if the row holds DBNull in DataRozp, DataKonc or Nazwa.
				dataRozpDateTimePicker.Value = (DateTime)viewSem["DataRozp"];
				dataKoncDateTimePicker.Value = (DateTime)viewSem["DataKonc"];
				nazwaTextBox.Text = (string)viewSem["Nazwa"];
		}

		void AddOkresForm_Load(object sender, EventArgs e)
		{
			nazwaTextBox.Select();
		}
		
		void oKBtn_Click(object sender, EventArgs e)
		{
			
			// The placeholder is written into the box on a failed attempt, so pressing OK again
			// without typing a name is rejected again.
			if (nazwaTextBox.Text != "" && nazwaTextBox.Text != "Wprowadz nazwe semestru")
			{
				string txtSql;
				if (viewSem == null)
				{
					txtSql = "INSERT INTO [Semestr] ([DataRozp], [DataKonc], [Nazwa]) VALUES (@DataRozp, @DataKonc, @Nazwa)";
				}
				else
				{
					txtSql = "UPDATE [Semestr] SET [DataRozp] = @DataRozp, [DataKonc] = @DataKonc, [Nazwa] = @Nazwa WHERE (([SemestrID] = @SemestrID))";
				}
				Command cmd = new Command(txtSql);
				if (viewSem != null)
				{ cmd.AddParameter("@SemestrID", SqlDbType.Int, (int)viewSem["SemestrID"]); }
				// Both dates pass through Helper.PoczatekDnia before saving.
				cmd.AddParameter("@DataRozp", SqlDbType.DateTime, Helper.PoczatekDnia(dataRozpDateTimePicker.Value));
				cmd.AddParameter("@DataKonc", SqlDbType.DateTime, Helper.PoczatekDnia(dataKoncDateTimePicker.Value));
				cmd.AddParameter("@Nazwa", SqlDbType.NVarChar, nazwaTextBox.Text);
				Basic.ExecuteNonQuery(cmd);
				if (viewSem != null)
				{
					// Once saved, the new values go into the row view too, so a list bound to it
					// shows them without reloading.
					viewSem["DataRozp"] = dataRozpDateTimePicker.Value;
					viewSem["DataKonc"] = dataKoncDateTimePicker.Value;
					viewSem["Nazwa"] = nazwaTextBox.Text;
				}
				DialogResult = DialogResult.OK;
				Dispose();
			}
			else
			{
				nazwaTextBox.Text = "Wprowadz nazwe semestru";
				nazwaTextBox.Select();
				return;
			}
		}
		
		void anulujBtn_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Dispose();
		}
	}
}
