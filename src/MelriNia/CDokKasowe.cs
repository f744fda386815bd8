/*
 * Models the four kinds of cash and bank payment documents kept in the dok_kasowe table: it loads
 * them, numbers them, saves and deletes them, and lists and reports them for the UI. The full
 * number in dks_nrpelny is built as prefix, a space, the sequence number, and a date suffix. The
 * Dks_nr and Dks_dataplat setters rebuild it whenever the number or the date changes. Every
 * constructor first applies the per-type defaults in UstawDomyslne and then may load a stored row,
 * so loaded values replace the defaults. Zapisz assigns the next free number in the month or year
 * when none is set, then inserts or updates depending on dks_id. Static helpers build a writable
 * grid table, lay out its columns, copy an object's fields back into a grid row, and fetch
 * localized texts through T.
 */
using System;
using System.Data;
using CKWSQL;
using System.Web;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Resources;

namespace ObdaNor.MelriNia
{
    public class CDokKasowe
    {
        /// <summary>
        /// The numeric values are what is written to and read from the dks_typ column; Dok_typ maps
        /// a stored integer back to a member.
        /// </summary>
        public enum DokKasTyp : int
        {
            KP = 1,
            KW = 2,
            BP = 3,
            BW = 4,
        }

        /// <summary>
        /// Zero means the document has no row yet, so Zapisz inserts; after an insert it holds the
        /// new row's id and later calls update.
        /// </summary>
        public int dks_id;
        public DokKasTyp dks_typ;
        /// <summary>
        /// Zero means no number has been assigned; Zapisz then picks the next one in the period.
        /// Set it through Dks_nr so that dks_nrpelny follows.
        /// </summary>
        private int dks_nr;
        /// <summary>
        /// Zero is saved as SQL NULL. It is also the key used by Odczytaj(int, DokKasTyp) and by
        /// Usun(int, bool).
        /// </summary>
        public int dks_dodok_id;
        public string dks_nrpelny = "";
        public int dks_user_id;
        public int dks_klient_id;

        /// <summary>
        /// Kept private so that changes go through Dks_dataplat, which keeps dks_rok and
        /// dks_nrpelny in step with the date.
        /// </summary>
        private DateTime dks_dataplat = DateTime.Now;
        /// <summary>
        /// UstawDomyslne sets 1 for KP and KW and 3 for BP and BW; a loaded row overwrites it.
        /// </summary>
        public int dks_platnosc1_id;
        public string dks_waluta = "PLN";
        public decimal dks_walutakurs;
        /// <summary>
        /// Zero is saved as SQL NULL; Zapisz fills it from cPrzydziel when one is attached.
        /// </summary>
        public int dks_rez_id;
        public decimal dks_kwota;

        public string dks_tytul = "";

        public string dks_firma = "";        

        /// <summary>
        /// True gives monthly numbering with a "/MM/YYYY" suffix and a numbering period of one
        /// month; false gives "/YYYY" and a period of one year. UstawDomyslne sets it to true.
        /// </summary>
        private bool SposNumFaktur;

        /// <summary>
        /// Document prefix, the first part of dks_nrpelny; it is set from the type or parsed back
        /// from a stored full number.
        /// </summary>
        public string dks_roznr = "";
        /// <summary>
        /// Date suffix appended after the number, beginning with "/".
        /// </summary>
        public string dks_rok = "";
        public CPrzydziel cPrzydziel = null;
        private CUczen _cUczen = null;

        public bool oblNetto = true;
        public bool oblKlient = true;
        string strNetto = "F2";

        List<int> del_dks_id = new List<int>();


        /// <summary>
        /// Creates a new, unsaved document of the given type for the current user, dated now, with
        /// number 0.
        /// </summary>
        public CDokKasowe(DokKasTyp dokKasTyp)
        {
            dks_typ = dokKasTyp;
            dks_user_id = UserLoginForm.UserID;
            UstawDomyslne();
            // This runs after UstawDomyslne so that the setter sees the prefix and the monthly mode
            // and builds dks_rok and dks_nrpelny. For example, a KP dated 2024-03-15 gets "KP
            // 0/03/2024" until a number is assigned.
            Dks_dataplat = dks_dataplat;
        }

