/*
 * Holds one student or client record in public fields and moves it to and from the Uczen table.
 * The constructor loads a row when it is given a non-zero id. Zapis inserts or updates depending
 * on UczenID, and after an insert it reads back the new id. A static query returns active students
 * whose names start with typed prefixes. An unknown birth date is kept as DateTime(0) in memory
 * and as NULL in the table, so reading and writing must keep that pairing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CKWSQL;
using DataBase;

namespace ObdaNor
{
	/// <summary>
	/// Uczeń albo klient (osoba lub firma) z tabeli Uczen. UczenID 0 oznacza nowy, jeszcze niezapisany rekord.
	/// </summary>
	public class CUczen
	{
		public int UczenID;
		public string Imie = "";
		public string Nazwisko = "";
		public bool Plec;
		/// <summary>
		/// DateTime(0), zero ticks, marks an unknown birth date; Odczyt maps a NULL column to it.
		/// </summary>
		public DateTime DataUr = new DateTime(0);
		public string MiejsceUr = "";
		public string Wojewodztwo = "";
		public string Adres = "";
		public string Email = "";
		public string Telefon = "";
		public string Poziom = "";
		public string Uwagi = "";
		public bool IsFirma;

		public CUczen(int uczenID)
		{
			// With id 0 no query runs, so every field keeps its default and a later Zapis inserts.
			if (uczenID != 0) { Odczyt(uczenID); }
		}

		public void Odczyt(int uczenID)
		{
			Command cmd = new Command("SELECT * FROM Uczen WHERE UczenID = @UczenID");
			cmd.AddParameter("@UczenID", SqlDbType.Int, uczenID);
			DataTable dt = Basic.ExecuteDataTable(cmd);
			// A row is copied only when exactly one matches; otherwise the fields keep their
			// previous values and the user sees a message instead of an exception.
			if (dt.Rows.Count == 1)
			{
				DataRow row = dt.Rows[0];
				this.UczenID = (int)row["UczenID"];
				this.Imie = row["Imie"].ToString();
				this.Nazwisko = row["Nazwisko"].ToString();
				this.Plec = Convert.ToBoolean(row["Plec"]);
				this.DataUr = row["DataUr"] == DBNull.Value ? new DateTime(0) : (DateTime)row["DataUr"];
				this.MiejsceUr = row["MiejsceUr"].ToString();
				this.Wojewodztwo = row["Wojewodztwo"].ToString();
				this.Adres = row["Adres"].ToString();
				this.Email = row["Email"].ToString();
				this.Telefon = row["Telefon"].ToString();
				this.Poziom = row["Poziom"].ToString();
				this.Uwagi = row["Uwagi"].ToString();
				this.IsFirma = Convert.ToBoolean(row["IsFirma"]);
			}
			else { MessageBox.Show("Dane ucznia nie zostały pobrane"); }
		}

		public bool Zapis()
		{
			string txtSql;
			// A zero or negative UczenID means the record was never saved, so it gets an INSERT
			// with Active set to 1. A positive id updates that row and leaves Active as it is.
			if (this.UczenID <= 0)
			{ txtSql = "INSERT INTO Uczen (Imie, Nazwisko, Plec, DataUr, MiejsceUr, Wojewodztwo, Adres, Email, Telefon, Poziom, Uwagi, IsFirma, Active)\r\n                        VALUES (@Imie, @Nazwisko, @Plec, @DataUr, @MiejsceUr, @Wojewodztwo, @Adres, @Email, @Telefon, @Poziom, @Uwagi, @IsFirma, 1)"; }
			else
			{ txtSql = "UPDATE Uczen SET Imie = @Imie, Nazwisko = @Nazwisko, Plec = @Plec, DataUr = @DataUr, MiejsceUr = @MiejsceUr, Wojewodztwo = @Wojewodztwo,\r\n                        Adres = @Adres, Email = @Email, Telefon = @Telefon, Poziom = @Poziom, Uwagi = @Uwagi, IsFirma = @IsFirma WHERE UczenID = @UczenID"; }
			Command cmd = new Command(txtSql);
			cmd.AddParameter("@UczenID", SqlDbType.Int, this.UczenID);
			cmd.AddParameter("@Imie", SqlDbType.NVarChar, this.Imie);
			cmd.AddParameter("@Nazwisko", SqlDbType.NVarChar, this.Nazwisko);
			cmd.AddParameter("@Plec", SqlDbType.Bit, this.Plec);
			// Brak daty urodzenia (DateTime(0)) zapisywany jest jako NULL.
			cmd.AddParameter("@DataUr", SqlDbType.DateTime, this.DataUr == new DateTime(0) ? (object)DBNull.Value : this.DataUr);
			cmd.AddParameter("@MiejsceUr", SqlDbType.NVarChar, this.MiejsceUr);
			cmd.AddParameter("@Wojewodztwo", SqlDbType.NVarChar, this.Wojewodztwo);
			cmd.AddParameter("@Adres", SqlDbType.NVarChar, this.Adres);
			cmd.AddParameter("@Email", SqlDbType.NVarChar, this.Email);
			cmd.AddParameter("@Telefon", SqlDbType.NVarChar, this.Telefon);
			cmd.AddParameter("@Poziom", SqlDbType.NVarChar, this.Poziom);
			cmd.AddParameter("@Uwagi", SqlDbType.NVarChar, this.Uwagi);
			cmd.AddParameter("@IsFirma", SqlDbType.Bit, this.IsFirma);
			// Success means exactly one affected row; any other count returns false and leaves
			// UczenID unchanged.
			if (Basic.ExecuteNonQuery(cmd) == 1)
			{
				if (this.UczenID <= 0)
				{
					// The new id is read back as the largest UczenID among rows with this surname,
					// so the object then refers to the stored row and a second Zapis updates
					// instead of inserting again.
					cmd = new Command("SELECT MAX(UczenID) FROM Uczen WHERE Nazwisko = @Nazwisko");
					cmd.AddParameter("@Nazwisko", SqlDbType.NVarChar, this.Nazwisko);
					this.UczenID = (int)Basic.ExecuteScalar(cmd);
				}
				return true;
			}
			else
			{ return false; }
		}

		/// <summary>
		/// Aktywni uczniowie, których nazwisko i imię zaczynają się od podanych tekstów (podpowiedzi w DodajUczniaForm).
		/// </summary>
		public static DataTable GetTable(string nazwisko, string imie)
		{
			// Both arguments are prefixes: the appended "%" turns "Kow" into "Kow%". An empty
			// first name becomes "%", which through IFNULL also matches rows whose Imie is NULL.
			Command cmd = new Command("SELECT UczenID, Imie, Nazwisko, Adres FROM Uczen WHERE Active = 1 AND Nazwisko LIKE @Nazwisko AND IFNULL(Imie, '') LIKE @Imie ORDER BY Nazwisko, Imie");
			cmd.AddParameter("@Nazwisko", SqlDbType.NVarChar, nazwisko + "%");
			cmd.AddParameter("@Imie", SqlDbType.NVarChar, imie + "%");
			return Basic.ExecuteDataTable(cmd);
		}
	}
}
