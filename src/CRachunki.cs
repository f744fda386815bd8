/*
 * Holds one row of the Rachunki table: a numbered charge with date, title, quantity, unit, price,
 * status, due date and optional links to a company, student, course and semester. The constructor
 * either reads a stored row or, for ID 0, picks the next number inside the current numbering
 * period. That period is a calendar year or a calendar month, depending on
 * Settings.Zajecia.RozRokMie. Zapis writes the fields back and turns zero IDs and the zero date
 * into database NULLs. The cUczen and cFirma properties load the linked records on demand and keep
 * them in step with the ID fields.
 */
using System;
using System.Data;
using CKWSQL;
using System.Windows.Forms;

namespace ObdaNor
{
    public class CRachunki
    {
        /// <summary>
        /// A value of 0 means the row is not stored yet. Zapis inserts it and then looks up the new
        /// ID.
        /// </summary>
        public int RachunekID;
        /// <summary>
        /// Numbers restart in each period, so RachunekNr is unique only together with the period of
        /// Data; rokNr supplies the suffix that shows that period.
        /// </summary>
        public int RachunekNr;
        /// <summary>
        /// new DateTime(0) marks a missing date. Odczyt produces it for a NULL column, and Zapis
        /// writes it back as NULL.
        /// </summary>
        public DateTime Data = DateTime.Today;
        public string Tytul = "Kurs języka";
        public decimal Ilosc = 1;
        public DateTime? Termin = DateTime.Today;
        public string Jednostka = "godz.";
        public int FirmaID;
        public decimal Cena;
        /// <summary>
        /// Odczyt loads this through Convert.ToByte, so stored values must lie between 0 and 255.
        /// </summary>
        public int Status;
        public int SemestrID;
        public int KursID;
        public int UczenID;
        private CUczen _cUczen;
        private CFirma _cFirma;

        public CUczen cUczen
        {
            get
            {
                // The cached student is rebuilt whenever UczenID was changed directly, so reading
                // cUczen after editing the field gives the new student.
                if (_cUczen == null || _cUczen.UczenID != this.UczenID)
                {
                    _cUczen = new CUczen(this.UczenID);
                }
                return _cUczen;
            }
            set
            {
                // The assigned object must not be null, because its UczenID becomes this record's
                // UczenID.
                _cUczen = value;
                this.UczenID = _cUczen.UczenID;                 
            }
        }

        public CFirma cFirma
        {
            get
            {
                // Uses the same caching as cUczen. An ID of 0 builds a blank CFirma without any
                // query.
                if (_cFirma == null || _cFirma.FirmaID != this.FirmaID)
                {
                    _cFirma = new CFirma(this.FirmaID);
                }
                return _cFirma;
            }
            set
            {
                _cFirma = value;
                this.FirmaID = _cFirma.FirmaID;
            }
        }

        public string rokNr
        {
            get
            {
                // With yearly numbering the suffix is "/" plus the year. With monthly numbering, a
                // Data in March gives "/03/" plus the year, which matches the windows used by
                // MaxNrRachunek.
                if (Settings.Zajecia.RozRokMie)
                {
                    return "/" + this.Data.Year.ToString();
                }
                else
                {
                    return "/" + this.Data.Month.ToString("D2") + "/" + this.Data.Year.ToString();
                }
            }
        }

        public CRachunki(int RachunekID)
        {
            // These settings override the field initialisers, and Odczyt overrides them again for
            // a stored row.
            Tytul = Settings.Faktury.OpisKursu;
            Jednostka = Settings.Faktury.OpisJedn;
            if (RachunekID != 0)
            {
                Odczyt(RachunekID);
            }
            else
            {
                // The number is computed for Data as it stands now, which is today. After changing
                // Data, call FillRachunekNr again so the number falls in the right period.
                FillRachunekNr();
            }
        }

        private void Odczyt(int RachunekID)
        {
            Command cmd = new Command("SELECT * FROM Rachunki WHERE RachunekID = @RachunekID");
            cmd.AddParameter("@RachunekID", SqlDbType.Int, RachunekID);

            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);   
            if (dt.Rows.Count == 1)
            {
                this.RachunekID = (int)dt.Rows[0]["RachunekID"];
                this.RachunekNr = (int)dt.Rows[0]["RachunekNr"];
                // DBNull converts to an empty string, which is how every nullable column here is
                // detected. A NULL Data becomes the DateTime(0) marker.
                if (dt.Rows[0]["Data"].ToString() == "")
                {
                    this.Data = new System.DateTime(0);
                }
                else
                {
                    this.Data = DateTime.Parse(dt.Rows[0]["Data"].ToString());
                }
                this.Tytul = dt.Rows[0]["Tytul"].ToString();
                if (dt.Rows[0]["FirmaID"].ToString() != "")
                {
                    this.FirmaID = (int)dt.Rows[0]["FirmaID"];
                }
                // Cena and Ilosc are cast without a NULL check, so a NULL in either column throws
                // InvalidCastException.
                this.Cena = (decimal)dt.Rows[0]["Cena"];
                this.Ilosc = (decimal)dt.Rows[0]["Ilosc"];
                if (dt.Rows[0]["Status"].ToString() != "")
                {
                    // Convert.ToByte throws OverflowException for values above 255 or below 0.
                    this.Status = Convert.ToByte(dt.Rows[0]["Status"]);
                }
                if (dt.Rows[0]["SemestrID"].ToString() != "")
                {
                    this.SemestrID = (int)dt.Rows[0]["SemestrID"];
                }
                if (dt.Rows[0]["KursID"].ToString() != "")
                {
                    this.KursID = (int)dt.Rows[0]["KursID"];
                }
                if (dt.Rows[0]["UczenID"].ToString() != "")
                {
                    this.UczenID = (int)dt.Rows[0]["UczenID"];
                }
                if (dt.Rows[0]["Termin"].ToString() == "")
                {
                    this.Termin = null;
                }
                else
                {
                    this.Termin = DateTime.Parse(dt.Rows[0]["Termin"].ToString());
                }
                this.Jednostka = dt.Rows[0]["Jednostka"].ToString();
            }
            else
            {
                // The parameter shadows the field, so RachunekID is still 0 here. After the
                // message box, the object acts as a new, freshly numbered record.
                FillRachunekNr();
                MessageBox.Show("Dane kursu nie zostały pobrane");
            }
        }

