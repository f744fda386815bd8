/*
 * Holds one Kurs row in public fields and moves it to and from the database through Command and
 * Basic. A nonzero ID passed to the constructor loads the row through Odczyt; zero keeps the
 * defaults (Nazwa placeholder, Active true). Zapis inserts when KursID is zero or less and updates
 * otherwise, then looks up the new ID after an insert. Static members delete by ID, read all
 * courses sorted by Nazwa and bind them to a ComboBox.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CKWSQL;
using DataBase;

namespace ObdaNor
{
	public class CKurs
	{
		public int KursID;
		public int SemestrID;
		public int PrzedmiotID;
		public int PoziomID;
		public string Nazwa = "Nazwa kursu";
		public byte LpGodzin;
		public decimal Cena;
		public bool Active = true;

		public CKurs(int kursID)
		{
			if (kursID != 0) {Odczyt(kursID); }
		}
		
		private void Odczyt(int kursID)
		{
			Command cmd = new Command("SELECT * FROM Kurs WHERE KursID = @KursID");
			cmd.AddParameter("@KursID", SqlDbType.Int, kursID);
				 DataTable dt = Basic.ExecuteDataTable(cmd);
			// When the ID matches no row, a message is shown and every field keeps its default, so
			// KursID stays 0 and a later Zapis would insert.
			if (dt.Rows.Count == 1)
			{
				this.KursID = (int)dt.Rows[0]["KursID"];
				this.SemestrID = (int)dt.Rows[0]["SemestrID"];
				this.PrzedmiotID = (int)dt.Rows[0]["PrzedmiotID"];
				this.PoziomID = (int)dt.Rows[0]["PoziomID"];
				this.Nazwa = dt.Rows[0]["Nazwa"].ToString();
				// LpGodzin must fit a byte (0–255), or Convert.ToByte throws.
				this.LpGodzin = Convert.ToByte(dt.Rows[0]["LpGodzin"]);
				this.Cena = Convert.ToDecimal(dt.Rows[0]["Cena"]);
				this.Active = Convert.ToBoolean(dt.Rows[0]["Active"]);
			}
			else { MessageBox.Show("Dane kursu nie zostały pobrane"); return; }
		}

		public bool Zapis()
		{
			string txtSql = "";
			// The insert writes Active as the literal 1, so a new course is active whatever the
			// Active field holds; only the update uses @Active.
			if (this.KursID <= 0)
			{txtSql = "INSERT INTO Kurs (SemestrID, PrzedmiotID, PoziomID, Nazwa, LpGodzin, Cena, Active) \r\n                        VALUES (@SemestrID, @PrzedmiotID, @PoziomID, @Nazwa, @LpGodzin, @Cena, 1)"; }
			else                         
			{txtSql = "UPDATE Kurs SET SemestrID = @SemestrID, PrzedmiotID = @PrzedmiotID, PoziomID = @PoziomID, Nazwa = @Nazwa,\r\n                        LpGodzin = @LpGodzin, Cena = @Cena, Active = @Active WHERE KursID = @KursID"; }
			Command cmd = new Command(txtSql);
			cmd.AddParameter("@KursID", SqlDbType.Int, this.KursID);
			cmd.AddParameter("@SemestrID", SqlDbType.Int, this.SemestrID);
			cmd.AddParameter("@PrzedmiotID", SqlDbType.Int, this.PrzedmiotID);
			cmd.AddParameter("@PoziomID", SqlDbType.Int, this.PoziomID);
			cmd.AddParameter("@Nazwa", SqlDbType.NVarChar, this.Nazwa);
				 cmd.AddParameter("@LpGodzin", SqlDbType.SmallInt, this.LpGodzin);
				 cmd.AddParameter("@Cena", SqlDbType.Decimal, this.Cena);
			cmd.AddParameter("@Active", SqlDbType.Decimal, this.Active);


			// Success means exactly one row was affected; anything else returns false.
			if (Basic.ExecuteNonQuery(cmd) == 1) 
			{
				if (KursID == 0)
				{
					// The new ID is taken as the highest KursID with this name: with courses named
					// "A" at IDs 4 and 9, inserting another "A" that gets ID 12 returns 12.
					txtSql = "SELECT MAX(KursID) FROM Kurs WHERE Nazwa = @Nazwa";
					cmd = new Command(txtSql);
					cmd.AddParameter("@Nazwa", SqlDbType.NVarChar, this.Nazwa);
					this.KursID = (int)Basic.ExecuteScalar(cmd);
				}
				return true;
			}
			else
			{ return false; }
		}
		
		public static bool Usun(int kursID)
		{
			string txtSql = "DELETE FROM Kurs WHERE KursID = @KursID";
			Command cmd = new Command(txtSql);
			cmd.AddParameter("@KursID", SqlDbType.Int, kursID);
			// Returns false when no row matched, for example an ID already deleted.
			if (Basic.ExecuteNonQuery(cmd) == 1)
			{ return true; }
			else
			{ return false; }
		}
		
		public static DataTable GetTable()
		{
			DataTable dt = Basic.ExecuteDataTable("SELECT * FROM Kurs ORDER BY Nazwa");
			return dt;
		}
		
		/// <summary>
		/// DisplayMember and ValueMember are set before the data arrives, so the list shows names
		/// and yields KursID values from the first binding.
		/// </summary>
		public static BindingSource FillComboBox(ComboBox cbKurs)
		{
			BindingSource bsKurs = new BindingSource();
			cbKurs.DisplayMember = "Nazwa";
			cbKurs.ValueMember = "KursID";
			bsKurs.DataSource = GetTable();
			cbKurs.DataSource = bsKurs;
			return bsKurs;
		}
	}
}