        /// <summary>
        /// With popraw true, the instance is filled from the document of this type linked to
        /// dks_dodok_id. If no such row exists, it stays a new document that still carries the
        /// link.
        /// </summary>
        public CDokKasowe(DokKasTyp dokKasTyp, int dks_dodok_id, bool popraw) {
            dks_typ = dokKasTyp;

            this.dks_dodok_id = dks_dodok_id;
            dks_user_id = UserLoginForm.UserID;
            // The type defaults come first, so that a row loaded by popraw keeps its payment form.
            UstawDomyslne();
            if (popraw)
            {
                Odczytaj(dks_dodok_id, dokKasTyp);
            }
            // When popraw loaded a row, this reassignment rebuilds dks_nrpelny from the loaded
            // date, number and prefix.
            Dks_dataplat = dks_dataplat;
        }

        /// <summary>
        /// Creates a new document with a preset amount; the attached assignment supplies dks_rez_id
        /// when Zapisz runs.
        /// </summary>
        public CDokKasowe(DokKasTyp dokKasTyp, decimal dks_kwota, CPrzydziel cRez)
        {
            dks_typ = dokKasTyp;
            UstawDomyslne();
            Dks_dataplat = dks_dataplat;
            dks_user_id = UserLoginForm.UserID;
            this.dks_kwota = dks_kwota;
            this.cPrzydziel = cRez;
        }

        /// <summary>
        /// Loads an existing document by its primary key. If the row is missing, a message is shown
        /// and the instance keeps its defaults.
        /// </summary>
        public CDokKasowe(int dks_id)
        {
            // The type defaults come first, so that the stored payment form and the prefix and
            // dks_rok that Odczytaj derives from the full number are what remains.
            UstawDomyslne();
            Odczytaj(dks_id);
        }

        

        /// <summary>
        /// Resets numbering to monthly and sets the prefix and payment form from dks_typ, so
        /// dks_typ must be set before the call. A type outside the enum leaves the prefix and
        /// payment form unchanged.
        /// </summary>
        private void UstawDomyslne()
        {
            SposNumFaktur = true;
            oblKlient = false;

            switch (dks_typ)
            {
                case DokKasTyp.KP:
                    dks_roznr = "KP";
                    dks_platnosc1_id = 1;
                    break;
                case DokKasTyp.KW:
                    dks_roznr = "KW";
                    dks_platnosc1_id = 1;
                    break;
                case DokKasTyp.BP:
                    dks_roznr = "BP";
                    dks_platnosc1_id = 3;
                    break;
                case DokKasTyp.BW:
                    dks_roznr = "BW";
                    dks_platnosc1_id = 3;
                    break;
            }
        }
        /// <summary>
        /// Write-only. Integers that match no member are ignored, so dks_typ keeps its previous
        /// value.
        /// </summary>
        public int Dok_typ {
            set {
                switch (value) {
                    case (int)DokKasTyp.KP:
                        dks_typ = DokKasTyp.KP;
                        break;
                    case (int)DokKasTyp.KW:
                        dks_typ = DokKasTyp.KW;
                        break;
                    case (int)DokKasTyp.BP:
                        dks_typ = DokKasTyp.BP;
                        break;
                    case (int)DokKasTyp.BW:
                        dks_typ = DokKasTyp.BW;
                        break;
                    default:
                        break;
                }
            }
        }

        public int Dks_nr {
            get {
                return dks_nr;
            }
            set {
                dks_nr = value;
                // For example, prefix "KP", number 5 and suffix "/03/2024" give "KP 5/03/2024".
                dks_nrpelny = string.Format("{0} {1}{2}", dks_roznr, dks_nr, dks_rok);
            }
        }