        public bool Zapis()
        {
            string SQL = "";
            if (this.RachunekID <= 0)
            {
                SQL = @"INSERT INTO Rachunki (RachunekNr, Data, Tytul, FirmaID, Cena, Status, SemestrID, KursID, UczenID, Ilosc, Termin, Jednostka) 
                        VALUES (@RachunekNr, @Data, @Tytul, @FirmaID, @Cena, @Status, @SemestrID, @KursID, @UczenID, @Ilosc, @Termin, @Jednostka)";
            }
            else
            {
                SQL = @"UPDATE Rachunki SET RachunekNr = @RachunekNr, Data = @Data, Tytul = @Tytul, FirmaID = @FirmaID, Cena = @Cena, Status = @Status,
                        SemestrID = @SemestrID, KursID = @KursID, UczenID = @UczenID, Ilosc = @Ilosc, Termin = @Termin, Jednostka = @Jednostka
                        WHERE RachunekID = @RachunekID";
            }

            Command cmd = new Command(SQL);
            cmd.AddParameter("@RachunekID", SqlDbType.Int, this.RachunekID);
            cmd.AddParameter("@RachunekNr", SqlDbType.Int, this.RachunekNr);

            // The DateTime(0) marker is written as NULL. Every other date goes through
            // Helper.PoczatekDnia first.
            if (this.Data == new System.DateTime(0))
            {
                // The NULL form depends on the backend. When DataBase.Basic.ToString() gives
                // "CMySQL", a plain DBNull.Value is sent; otherwise the SqlTypes null matching the
                // column type is used. The same choice repeats for every nullable parameter below.
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    cmd.AddParameter("@Data", SqlDbType.DateTime, DBNull.Value);
                }
                else
                {
                    cmd.AddParameter("@Data", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.Null);
                }
                
            }
            else
            {
                cmd.AddParameter("@Data", SqlDbType.DateTime, Helper.PoczatekDnia(this.Data));
            }
            
            cmd.AddParameter("@Tytul", SqlDbType.NVarChar, this.Tytul);

