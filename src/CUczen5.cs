/*
 * Loads, saves and deletes one Klient row holding an ID, a nazwisko and an optional firmaID, and
 * binds the client list to a ComboBox. The cFirma property builds a CFirma for firmaID on demand
 * and keeps it until the IDs differ; setting it copies its FirmaID back into firmaID. Zapis
 * inserts when klientID is zero or less and updates otherwise.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CKWSQL;
using DataBase;

namespace ObdaNor
{
	public class CUczen5
	{
		public int klientID;
		public int firmaID;
		CFirma _cFirma;
		public CFirma cFirma {
			get
			{
				// If firmaID changes from 3 to 5, the next read sees the cached FirmaID 3 and
				// builds a new CFirma(5).
				if (_cFirma == null || _cFirma.FirmaID != firmaID)
				{ _cFirma = new CFirma(firmaID); }
				return _cFirma;
			}
			set
			{ _cFirma = value; firmaID = _cFirma.FirmaID; }
		}
		public string nazwisko = "";
		
		public CUczen5(int klientID)
		{
			if (klientID != 0) { Odczyt(klientID); }
		}


		private void Odczyt(int klientID)
		{
			Command cmd = new Command("SELECT * FROM Klient WHERE klientID = @klientID");
			cmd.AddParameter("@klientID", SqlDbType.Int, klientID);
			DataTable dt = Basic.ExecuteDataTable(cmd);
			if (dt.Rows.Count == 1)
			{
				this.klientID = (int)dt.Rows[0]["klientID"];
				this.nazwisko = dt.Rows[0]["nazwisko"].ToString();
				// A DBNull column turns into an empty string here, leaving firmaID at 0 to mean no
				// firm.
				if (dt.Rows[0]["firmaID"].ToString() != "")
				{ this.firmaID = (int)dt.Rows[0]["firmaID"]; }
			}
			else
			{ MessageBox.Show("Dane klienta nie zostały wprowadzone"); return;}
		}

		public bool Zapis()
		{
			string txtSql = "";
			if (klientID <= 0)
			{ txtSql = "Insert Into [Klient] ([nazwisko], [firmaID]) Values (@nazwisko, @firmaID); SELECT @@IDENTITY;"; }
			else
			{ txtSql = "UPDATE [Klient] SET [nazwisko] = @nazwisko, [firmaID] = @firmaID WHERE ([klientID] = @klientID)"; }

			Command cmd = new Command(txtSql);
			cmd.AddParameter("@klientID", SqlDbType.Int, klientID);
			cmd.AddParameter("@nazwisko", SqlDbType.NVarChar, nazwisko);
			// A firmaID of 0 is stored as NULL; which null value is passed depends on whether
			// Basic reports itself as "CMySQL".
			if (firmaID != 0) { cmd.AddParameter("@FirmaID", SqlDbType.Int, firmaID); }
			else if (Basic.ToString() == "CMySQL")
			{ cmd.AddParameter("@FirmaID", SqlDbType.Int, DBNull.Value); }
			else
			{ cmd.AddParameter("@FirmaID", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null); }
			// A new client gets its ID back from the insert's own command, so a client with the
			// same nazwisko saved elsewhere at the same time is never taken for it.
			if (klientID <= 0)
			{
				// Convert.ToInt32 is used because SQL Server's @@IDENTITY comes back as a decimal,
				// which a direct (int) cast would reject.
				klientID = Convert.ToInt32(Basic.ExecuteScalar(cmd));
				return true;
			}
			// An update counts as saved only when exactly one row matched klientID.
			if (Basic.ExecuteNonQuery(cmd) == 1)
			{
				return true;
			}
			else
			{ return false; }
		}

		public static bool Usun(int klientID)
		{
			Command cmd = new Command("DELETE FROM [Klient] WHERE (([klientID] = @klientID))");
			cmd.AddParameter("@klientID", SqlDbType.Int, klientID);
			if (Basic.ExecuteNonQuery(cmd) == 1)
			{ return true; }
			else
			{ return false; }
		}
		
		public static DataTable GetTable()
		{
			DataTable dt = Basic.ExecuteDataTable("SELECT * FROM Klient ORDER BY nazwisko");
			return dt;
		}
		
		public static BindingSource FillComboBox(ComboBox cbKlient)
		{
			BindingSource bsKlient = new BindingSource();
			bsKlient.DataSource = GetTable();
			cbKlient.DataSource = bsKlient;
			cbKlient.DisplayMember = "nazwisko";
			cbKlient.ValueMember = "klientID";
			return bsKlient;
		}
	}
}