        public DateTime Dks_dataplat {
            get {
                return dks_dataplat;
            }
            set {
                dks_dataplat = value;

                
                    // In yearly mode a date of 2024-03-15 gives "/2024"; in monthly mode it gives
                    // "/03/2024".
                    if (!SposNumFaktur) {
                        dks_rok = "/" + dks_dataplat.Year.ToString();
                    } else {
                        dks_rok = "/" + dks_dataplat.Month.ToString("D2") + "/" + dks_dataplat.Year.ToString();
                    }
                
                dks_nrpelny = string.Format("{0} {1}{2}", dks_roznr, dks_nr, dks_rok);
            }
        }
        /// <summary>
        /// The getter loads a fresh CUczen whenever none is cached or the cached one belongs to a
        /// different client id, so changing dks_klient_id directly is picked up on the next read.
        /// The setter copies the client's id into dks_klient_id.
        /// </summary>
        public CUczen cUczen {
            get {
                if (_cUczen == null || _cUczen.UczenID != dks_klient_id)
                    _cUczen = new CUczen(dks_klient_id);
                return _cUczen;
            }
            set {
                _cUczen = value;
                dks_klient_id = _cUczen.UczenID;
            }
        }

        /// <summary>
        /// The field dks_dataplat is assigned directly rather than through the setter, so the
        /// stored full number is kept as is. Prefix and suffix are then parsed from it: "KP
        /// 7/03/2024" gives prefix "KP" and suffix "/03/2024", so a later renumbering keeps the
        /// stored format.
        /// </summary>
        public void Odczytaj(int dks_id)
        {
            Command cmd = new Command("SELECT * FROM [dok_kasowe] WHERE [dks_id] = @dks_id");
            cmd.AddParameter("@dks_id",SqlDbType.Int,dks_id);

            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);
            if (dt.Rows.Count == 0) {
                MessageBox.Show(T("BrakDokumentu"));                
                return;
            }

            this.dks_id = dks_id;
            Dok_typ = Convert.ToInt32(dt.Rows[0]["dks_typ"]);
            dks_nr = (int)dt.Rows[0]["dks_nr"];
            dks_nrpelny = dt.Rows[0]["dks_nrpelny"].ToString();
            // A NULL column is DBNull, whose ToString is empty, so this skips nullable ids and
            // leaves them at their current values.
            if (dt.Rows[0]["dks_dodok_id"].ToString() != "")
                dks_dodok_id = (int)dt.Rows[0]["dks_dodok_id"];
            dks_dataplat = (DateTime)dt.Rows[0]["dks_dataplat"];
            dks_user_id = (int)dt.Rows[0]["dks_user_id"];
            if (dt.Rows[0]["dks_klient_id"].ToString() != "") {
                int id = (int)dt.Rows[0]["dks_klient_id"];
                // Assigning through the property also sets dks_klient_id.
                cUczen = new CUczen(id);
            }
            dks_platnosc1_id = (int)dt.Rows[0]["dks_platnosc1_id"];
            dks_waluta = dt.Rows[0]["dks_waluta"].ToString();
            dks_walutakurs = (decimal)dt.Rows[0]["dks_walutakurs"];
            if (dt.Rows[0]["dks_rez_id"].ToString() != "")
                dks_rez_id = (int)dt.Rows[0]["dks_rez_id"];
            dks_kwota = (decimal)dt.Rows[0]["dks_kwota"];
            dks_tytul = dt.Rows[0]["dks_tytul"].ToString();
            string[] split = dks_nrpelny.Split(' ');

            dks_roznr = split[0];
            string[] split2 = dks_nrpelny.Split('/');
            dks_rok = "";
            for (int i = 1; i < split2.Length; i++)
                dks_rok = dks_rok + "/" + split2[i];
        }