            // An ID of 0 means no linked company and is stored as NULL. SemestrID, KursID and
            // UczenID below follow the same rule, and Odczyt mirrors it by leaving 0 for NULL.
            if (this.FirmaID != 0)
            {
                cmd.AddParameter("@FirmaID", SqlDbType.Int, this.FirmaID);
            }
            else
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    cmd.AddParameter("@FirmaID", SqlDbType.Int, DBNull.Value);
                }
                else
                {
                    cmd.AddParameter("@FirmaID", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
                }
            }
            cmd.AddParameter("@Cena", SqlDbType.Decimal, this.Cena);
            cmd.AddParameter("@Ilosc", SqlDbType.Decimal, this.Ilosc);
            cmd.AddParameter("@Status", SqlDbType.Int, this.Status);
            if (this.SemestrID != 0)
            {
                cmd.AddParameter("@SemestrID", SqlDbType.Int, this.SemestrID);
            }
            else
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    cmd.AddParameter("@SemestrID", SqlDbType.Int, DBNull.Value);
                }
                else
                {
                    cmd.AddParameter("@SemestrID", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
                }
            }
            if (this.KursID != 0)
            {
                cmd.AddParameter("@KursID", SqlDbType.Int, this.KursID);
            }
            else
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    cmd.AddParameter("@KursID", SqlDbType.Int, DBNull.Value);
                }
                else
                {
                    cmd.AddParameter("@KursID", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
                }
            }
            if (this.UczenID != 0)
            {
                cmd.AddParameter("@UczenID", SqlDbType.Int, this.UczenID);
            }
            else
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    cmd.AddParameter("@UczenID", SqlDbType.Int, DBNull.Value);
                }
                else
                {
                    cmd.AddParameter("@UczenID", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
                }
            }
            if (this.Termin.HasValue)
            {
                // Termin is written as given, without passing through Helper.PoczatekDnia as Data
                // does.
                cmd.AddParameter("@Termin", SqlDbType.DateTime, this.Termin.Value);
            }
            else
            {
                if (DataBase.Basic.ToString() == "CMySQL")
                {
                    cmd.AddParameter("@Termin", SqlDbType.DateTime, DBNull.Value);
                }
                else
                {
                    cmd.AddParameter("@Termin", SqlDbType.DateTime, System.Data.SqlTypes.SqlDateTime.Null);
                }
            }

            cmd.AddParameter("@Jednostka", SqlDbType.NVarChar, this.Jednostka);

            // Success means exactly one row was affected. Any other count returns false and leaves
            // RachunekID unchanged.
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                // Only an ID of exactly 0 triggers the lookup. A negative ID is still inserted but
                // keeps its value.
                if (this.RachunekID == 0)
                {
                    // The new ID is taken as the highest RachunekID carrying this number across
                    // all periods, because this query has no date filter.
                    SQL = "SELECT MAX(RachunekID) FROM Rachunki WHERE RachunekNr = @RachunekNr";
                    cmd = new Command(SQL);
                    cmd.AddParameter("RachunekNr", SqlDbType.Int, this.RachunekNr);
                    this.RachunekID = (int)DataBase.Basic.ExecuteScalar(cmd);
                }
                return true;
            }
            return false;
        }

        public static bool Usun(int RachunekID)
        {
            string SQL = "DELETE FROM Rachunki WHERE RachunekID = @RachunekID";
            Command cmd = new Command(SQL);
            cmd.AddParameter("@RachunekID", SqlDbType.NVarChar, RachunekID);
            // Returns true only when exactly one row was deleted.
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
            {
                return true;
            }
            return false;
        }

        public static DataTable GetTable()
        {
            // Rows come back with no ORDER BY, so their order is not set.
            DataTable dt = DataBase.Basic.ExecuteDataTable("SELECT * FROM Rachunki");
            return dt;
        }

        public void FillRachunekNr()
        {
            // Stored records keep their number, and only unsaved ones (RachunekID 0) are numbered.
            if (this.RachunekID == 0)
            {
                this.RachunekNr = 0;
                try
                {
                    // For example, with monthly numbering and 7 as the highest number in Data's
                    // month, this gives 8.
                    this.RachunekNr = MaxNrRachunek(this.Data) + 1;
                }
                catch
                {
                    // Any failure of the lookup, such as a database error, falls back to number 1.
                    this.RachunekNr = 1;
                }
            }
        }

        private int MaxNrRachunek(DateTime dt)
        {
            DateTime dzs;
            DateTime dzk;
            // The window runs from the first day of the period up to, but not including, the first
            // day of the next one, covering a whole year or a whole month.
            if (Settings.Zajecia.RozRokMie)
            {
                dzs = new DateTime(dt.Year, 1, 1);
                dzk = dzs.AddYears(1);
            }
            else
            {
                dzs = new DateTime(dt.Year, dt.Month, 1);
                dzk = dzs.AddMonths(1);
            }
            string query;
            query = @"SELECT     MAX(RachunekNr) AS Expr1 FROM         Rachunki WHERE     (Data >= @DataS) AND (Data < @DataK)";
            Command cmd = new Command(query);
            cmd.AddParameter("@DataS", SqlDbType.DateTime, dzs);
            cmd.AddParameter("@DataK", SqlDbType.DateTime, dzk);
            Object obj = DataBase.Basic.ExecuteScalar(cmd);
            int result = 0;
            // In an empty period MAX returns NULL. Its text is empty, so TryParse fails and leaves
            // 0, and the next number becomes 1.
            int.TryParse(obj.ToString(), out result);
            return result;
        }

        /// <summary>
        /// Reports whether no record in the same period as dt already uses numer. The record being
        /// edited is not excluded, so its own saved number counts as taken.
        /// </summary>
        public static bool CzyWolnyRachunekNr(DateTime dt, int numer)
        {
            DateTime dzs;
            DateTime dzk;
            if (Settings.Zajecia.RozRokMie)
            {
                dzs = new DateTime(dt.Year, 1, 1);
                dzk = dzs.AddYears(1);
            }
            else
            {
                dzs = new DateTime(dt.Year, dt.Month, 1);
                dzk = dzs.AddMonths(1);
            }

            string query = @"
SELECT COUNT([RachunekNr]) FROM [Rachunki] WHERE 
(RachunekNr = @RachunekNr AND (Data >= @DataS) AND (Data < @DataK))"; 

            Command cmd = new Command(query);
            cmd.AddParameter("@RachunekNr", SqlDbType.Int, numer);
            cmd.AddParameter("@DataS", SqlDbType.DateTime, dzs);
            cmd.AddParameter("@DataK", SqlDbType.DateTime, dzk);

            Object obj = DataBase.Basic.ExecuteScalar(cmd);
            int result = 0;
            int.TryParse(obj.ToString(), out result);
            // A count that does not parse as a number also leaves result at 0, so the number is
            // reported as free.
            if (result == 0)
            {
                return true;
            }
            return false;

        }
    }
}
