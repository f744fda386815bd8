/*
 * Reads study periods from the Semestr table, oldest start date first, and binds them to a combo
 * box that shows Nazwa and returns SemestrID. It also finds the period in which a student is
 * assigned to a group, through the Przydziel table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CKWSQL;
using DataBase;

namespace ObdaNor
{
	/// <summary>
	/// Okres nauki (tabela Semestr).
	/// </summary>
	public class CSemestr
	{
		public static DataTable GetTable()
		{
			DataTable dt = Basic.ExecuteDataTable("SELECT * FROM Semestr ORDER BY DataRozp");
			return dt;
		}

		public static BindingSource FillComboBox(ComboBox cbSemestr)
		{
			BindingSource bsSemestr = new BindingSource();
			cbSemestr.DisplayMember = "Nazwa";
			cbSemestr.ValueMember = "SemestrID";
			bsSemestr.DataSource = GetTable();
			cbSemestr.DataSource = bsSemestr;
			// The BindingSource is returned so the caller can follow or move the selected period
			// through it.
			return bsSemestr;
		}

		/// <summary>
		/// Okres, w którym uczeń jest przydzielony do grupy; 0, gdy go nie ma.
		/// </summary>
		public static int GetSemestrID(int uczenID, int kursID)
		{
			Command cmd = new Command("SELECT SemestrID FROM Przydziel WHERE UczenID = @UczenID AND KursID = @KursID");
			cmd.AddParameter("@UczenID", SqlDbType.Int, uczenID);
			cmd.AddParameter("@KursID", SqlDbType.Int, kursID);
			object semestrID = Basic.ExecuteScalar(cmd);
			// A null result and a DBNull SemestrID both become 0, the "no period" value.
			if (semestrID == null || semestrID == DBNull.Value)
			{ return 0; }
			return Convert.ToInt32(semestrID);
		}
	}
}