        /// <summary>
        /// Loads the first row that matches the linked document id. The type filter takes the
        /// dks_typ field, which the constructor set from the same type before the call. When no row
        /// matches, it returns silently and leaves all fields untouched. Parsing of prefix and
        /// suffix works as in Odczytaj(int).
        /// </summary>
        public void Odczytaj(int dks_dodok_id, DokKasTyp dokKasTyp) {
            Command cmd = new Command("SELECT * FROM [dok_kasowe] WHERE [dks_dodok_id] = @dks_dodok_id AND dks_typ = @dks_typ");
            cmd.AddParameter("@dks_dodok_id", SqlDbType.Int, dks_dodok_id);
            cmd.AddParameter("@dks_typ", SqlDbType.SmallInt, (byte)dks_typ);

            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);
            if (dt.Rows.Count == 0)
                return;

            dks_id = (int)dt.Rows[0]["dks_id"];
            Dok_typ = Convert.ToInt32(dt.Rows[0]["dks_typ"]);
            dks_nr = (int)dt.Rows[0]["dks_nr"];
            dks_nrpelny = dt.Rows[0]["dks_nrpelny"].ToString();
            if (dt.Rows[0]["dks_dodok_id"].ToString() != "")
                this.dks_dodok_id = (int)dt.Rows[0]["dks_dodok_id"];
            dks_dataplat = (DateTime)dt.Rows[0]["dks_dataplat"];
            dks_user_id = (int)dt.Rows[0]["dks_user_id"];
            if (dt.Rows[0]["dks_klient_id"].ToString() != "") {
                int id = (int)dt.Rows[0]["dks_klient_id"];
                cUczen = new CUczen(id);
            }
            dks_platnosc1_id = (int)dt.Rows[0]["dks_platnosc1_id"];
            dks_waluta = dt.Rows[0]["dks_waluta"].ToString();
            dks_walutakurs = (decimal)dt.Rows[0]["dks_walutakurs"];
            if (dt.Rows[0]["dks_rez_id"].ToString() != "")
                dks_rez_id = (int)dt.Rows[0]["dks_rez_id"];
            dks_kwota = (decimal)dt.Rows[0]["dks_kwota"];
            dks_tytul = dt.Rows[0]["dks_tytul"].ToString();
            string[] split = dks_nrpelny.Split(' ');

            dks_roznr = split[0];
            string[] split2 = dks_nrpelny.Split('/');
            dks_rok = "";
            for (int i = 1; i < split2.Length; i++)
                dks_rok = dks_rok + "/" + split2[i];
        }


        //**************** Zapisz

        public bool Zapisz()
        {
            Command cmd;
            string sql = "";

            // Copies the attached assignment's id each time the document is saved, so it overrides
            // any dks_rez_id set by hand.
            if (cPrzydziel != null)
                dks_rez_id = cPrzydziel.PrzydzielID;      

            // Ustalenie symbolu dokumentu
            if (dks_nr == 0)
            {
                // The next number is one more than the highest number of this type in the
                // numbering period. For example, a KP dated 2024-03-15 in monthly mode looks at
                // [2024-03-01, 2024-04-01); a highest number of 3 gives 4 and "KP 4/03/2024". No
                // row in the period gives 1.
                sql = "\r\nSELECT MAX(dks_nr) FROM [dok_kasowe] WHERE (\r\n[dks_typ] = @dks_typ AND [dks_dataplat] >= @DataS AND [dks_dataplat] < @DataK)";
                cmd = new Command(sql);
                cmd.AddParameter("@dks_typ", SqlDbType.Int, (int)dks_typ);

                if (SposNumFaktur)
                {
                    DateTime dt1 = new DateTime(dks_dataplat.Year, dks_dataplat.Month, 1);
                    cmd.AddParameter("@DataS", SqlDbType.DateTime, dt1);
                    cmd.AddParameter("@DataK", SqlDbType.DateTime, dt1.AddMonths(1));
                }
                else
                {
                    DateTime dt1 = new DateTime(dks_dataplat.Year, 1, 1);
                    cmd.AddParameter("@DataS", SqlDbType.DateTime, dt1);
                    cmd.AddParameter("@DataK", SqlDbType.DateTime, dt1.AddYears(1));
                }

                object o = DataBase.Basic.ExecuteScalar(cmd);

                if (o != null && o.ToString() != "")
                    Dks_nr = (int)o + 1;
                else
                    Dks_nr = 1;
            }

            if (dks_id == 0)
            {
                sql = "\r\nINSERT INTO [dok_kasowe] (\r\n[dks_typ] , [dks_nr] , [dks_dodok_id] ,[dks_dataplat] , [dks_user_id] , [dks_klient_id] , [dks_platnosc1_id] , [dks_waluta] , [dks_walutakurs] , [dks_rez_id] , [dks_rezgrup_id] , [dks_pole_rez_id] , [dks_nrpelny] , [dks_kwota] , [dks_tytul] \r\n) VALUES (\r\n @dks_typ, @dks_nr, @dks_dodok_id, @dks_dataplat, @dks_user_id, @dks_klient_id, @dks_platnosc1_id, @dks_waluta, @dks_walutakurs, @dks_rez_id, @dks_rezgrup_id, @dks_pole_rez_id, @dks_nrpelny, @dks_kwota, @dks_tytul\r\n);";
            }
            else
            {
                sql = "\r\nUPDATE [dok_kasowe] SET \r\n[dks_typ] = @dks_typ, [dks_nr] = @dks_nr, [dks_dodok_id] = @dks_dodok_id, [dks_dataplat] = @dks_dataplat, [dks_user_id] = @dks_user_id, [dks_klient_id] = @dks_klient_id\r\n, [dks_platnosc1_id] = @dks_platnosc1_id, [dks_waluta] = @dks_waluta, [dks_walutakurs] = @dks_walutakurs, [dks_rez_id] = @dks_rez_id, [dks_rezgrup_id] = @dks_rezgrup_id\r\n, [dks_pole_rez_id] = @dks_pole_rez_id, [dks_nrpelny] = @dks_nrpelny, [dks_kwota] = @dks_kwota, [dks_tytul] = @dks_tytul\r\nWHERE ([dks_id] = @dks_id)";
            }

            cmd = new Command(sql);

            cmd.AddParameter("@dks_id", SqlDbType.Int, dks_id);
            cmd.AddParameter("@dks_typ", SqlDbType.SmallInt, (byte)dks_typ);
            cmd.AddParameter("@dks_nr", SqlDbType.Int, dks_nr);
            cmd.AddParameter("@dks_nrpelny", SqlDbType.NVarChar, dks_nrpelny);
            // Zero ids are sent as SQL NULL. The backend name reported by DataBase.Basic decides
            // between DBNull.Value and SqlInt32.Null.
            if (dks_dodok_id != 0)
                cmd.AddParameter("@dks_dodok_id", SqlDbType.Int, dks_dodok_id);
            else {
                if (DataBase.Basic.ToString() == "CMySQL")
                    cmd.AddParameter("@dks_dodok_id", SqlDbType.Int, System.DBNull.Value);
                else
                    cmd.AddParameter("@dks_dodok_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            }
            cmd.AddParameter("@dks_dataplat", SqlDbType.DateTime, dks_dataplat);
            cmd.AddParameter("@dks_user_id", SqlDbType.Int, dks_user_id);
            if (dks_klient_id != 0)
                cmd.AddParameter("@dks_klient_id", SqlDbType.Int, dks_klient_id);
            else {
                if (DataBase.Basic.ToString() == "CMySQL")
                    cmd.AddParameter("@dks_klient_id", SqlDbType.Int, System.DBNull.Value);
                else
                    cmd.AddParameter("@dks_klient_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            }
            cmd.AddParameter("@dks_platnosc1_id", SqlDbType.Int, dks_platnosc1_id);
            cmd.AddParameter("@dks_waluta", SqlDbType.NVarChar, dks_waluta);
            cmd.AddParameter("@dks_walutakurs", SqlDbType.Decimal, dks_walutakurs);
            cmd.AddParameter("@dks_kwota", SqlDbType.Decimal, dks_kwota);
            if (dks_rez_id != 0)
                cmd.AddParameter("@dks_rez_id", SqlDbType.Int, dks_rez_id);
            else {
                if (DataBase.Basic.ToString() == "CMySQL")
                    cmd.AddParameter("@dks_rez_id", SqlDbType.Int, System.DBNull.Value);
                else
                    cmd.AddParameter("@dks_rez_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            }
            cmd.AddParameter("@dks_tytul", SqlDbType.NVarChar, dks_tytul);
            // These two columns are always written as NULL.
            cmd.AddParameter("@dks_rezgrup_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            cmd.AddParameter("@dks_pole_rez_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);

            int i = DataBase.Basic.ExecuteNonQuery(cmd);
            // The statement must affect exactly one row; anything else counts as a failed save and
            // shows a message.
            if (i != 1) {
                MessageBox.Show(T("BladZapisu"));
                return false;
            }
            else
            {
                if (dks_id == 0)
                {
                    // After an insert, the new id is recovered as the highest dks_id with the same
                    // full number. If nothing is found, the save is reported as failed, even
                    // though the row was written.
                    sql = "SELECT MAX([dks_id]) FROM [dok_kasowe] WHERE ([dks_nrpelny] = @dks_nrpelny)";
                    cmd = new Command(sql);
                    cmd.AddParameter("@dks_nrpelny", SqlDbType.NVarChar, dks_nrpelny);
                    object o = DataBase.Basic.ExecuteScalar(cmd);
                    if (o != null && o.ToString() != "")
                        dks_id = (int)o;
                    else {
                        MessageBox.Show(T("BladZapisu")); 
                        return false;
                    }
                }
            }
            return true;
        }


        //**************** Usun

        public static bool Usun(int dks_id, string dks_nrpelny, DateTime datWyst)
        {

            string usertype = UserLoginForm.UserType;
            if (usertype != "admin")
            {
                MessageBox.Show(T("UserDelCancel"));
                return false;
            }

            if (MessageBox.Show(string.Format(T("CzyUsunac"), dks_nrpelny)
                    , "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            string sql = "DELETE FROM [dok_kasowe] WHERE ([dks_id] = @dks_id)";
            Command cmd = new Command(sql);

            cmd.AddParameter("@dks_id", SqlDbType.Int, dks_id);
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Deletes every document linked to the given document id, with no user check and no
        /// prompt. Returns true only when exactly one row was removed, so it returns false when
        /// nothing matched or when several rows went.
        /// </summary>
        public static bool Usun(int dks_dodok_id, bool pom)
        {
            string sql = "DELETE FROM [dok_kasowe] WHERE ([dks_dodok_id] = @dks_dodok_id)";
            Command cmd = new Command(sql);
            cmd.AddParameter("@dks_dodok_id", SqlDbType.Int, dks_dodok_id);
            if (DataBase.Basic.ExecuteNonQuery(cmd) == 1)
                return true;
            else
                return false;
        }



        //**************** GetTable

        public static DataTable GetTable(int rok, DokKasTyp dks_typ)
        {
            string sql = "";
            if (DataBase.Basic.ToString() == "CMySQL")
            {
                sql = @"
SELECT [dks_id], [dks_dataplat], [dks_nrpelny], Uczen.Nazwisko AS dok_firma, [dks_tytul], [dks_kwota]
FROM [dok_kasowe] LEFT OUTER JOIN Uczen ON dok_kasowe.dks_klient_id = Uczen.UczenID
WHERE  (dks_typ = @dks_typ) AND (dks_dataplat >= @DataS) AND (dks_dataplat < @DataK)
";
            }
            else if (DataBase.Basic.ToString() == "CMsSQL")
            {
                sql = @"
SELECT [dks_id], [dks_dataplat], [dks_nrpelny], Uczen.Nazwisko AS dok_firma, [dks_tytul],  [dks_kwota] 
FROM [dok_kasowe] LEFT OUTER JOIN Uczen ON dok_kasowe.dks_klient_id = Uczen.UczenID
WHERE  (dks_typ = @dks_typ) AND (dks_dataplat >= @DataS) AND (dks_dataplat < @DataK)
";
            }
            else
            {
                sql = @"
SELECT [dks_id], [dks_dataplat], [dks_nrpelny], Uczen.Nazwisko AS dok_firma, [dks_tytul],  [dks_kwota]
FROM [dok_kasowe] LEFT OUTER JOIN Uczen ON dok_kasowe.dks_klient_id = Uczen.UczenID
WHERE  (dks_typ = @dks_typ) AND (dks_dataplat >= @DataS) AND (dks_dataplat < @DataK)
";
            }

            Command cmd = new Command(sql);
            cmd.AddParameter("@dks_typ", SqlDbType.Int, (int)dks_typ);
            cmd.AddParameter("@DataS", SqlDbType.DateTime, new DateTime(rok, 1, 1));
            cmd.AddParameter("@DataK", SqlDbType.DateTime, new DateTime(rok+1, 1, 1));

            DataTable dt = DataBase.Basic.ExecuteDataTable(cmd);
            // Columns are made writable so that GetTableView(CDokKasowe, DataRowView, bool) can
            // write edited values back into the rows.
            foreach (DataColumn dc in dt.Columns)
                dc.ReadOnly = false;

            return dt;
        }

        /// <summary>
        /// Returns true when nowyNr can be used for a document dated dt. This holds if it equals
        /// the current number in the same year and month, or if no document of this type uses that
        /// number in the period around dt: a month in monthly mode, a year otherwise.
        /// </summary>
        public bool SprawdzNumer(int nowyNr, DateTime dt)
        {
            if (SposNumFaktur)
            {
                if (dks_nr == nowyNr && dks_dataplat.Year == dt.Year && dks_dataplat.Month == dt.Month)
                    return true;
            }
            else 
            {
                if (dks_nr == nowyNr && dks_dataplat.Year == dt.Year && dks_dataplat.Month == dt.Month)
                    return true;
            }

            string sql = "\r\nSELECT COUNT(dks_nr) FROM [dok_kasowe] WHERE (\r\n[dks_typ] = @dks_typ AND [dks_dataplat] >= @DataS AND [dks_dataplat] < @DataK AND dks_nr = @dks_nr)";
            Command cmd = new Command(sql);
            cmd.AddParameter("@dks_typ", SqlDbType.Int, (int)dks_typ);

            if (SposNumFaktur)
            {
                DateTime dt1 = new DateTime(dt.Year, dt.Month, 1);
                cmd.AddParameter("@DataS", SqlDbType.DateTime, dt1);
                cmd.AddParameter("@DataK", SqlDbType.DateTime, dt1.AddMonths(1));
            }
            else 
            {
                DateTime dt1 = new DateTime(dt.Year, 1, 1);
                cmd.AddParameter("@DataS", SqlDbType.DateTime, dt1);
                cmd.AddParameter("@DataK", SqlDbType.DateTime, dt1.AddYears(1));
            }

            cmd.AddParameter("@dks_nr", SqlDbType.Int, nowyNr);

            // COUNT always returns a row, so the conversion of the scalar does not meet an empty
            // result.
            int ile = Convert.ToInt32(DataBase.Basic.ExecuteScalar(cmd));

            if (ile == 0)
                return true;

            return false;
        }

        // Raport kasa
        public static DataTable RaportKasy(DateTime DataS, DateTime DataK, int user_id, DokKasTyp dokKasTyp)
        {
            string sql;
            sql = @"
SELECT dks_dataplat AS Data, dks_nrpelny AS Numer, Users.Name AS UserName, dks_tytul AS Tytul, dks_kwota AS Kwota
FROM            dok_kasowe INNER JOIN
                         Users ON Users.UserID = dok_kasowe.dks_user_id
WHERE     (dks_dataplat >= @DataS) AND (dks_dataplat < @DataK) AND dks_typ = @dks_typ";
            if (user_id != 0) 
                sql += " AND dks_user_id = @dks_user_id";
            sql += @"
GROUP BY dks_dataplat, dks_nrpelny, Users.Name, dks_tytul, dks_kwota 
ORDER BY dks_dataplat 
";
            Command cmd = new Command(sql);
            cmd.AddParameter("@DataS", SqlDbType.DateTime, DataS);
            cmd.AddParameter("@DataK", SqlDbType.DateTime, DataK);
            cmd.AddParameter("@dks_user_id", SqlDbType.Int, user_id);
            cmd.AddParameter("@dks_typ", SqlDbType.Int, (int)dokKasTyp);

            return DataBase.Basic.ExecuteDataTable(cmd);
        }



        //**************** Funkcje obslugi danych dla kontrolek

        public static void GetTableView(DataGridView dgv, bool isKontrahent)
        {
            dgv.ColumnCount = 6;

            int col = 0;
            dgv.Columns[col].Name = dgv.Columns[col++].DataPropertyName = "dks_id";
            dgv.Columns["dks_id"].Visible = false;

            dgv.Columns[col].Name = dgv.Columns[col++].DataPropertyName = "dks_dataplat";
            dgv.Columns["dks_dataplat"].HeaderText =
                T("dks_dataplat");
            dgv.Columns["dks_dataplat"].Width = 110;
            dgv.Columns["dks_dataplat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns["dks_dataplat"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";

            dgv.Columns[col].Name = dgv.Columns[col++].DataPropertyName = "dks_nrpelny";
            dgv.Columns["dks_nrpelny"].HeaderText =
                T("dks_nrpelny");
            dgv.Columns["dks_nrpelny"].Width = 100;

            dgv.Columns[col].Name = dgv.Columns[col++].DataPropertyName = "dok_firma";
            dgv.Columns["dok_firma"].HeaderText = T("dok_firma");
            dgv.Columns["dok_firma"].Visible = false;
            dgv.Columns[col].Name = dgv.Columns[col++].DataPropertyName = "dks_tytul";
            dgv.Columns["dks_tytul"].HeaderText =
                T("dks_tytul");
            dgv.Columns["dks_tytul"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgv.Columns[col].Name = dgv.Columns[col++].DataPropertyName = "dks_kwota";
            dgv.Columns["dks_kwota"].HeaderText =
                T("dks_kwota");
            dgv.Columns["dks_kwota"].Width = 90;
            dgv.Columns["dks_kwota"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["dks_kwota"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns["dks_kwota"].DefaultCellStyle.Format = "N2";
        }

        /// <summary>
        /// Copies a document's display fields into a grid row. The id is written only for a new
        /// row, since an existing row already holds it. The row's columns must be writable, as
        /// GetTable makes them.
        /// </summary>
        public static void GetTableView(CDokKasowe cDok, DataRowView view, bool nowy)
        {
            if (nowy) {
                view["dks_id"] = cDok.dks_id;
            }
            view["dks_dataplat"] = cDok.dks_dataplat;
            view["dks_nrpelny"] = cDok.dks_nrpelny;
            view["dks_tytul"] = cDok.dks_tytul;
            view["dks_kwota"] = cDok.dks_kwota;
        }


        //**************** Tłumaczenie

        private static ResourceManager LocRM = new ResourceManager("ObdaNor.MelriNia.CDokKasowe", typeof(CDokKasowe).Assembly);
        /// <summary>
        /// Looks up a localized text by key in the resources named after this class;
        /// ResourceManager returns null for a key it does not find.
        /// </summary>
        public static string T(string nazwa)
        {
            return LocRM.GetString(nazwa);
        }
    }
}
