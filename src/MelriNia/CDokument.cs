/*
 * Models one sales document (receipt, invoice, bill or pro forma, plus their advance and
 * correction variants) and moves it between the dok_dokument table and memory. A document is
 * either built blank for a type, taking defaults from UstawDomyslne and the application settings,
 * or loaded by id through Odczytaj. Zapisz numbers a new document within its month or year,
 * inserts or updates the header row, writes cash and bank records derived from the two gross
 * amounts, and then saves the item rows held by an AsortymentList2. Static helpers delete
 * documents and reservations, load document lists into DataTables, and lay out and colour the
 * DataGridView that shows those lists. All user-facing texts come from this class's resource file
 * through T.
 */
namespace ObdaNor.MelriNia
{
    using ObdaNor.mod_start;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Field names follow the dok_dokument columns one to one. Odczytaj reads them and Zapisz
    /// writes them, so a new column needs changes in both places and in both the INSERT and UPDATE
    /// texts.
    /// </summary>
    public class CDokument
    {
        /// <summary>
        /// UstawDomyslne sets this to the negation of Settings.Zajecia.RozRokMie. When it is true,
        /// Zapisz restarts numbering each calendar month of dok_datawyst; when it is false,
        /// numbering restarts each year. Invoice-like types also copy it into dok_nrmie.
        /// </summary>
        private bool SposNumFaktur;
        /// <summary>
        /// Id of another document this one is linked to. 0 means no link and is written as database
        /// NULL. Usun clears this value on every document that points at a deleted one.
        /// </summary>
        public int dok_dodok_id;
        public DateTime dok_datasprz = DateTime.Today;
        /// <summary>
        /// Holds the time as well as the date. Zapisz uses its month or year to choose the
        /// numbering period.
        /// </summary>
        public DateTime dok_datawyst = DateTime.Now;
        public DateTime dok_dataplat = DateTime.Today;
        /// <summary>
        /// 0 means the document is not stored yet. Zapisz uses this to choose between INSERT and
        /// UPDATE, and sets it after an insert.
        /// </summary>
        public int dok_id;
        public bool dok_nrmie;
        /// <summary>
        /// Full printable number, rebuilt by the Dok_nr setter from prefix, number and dok_rok.
        /// Odczytaj splits it back apart, and after an insert Zapisz looks up the new dok_id by
        /// this value.
        /// </summary>
        public string dok_nrpelny = "";
        /// <summary>
        /// Part of the numbering key together with dok_typ. UstawDomyslne cuts it to at most three
        /// characters.
        /// </summary>
        public string dok_nrroz = "";
        public int dok_platnosc1_id;
        public int dok_platnosc2_id;
        /// <summary>
        /// Prefix such as "FS". The pro forma types set none, so their full number has no leading
        /// space.
        /// </summary>
        public string dok_przedr = "";
        public int dok_rez_id;
        /// <summary>
        /// Appended directly after the number, so it must carry its own separators. Odczytaj
        /// rebuilds it from the stored full number.
        /// </summary>
        public string dok_rok = "";
        public string dok_uwagi = "";
        public int dok_user_id;
        public decimal dok_walutakurs;
        public string dok_waluta = "PLN";
        /// <summary>
        /// dok_wbrutto1 and dok_wbrutto2 are the gross amounts paid through dok_platnosc1_id and
        /// dok_platnosc2_id. Lists show their sum. A payment id of 1 routes an amount to cash
        /// records in Zapisz, and a larger id routes it to bank records.
        /// </summary>
        public decimal dok_wbrutto1;
        public decimal dok_wbrutto2;
        public decimal dok_wnetto;
        /// <summary>
        /// Assigning this field directly does not reapply the type defaults; the Dok_typ property
        /// does.
        /// </summary>
        public DokumentTyp dok_typ;
        private int dok_nr;
        /// <summary>
        /// Kept equal to the id of the cached client by the cUczen setter.
        /// </summary>
        private int dok_klient_id;
        /// <summary>
        /// Only copied into list rows by GetTableView; Zapisz does not store it.
        /// </summary>
        public string dok_firma = "";
        /// <summary>
        /// UstawDomyslne sets it to true for invoice and bill types. Zapisz creates cash and bank
        /// records only while it is true, and ColorDataGridView reads it to pick colours.
        /// </summary>
        public bool dok_status;
        public bool dok_fiskalny;
        public bool dok_wydruk;
        /// <summary>
        /// Set to false for receipts and bills, and for every type when
        /// Settings.Faktury.ObliczanieCenyBrutto is on. oblKlient is set to false only for
        /// receipts.
        /// </summary>
        public bool oblNetto = true;
        public bool oblKlient = true;
        /// <summary>
        /// When this is set, Zapisz copies its PrzydzielID into dok_rez_id before saving.
        /// </summary>
        public CPrzydziel cPrzydziel;
        public string userName = "";
        private List<int> del_dok_id = new List<int>();

        /// <summary>
        /// Each advance variant is its base value plus 20, and the correction variant of an invoice
        /// is its base plus 60. GetTable and AsortZaliczek compute the advance type by adding 20,
        /// so the offsets must stay.
        /// </summary>
        public enum DokumentTyp
        {
            Null = 0,
            Paragon = 1,
            Faktura = 2,
            Rachunek = 3,
            Proforma = 4,
            NullZal = 20,
            FakturaZal = 22,
            RachunekZal = 23,
            ProformaZal = 24,
            NullKor = 60,
            FakturaKor = 62
        }

        /// <summary>
        /// Write-only. It casts the integer to the enum without a range check, then reruns
        /// UstawDomyslne, which overwrites prefix, numbering and status defaults for the new type.
        /// </summary>
        public int Dok_typ
        {
            set 
            {
                this.dok_typ = (DokumentTyp)value;
                this.UstawDomyslne();
            }
        }

        private CUczen _cUczen;

        /// <summary>
        /// The getter builds a CUczen for dok_klient_id when none is cached or when the cached one
        /// belongs to another id. It never returns null; a document without a client yields a
        /// CUczen built for id 0.
        /// </summary>
        public CUczen cUczen
        {
            get
            {
                if (this._cUczen == null || this._cUczen.UczenID != this.dok_klient_id)
                {
                    this._cUczen = new CUczen(this.dok_klient_id);
                }
                return this._cUczen;
            }
            // Dereferences the value to copy its UczenID, so null cannot be assigned.
            set
            {
                this._cUczen = value;
                this.dok_klient_id = this._cUczen.UczenID;
            }
        }

        /// <summary>
        /// The setter rebuilds dok_nrpelny from the current dok_przedr and dok_rok, so set those
        /// first. For example, prefix "FS", number 7 and dok_rok "/x" give "FS 7/x"; with an empty
        /// prefix the result is "7/x".
        /// </summary>
        public int Dok_nr
        {
            get
            {
                return this.dok_nr;
            }
            set
            {
                this.dok_nr = value;
                if (this.dok_przedr != "")
                {
                    this.dok_nrpelny = string.Format("{0} {1}{2}", this.dok_przedr, this.dok_nr, this.dok_rok);
                }
                else
                {
                    this.dok_nrpelny = string.Format("{0}{1}", this.dok_nr, this.dok_rok);
                }
            }
        }

        /// <summary>
        /// The creating user is taken from UserLoginForm.UserID at construction time.
        /// </summary>
        public CDokument(DokumentTyp doc_typ)
        {
            this.dok_typ = doc_typ;
            this.dok_user_id = UserLoginForm.UserID;
            this.UstawDomyslne();
        }

        /// <summary>
        /// dok_rez_id is not filled here; Zapisz takes it from cRez when saving.
        /// </summary>
        public CDokument(DokumentTyp doc_typ, CPrzydziel cRez)
        {
            this.dok_typ = doc_typ;
            this.dok_user_id = UserLoginForm.UserID;
            this.cPrzydziel = cRez;
            this.UstawDomyslne();
        }

        /// <summary>
        /// UstawDomyslne runs while dok_typ is still Null, so only the settings-based values apply
        /// until Odczytaj sets the real type. If no row exists, the object stays blank with dok_id
        /// 0.
        /// </summary>
        public CDokument(int dok_id)
        {
            this.UstawDomyslne();
            this.Odczytaj(dok_id);
        }

        /// <summary>
        /// Only assigns and never clears, so a field not named in the case for the current type
        /// keeps its earlier value. The Null types fall through the switch and change nothing
        /// beyond the first lines.
        /// </summary>
        private void UstawDomyslne()
        {
            this.SposNumFaktur = !Settings.Zajecia.RozRokMie;
            // This only ever turns oblNetto off. It is never turned back on here.
            if (Settings.Faktury.ObliczanieCenyBrutto)
            {
                this.oblNetto = false;
            }
            switch (this.dok_typ)
            {
                case DokumentTyp.Paragon:
                    this.dok_przedr = "PA";
                    this.oblNetto = false;
                    this.oblKlient = false;
                    this.dok_nrmie = false;
                    break;
                case DokumentTyp.Faktura:
                    this.dok_przedr = "FS";
                    // The settings value may be longer than three characters; it is shortened
                    // below.
                    this.dok_nrroz = Settings.Faktury.dok_nrroz;
                    this.dok_nrmie = this.SposNumFaktur;
                    this.dok_status = true;
                    break;
                case DokumentTyp.FakturaZal:
                    this.dok_przedr = "FS";
                    this.dok_nrroz = "ZAL";
                    this.dok_nrmie = this.SposNumFaktur;
                    this.dok_status = true;
                    break;
                // Corrections use the "KFS" prefix but share the invoice numbering range setting.
                case DokumentTyp.FakturaKor:
                    this.dok_przedr = "KFS";
                    this.dok_nrroz = Settings.Faktury.dok_nrroz;
                    this.dok_nrmie = this.SposNumFaktur;
                    this.dok_status = true;
                    break;
                case DokumentTyp.Rachunek:
                    this.dok_przedr = "RS";
                    this.dok_nrroz = Settings.Faktury.dok_nrroz;
                    this.dok_nrmie = this.SposNumFaktur;
                    this.oblNetto = false;
                    this.dok_status = true;
                    break;
                case DokumentTyp.RachunekZal:
                    this.dok_przedr = "RS";
                    this.dok_nrroz = "ZAL";
                    this.dok_nrmie = this.SposNumFaktur;
                    this.oblNetto = false;
                    this.dok_status = true;
                    break;
                case DokumentTyp.Proforma:
                    this.dok_nrroz = "pro";
                    this.dok_nrmie = this.SposNumFaktur;
                    break;
                case DokumentTyp.ProformaZal:
                    this.dok_nrroz = "pro";
                    this.dok_nrmie = this.SposNumFaktur;
                    break;
            }
            // Keeps the first three characters, so "ABCDE" becomes "ABC". An empty or short value
            // is left unchanged.
            if (this.dok_nrroz.Length > 3)
            {
                this.dok_nrroz = this.dok_nrroz.Remove(3);
            }
        }

        public void Odczytaj(int dok_id)
        {
            // Loads the single header row. The nullable columns dok_dodok_id, dok_klient_id,
            // dok_platnosc2_id and dok_rez_id are tested with ToString() != "" because DBNull
            // prints as an empty string. A null in those columns leaves the field at its current
            // value.
            CKWSQL.Command command = new CKWSQL.Command("SELECT * FROM [dok_dokument] WHERE [dok_id] = @dok_id");
            command.AddParameter("@dok_id", SqlDbType.Int, dok_id);
            DataTable dt = DataBase.Basic.ExecuteDataTable(command);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(T("BrakDokumentu"));
            }
            else
            {
                this.dok_id = dok_id;
                // Setting Dok_typ reapplies the defaults for that type through UstawDomyslne. The
                // stored fields read on the following lines then overwrite those defaults, so this
                // assignment must stay first.
                this.Dok_typ = Convert.ToInt32(dt.Rows[0]["dok_typ"]);
                // Assigns the field rather than Dok_nr, so the stored dok_nrpelny read on the next
                // line is kept as saved and not rebuilt.
                this.dok_nr = (int)dt.Rows[0]["dok_nr"];
                this.dok_nrroz = dt.Rows[0]["dok_nrroz"].ToString();
                this.dok_nrmie = Convert.ToBoolean(dt.Rows[0]["dok_nrmie"]);
                this.dok_nrpelny = dt.Rows[0]["dok_nrpelny"].ToString();
                if (dt.Rows[0]["dok_dodok_id"].ToString() != "")
                {
                    this.dok_dodok_id = (int)dt.Rows[0]["dok_dodok_id"];
                }
                this.dok_datasprz = (DateTime)dt.Rows[0]["dok_datasprz"];
                this.dok_datawyst = (DateTime)dt.Rows[0]["dok_datawyst"];
                this.dok_dataplat = (DateTime)dt.Rows[0]["dok_dataplat"];
                this.dok_user_id = (int)dt.Rows[0]["dok_user_id"];
                if (dt.Rows[0]["dok_klient_id"].ToString() != "")
                {
                    this.dok_klient_id = (int)dt.Rows[0]["dok_klient_id"];
                    // Goes through the cUczen setter, which caches the client and keeps
                    // dok_klient_id in step.
                    this.cUczen = new CUczen(this.dok_klient_id);
                }
                this.dok_platnosc1_id = (int)dt.Rows[0]["dok_platnosc1_id"];
                if (dt.Rows[0]["dok_platnosc2_id"].ToString() != "")
                {
                    this.dok_platnosc2_id = (int)dt.Rows[0]["dok_platnosc2_id"];
                }
                this.dok_waluta = dt.Rows[0]["dok_waluta"].ToString();
                this.dok_walutakurs = (decimal)dt.Rows[0]["dok_walutakurs"];
                this.dok_wnetto = (decimal)dt.Rows[0]["dok_wnetto"];
                this.dok_wbrutto1 = (decimal)dt.Rows[0]["dok_wbrutto1"];
                this.dok_wbrutto2 = (decimal)dt.Rows[0]["dok_wbrutto2"];
                if (dt.Rows[0]["dok_rez_id"].ToString() != "")
                {
                    this.dok_rez_id = (int)dt.Rows[0]["dok_rez_id"];
                }
                this.dok_uwagi = dt.Rows[0]["dok_uwagi"].ToString();
                this.dok_status = Convert.ToBoolean(dt.Rows[0]["dok_status"]);
                this.dok_fiskalny = Convert.ToBoolean(dt.Rows[0]["dok_fiskalny"]);
                this.dok_wydruk = Convert.ToBoolean(dt.Rows[0]["dok_wydruk"]);
                // A prefix is taken only when the full number contains a space: "FS 7/x" yields
                // "FS". Otherwise dok_przedr keeps the type default.
                string[] wnr = this.dok_nrpelny.Split(new char[] { ' ' });
                if (wnr.Length > 1)
                {
                    this.dok_przedr = wnr[0];
                }
                // Every part after the first slash is joined back with a leading "/": "FS 7/a/b"
                // splits into "FS 7", "a", "b" and gives "/a/b". A number without a slash leaves
                // dok_rok empty.
                wnr = this.dok_nrpelny.Split(new char[] { '/' });
                this.dok_rok = "";
                for (int j = 1; j < wnr.Length; j++)
                {
                    this.dok_rok = this.dok_rok + "/" + wnr[j];
                }
            }
        }

        /// <summary>
        /// Order matters: header first, then the new dok_id, then cash and bank records that
        /// reference that id, then item rows. It returns false right after showing a message if the
        /// header cannot be written; otherwise it returns whether every item save succeeded. sprz
        /// is always true here.
        /// </summary>
        public bool Zapisz(AsortymentList2 asList)
        {
            bool sprz = true;
            bool nowy = false;
            string command = "";
            if (this.cPrzydziel != null)
            {
                this.dok_rez_id = this.cPrzydziel.PrzydzielID;
            }
            // A zero dok_id marks a new document. nowy records this before dok_id is filled, for
            // use by the cash records.
            if (this.dok_id == 0)
            {
                nowy = true;
                // A number is assigned only when the caller has not preset one.
                if (this.dok_nr == 0)
                {
                    DateTime dat;
                    // Finds the highest number for the same type and dok_nrroz whose issue date
                    // lies in the half-open period [DataS, DataK).
                    command = "\r\nSELECT MAX(dok_nr) FROM [dok_dokument] WHERE (\r\n[dok_typ] = @dok_typ AND [dok_nrroz] = @dok_nrroz AND\r\n[dok_datawyst] >= @DataS AND [dok_datawyst] < @DataK)";
                    CKWSQL.Command com = new CKWSQL.Command(command);
                    com.AddParameter("@dok_typ", SqlDbType.SmallInt, (byte) this.dok_typ);
                    com.AddParameter("@dok_nrroz", SqlDbType.NVarChar, this.dok_nrroz);
                    // Monthly mode uses the first day of the issue month up to the first day of
                    // the next month. Yearly mode uses January 1 up to January 1 of the next year.
                    if (this.SposNumFaktur)
                    {
                        dat = new DateTime(this.dok_datawyst.Year, this.dok_datawyst.Month, 1);
                        com.AddParameter("@DataS", SqlDbType.DateTime, dat);
                        com.AddParameter("@DataK", SqlDbType.DateTime, dat.AddMonths(1));
                    }
                    else
                    {
                        dat = new DateTime(this.dok_datawyst.Year, 1, 1);
                        com.AddParameter("@DataS", SqlDbType.DateTime, dat);
                        com.AddParameter("@DataK", SqlDbType.DateTime, dat.AddYears(1));
                    }
                    // When LicenceKey.SprLicence(false) fails, the number is set to 10 instead of
                    // being computed.
                    if (!LicenceKey.SprLicence(false))
                    {
                        this.Dok_nr = 10;
                    }
                    else
                    {
                        object max = DataBase.Basic.ExecuteScalar(com);
                        // MAX over no rows returns NULL, which prints as empty, so the first
                        // document of a period gets 1. A current maximum of 41 gives 42. The
                        // Dok_nr setter refreshes dok_nrpelny in both cases.
                        if ((max != null) && (max.ToString() != ""))
                        {
                            this.Dok_nr = ((int)max) + 1;
                        }
                        else
                        {
                            this.Dok_nr = 1;
                        }
                    }
                }
                // dok_typ and dok_rez_id are written only here. The UPDATE branch leaves both
                // columns as they are stored.
                command = "\r\nINSERT INTO [dok_dokument] \r\n( dok_typ, dok_nr, dok_nrroz, dok_nrmie, dok_nrpelny, dok_dodok_id, dok_datasprz, dok_datawyst, dok_dataplat, dok_user_id, dok_klient_id, dok_platnosc1_id, dok_platnosc2_id, dok_waluta, dok_walutakurs, dok_wnetto, dok_wbrutto1, dok_wbrutto2, dok_rez_id, dok_uwagi, dok_status, dok_fiskalny, dok_wydruk) VALUES\r\n( @dok_typ, @dok_nr, @dok_nrroz, @dok_nrmie, @dok_nrpelny, @dok_dodok_id, @dok_datasprz, @dok_datawyst, @dok_dataplat, @dok_user_id, @dok_klient_id, @dok_platnosc1_id, @dok_platnosc2_id, @dok_waluta, @dok_walutakurs, @dok_wnetto, @dok_wbrutto1, @dok_wbrutto2, @dok_rez_id, @dok_uwagi, @dok_status, @dok_fiskalny, @dok_wydruk)\r\n";
            }
            else
            {
                command = "\r\nUPDATE [dok_dokument] SET \r\ndok_nr = @dok_nr, dok_nrroz = @dok_nrroz, dok_nrmie = @dok_nrmie, dok_nrpelny = @dok_nrpelny, dok_dodok_id = @dok_dodok_id\r\n, dok_datasprz = @dok_datasprz, dok_datawyst = @dok_datawyst, dok_dataplat = @dok_dataplat\r\n, dok_user_id = @dok_user_id, dok_klient_id = @dok_klient_id, dok_platnosc1_id = @dok_platnosc1_id\r\n, dok_platnosc2_id = @dok_platnosc2_id, dok_waluta = @dok_waluta, dok_walutakurs = @dok_walutakurs\r\n, dok_wnetto = @dok_wnetto, dok_wbrutto1 = @dok_wbrutto1, dok_wbrutto2 = @dok_wbrutto2, dok_uwagi = @dok_uwagi\r\n, dok_status = @dok_status, dok_fiskalny = @dok_fiskalny, dok_wydruk = @dok_wydruk\r\nWHERE ([dok_id] = @dok_id)";
            }
            // This check runs on updates too, and it rewrites both the number and the full number.
            if (!LicenceKey.SprLicence(false))
            {
                this.Dok_nr = 10;
            }
            CKWSQL.Command command2 = new CKWSQL.Command(command);
            // The same parameter set serves both the INSERT and the UPDATE text.
            command2.AddParameter("@dok_id", SqlDbType.Int, this.dok_id);
            command2.AddParameter("@dok_typ", SqlDbType.SmallInt, (byte) this.dok_typ);
            command2.AddParameter("@dok_nr", SqlDbType.Int, this.dok_nr);
            command2.AddParameter("@dok_nrroz", SqlDbType.NVarChar, this.dok_nrroz);
            command2.AddParameter("@dok_nrmie", SqlDbType.Bit, this.dok_nrmie);
            command2.AddParameter("@dok_nrpelny", SqlDbType.NVarChar, this.dok_nrpelny);
            // Zero ids are stored as NULL. The backend whose ToString() is "CMySQL" gets
            // DBNull.Value; any other backend gets SqlInt32.Null. The same pattern follows for
            // client, second payment and reservation.
            if (this.dok_dodok_id != 0)
            {
                command2.AddParameter("@dok_dodok_id", SqlDbType.Int, this.dok_dodok_id);
            }
            else if (DataBase.Basic.ToString() == "CMySQL")
            {
                 command2.AddParameter("@dok_dodok_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                 command2.AddParameter("@dok_dodok_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            }
            command2.AddParameter("@dok_datasprz", SqlDbType.DateTime, this.dok_datasprz);
            command2.AddParameter("@dok_datawyst", SqlDbType.DateTime, this.dok_datawyst);
            command2.AddParameter("@dok_dataplat", SqlDbType.DateTime, this.dok_dataplat);
            command2.AddParameter("@dok_user_id", SqlDbType.Int, this.dok_user_id);
            // cUczen is never null here (the getter creates one), so the UczenID test decides
            // whether a client id or NULL is written.
            if ((this.cUczen != null) && (this.cUczen.UczenID != 0))
            {
                command2.AddParameter("@dok_klient_id", SqlDbType.Int, this.dok_klient_id);
            }
            else if (DataBase.Basic.ToString() == "CMySQL")
            {
                 command2.AddParameter("@dok_klient_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                 command2.AddParameter("@dok_klient_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            }
            command2.AddParameter("@dok_platnosc1_id", SqlDbType.Int, this.dok_platnosc1_id);
            // The second payment method is kept only when both its id and its amount are non-zero.
            // dok_wbrutto2 itself is written either way.
            if ((this.dok_platnosc2_id != 0) && (this.dok_wbrutto2 != 0M))
            {
                command2.AddParameter("@dok_platnosc2_id", SqlDbType.Int, this.dok_platnosc2_id);
            }
            else if (DataBase.Basic.ToString() == "CMySQL")
            {
                 command2.AddParameter("@dok_platnosc2_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                 command2.AddParameter("@dok_platnosc2_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            }
            command2.AddParameter("@dok_waluta", SqlDbType.NVarChar, this.dok_waluta);
            command2.AddParameter("@dok_walutakurs", SqlDbType.Decimal, this.dok_walutakurs);
            command2.AddParameter("@dok_wnetto", SqlDbType.Decimal, this.dok_wnetto);
            command2.AddParameter("@dok_wbrutto1", SqlDbType.Decimal, this.dok_wbrutto1);
            command2.AddParameter("@dok_wbrutto2", SqlDbType.Decimal, this.dok_wbrutto2);
            if (this.dok_rez_id != 0)
            {
                command2.AddParameter("@dok_rez_id", SqlDbType.Int, this.dok_rez_id);
            }
            else if (DataBase.Basic.ToString() == "CMySQL")
            {
                 command2.AddParameter("@dok_rez_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                 command2.AddParameter("@dok_rez_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            }
            command2.AddParameter("@dok_uwagi", SqlDbType.NVarChar, this.dok_uwagi);
            command2.AddParameter("@dok_status", SqlDbType.Bit, this.dok_status);
            command2.AddParameter("@dok_fiskalny", SqlDbType.Bit, this.dok_fiskalny);
            command2.AddParameter("@dok_wydruk", SqlDbType.Bit, this.dok_wydruk);
            int RecordsAffected = DataBase.Basic.ExecuteNonQuery(command2);
            // Exactly one affected row counts as success.
            if (RecordsAffected != 1)
            {
                MessageBox.Show(T("BladZapisu"));
                return false;
            }
            if (this.dok_id == 0)
            {
                // The new row is found as the largest dok_id with the same full number. This
                // relies on dok_nrpelny identifying the row just inserted.
                command = "SELECT MAX([dok_id]) FROM [dok_dokument] WHERE ([dok_nrpelny] = @dok_nrpelny)";
                command2 = new CKWSQL.Command(command);
                command2.AddParameter("@dok_nrpelny", SqlDbType.NVarChar, this.dok_nrpelny);
                object max = DataBase.Basic.ExecuteScalar(command2);
                if ((max != null) && (max.ToString() != ""))
                {
                    this.dok_id = (int)max;
                }
                else
                {
                    MessageBox.Show(T("BladZapisu"));
                    return false;
                }
            }
            // Cash and bank records are produced only for documents with dok_status set, and never
            // for pro forma types.
            if (this.dok_status && (sprz && ((this.dok_typ != DokumentTyp.Proforma) && (this.dok_typ != DokumentTyp.ProformaZal))))
            {
                decimal kwPlus = 0M;
                decimal kwNeg = 0M;
                decimal bnPlus = 0M;
                decimal bnNeg = 0M;
                // Payment id 1 is cash and any larger id is bank; the sign of the amount chooses
                // income or outgo. A zero amount or payment id 0 adds to nothing. Example: method
                // 1 with 100 and method 3 with -20 gives kwPlus 100 and bnNeg -20; negative totals
                // stay negative.
                if ((this.dok_platnosc1_id == 1) && (this.dok_wbrutto1 > 0M))
                {
                    kwPlus = this.dok_wbrutto1;
                }
                else if ((this.dok_platnosc1_id == 1) && (this.dok_wbrutto1 < 0M))
                {
                    kwNeg = this.dok_wbrutto1;
                }
                else if ((this.dok_platnosc1_id > 1) && (this.dok_wbrutto1 > 0M))
                {
                    bnPlus = this.dok_wbrutto1;
                }
                else if ((this.dok_platnosc1_id > 1) && (this.dok_wbrutto1 < 0M))
                {
                    bnNeg = this.dok_wbrutto1;
                }
                if ((this.dok_platnosc2_id == 1) && (this.dok_wbrutto2 > 0M))
                {
                    kwPlus += this.dok_wbrutto2;
                }
                else if ((this.dok_platnosc2_id == 1) && (this.dok_wbrutto2 < 0M))
                {
                    kwNeg += this.dok_wbrutto2;
                }
                else if ((this.dok_platnosc2_id > 1) && (this.dok_wbrutto2 > 0M))
                {
                    bnPlus += this.dok_wbrutto2;
                }
                else if ((this.dok_platnosc2_id > 1) && (this.dok_wbrutto2 < 0M))
                {
                    bnNeg += this.dok_wbrutto2;
                }
                // The title is filled from a resource template with the full number and the short
                // issue date.
                string tytul = string.Format(CDokKasowe.T("DoDokumentu"), this.dok_nrpelny, this.dok_datawyst.ToShortDateString());
                // The third argument is true only when the document existed before this call. A
                // record is saved when its amount is non-zero, or when dks_id is non-zero, in
                // which case it is saved even with amount 0. The same rule repeats for KW, BP and
                // BW.
                CDokKasowe cDks = new CDokKasowe(CDokKasowe.DokKasTyp.KP, this.dok_id, !nowy);
                cDks.dks_kwota = kwPlus;
                cDks.dks_klient_id = this.dok_klient_id;
                cDks.dks_tytul = tytul;
                if ((kwPlus != 0M) || (cDks.dks_id != 0))
                {
                    cDks.Zapisz();
                }
                CDokKasowe cDke = new CDokKasowe(CDokKasowe.DokKasTyp.KW, this.dok_id, !nowy);
                cDke.dks_kwota = kwNeg;
                cDke.dks_klient_id = this.dok_klient_id;
                cDke.dks_tytul = tytul;
                if ((kwNeg != 0M) || (cDke.dks_id != 0))
                {
                    cDke.Zapisz();
                }
                CDokKasowe cDps = new CDokKasowe(CDokKasowe.DokKasTyp.BP, this.dok_id, !nowy);
                cDps.dks_kwota = bnPlus;
                cDps.dks_klient_id = this.dok_klient_id;
                cDps.dks_tytul = tytul;
                if ((bnPlus != 0M) || (cDps.dks_id != 0))
                {
                    cDps.Zapisz();
                }
                CDokKasowe cDpe = new CDokKasowe(CDokKasowe.DokKasTyp.BW, this.dok_id, !nowy);
                cDpe.dks_kwota = bnNeg;
                cDpe.dks_klient_id = this.dok_klient_id;
                cDpe.dks_tytul = tytul;
                if ((bnNeg != 0M) || (cDpe.dks_id != 0))
                {
                    cDpe.Zapisz();
                }
            }
            // Made writable before the rows are handed to CDokPozycja.Zapisz.
            asList.AsortymentDataTable.Columns["dpoz_lp"].ReadOnly = false;
            bool zOk = true;
            // Normal view: every row that is not deleted is saved with its own dpoz_lp and
            // dpoz_nazwa, and then the ids in UsunieteID are deleted. A failure clears zOk, but
            // the remaining rows are still processed.
            if (!asList.WidokKorekta)
            {
                foreach (DataRow dr in asList.AsortymentDataTable.Rows)
                {
                    if ((dr.RowState != DataRowState.Deleted) && !CDokPozycja.Zapisz(dr, this.dok_id, (int) dr["dpoz_lp"], dr["dpoz_nazwa"].ToString(), false))
                    {
                        zOk = false;
                    }
                }
                if (!CDokPozycja.Usun(asList.UsunieteID))
                {
                    zOk = false;
                }
            }
            else
            {
                // Correction view: rows come in groups of three, and only the third row of each
                // group is saved. It is linked through dpoz_dpoz_id to the first row's dpoz_id and
                // takes that row's lp and name. Rows 0,1,2 save row 2 under row 0; rows 3,4,5 save
                // row 5 under row 3. UsunieteID is not processed in this view.
                for (int i = 2; i < asList.AsortymentDataTable.Rows.Count; i += 3)
                {
                    asList.AsortymentDataTable.Rows[i]["dpoz_dpoz_id"] = asList.AsortymentDataTable.Rows[i - 2]["dpoz_id"];
                    int dpoz_lp = (int) asList.AsortymentDataTable.Rows[i - 2]["dpoz_lp"];
                    string dpoz_nazwa = asList.AsortymentDataTable.Rows[i - 2]["dpoz_nazwa"].ToString();
                    if (!CDokPozycja.Zapisz(asList.AsortymentDataTable.Rows[i], this.dok_id, dpoz_lp, dpoz_nazwa, true))
                    {
                        zOk = false;
                    }
                }
            }
            return zOk;
        }

        /// <summary>
        /// Writes only the link column. It returns false, without touching the database, when the
        /// document has no id yet.
        /// </summary>
        public bool ZapiszDoDok()
        {
            if (this.dok_id != 0)
            {
                string command = "\r\nUPDATE [dok_dokument] SET dok_dodok_id = @dok_dodok_id WHERE ([dok_id] = @dok_id)";
                CKWSQL.Command com = new CKWSQL.Command(command);
                com.AddParameter("@dok_dodok_id", SqlDbType.Int, this.dok_dodok_id);
                com.AddParameter("@dok_id", SqlDbType.Int, this.dok_id);
                int RecordsAffected = DataBase.Basic.ExecuteNonQuery(com);
                if (RecordsAffected != 1)
                {
                    MessageBox.Show(T("BladZapisu"));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The field is set before the UPDATE, so it stays true in memory even when the message
        /// reports a failed write. ZapiszWydrukowano follows the same pattern for the printed flag.
        /// </summary>
        public bool ZapiszZafiskalizowano()
        {
            dok_fiskalny = true;

            var command = new CKWSQL.Command("UPDATE [dok_dokument] SET dok_fiskalny = @dok_fiskalny WHERE ([dok_id] = @dok_id)");
            command.AddParameter("@dok_id", SqlDbType.Int, this.dok_id);
            command.AddParameter("@dok_fiskalny", SqlDbType.Bit, this.dok_fiskalny);
            int recordsAffected = DataBase.Basic.ExecuteNonQuery(command);
            if (recordsAffected != 1)
            {
                MessageBox.Show(T("BladZapisu"));
                return false;
            }
            else
                return true;
        }

        public bool ZapiszWydrukowano()
        {
            dok_wydruk = true;

            var command = new CKWSQL.Command("UPDATE [dok_dokument] SET dok_wydruk = @dok_wydruk WHERE ([dok_id] = @dok_id)");
            command.AddParameter("@dok_id", SqlDbType.Int, this.dok_id);
            command.AddParameter("@dok_wydruk", SqlDbType.Bit, this.dok_wydruk);
            int recordsAffected = DataBase.Basic.ExecuteNonQuery(command);
            if (recordsAffected != 1)
            {
                MessageBox.Show(T("BladZapisu"));
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// A non-admin user may delete only a non-fiscal document issued today; the issue date is
        /// cut to the start of its day and compared with DateTime.Today. Admins skip this check.
        /// After confirmation, links from other documents are cleared and item rows deleted before
        /// the header, so no row still refers to it. It returns true only when exactly one header
        /// row was deleted.
        /// </summary>
        public static bool Usun(int dok_id, string dok_nrpelny, DateTime datWyst, bool fisk)
        {
            string userType = UserLoginForm.UserType;
            if ((userType != "admin") && (fisk || (Helper.PoczatekDnia(datWyst) != DateTime.Today)))
            {
                MessageBox.Show(T("UserDelCancel"));
                return false;
            }
            if (MessageBox.Show(string.Format(T("CzyUsunac"), dok_nrpelny), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string command = "UPDATE [dok_dokument] SET  [dok_dodok_id] = NULL WHERE ([dok_dodok_id] = @dok_id)";
                CKWSQL.Command com = new CKWSQL.Command(command);
                com.AddParameter("@dok_id", SqlDbType.Int, dok_id);
                DataBase.Basic.ExecuteScalar(com);

                command = "DELETE FROM [dok_pozycja]  WHERE ([dpoz_dok_id] = @dok_id)";
                com = new CKWSQL.Command(command);
                com.AddParameter("@dok_id", SqlDbType.Int, dok_id);
                DataBase.Basic.ExecuteNonQuery(com);

                command = "DELETE FROM [dok_dokument] WHERE ([dok_id] = @dok_id)";
                com = new CKWSQL.Command(command);
                com.AddParameter("@dok_id", SqlDbType.Int, dok_id);
                int RecordsAffected = DataBase.Basic.ExecuteNonQuery(com);
                if (RecordsAffected == 1)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// typ 1 means an individual reservation and typ 2 a group one. The link-table deletions
        /// use ExecuteNonQueryTry, while the last two deletions use ExecuteNonQuery. Any exception
        /// is shown in a message box and returns false.
        /// </summary>
        public static bool UsunRezerwacje(int rezerwacjaID, byte typ)
        {
            bool ret;
            string rezID;
            try
            {
                rezID = "";
                if (typ == 1) //Indywidualna
                    rezID = "dok_rez_id";
                CKWSQL.Command com = new CKWSQL.Command("UPDATE [dok_dokument] SET [" + rezID + "] = NULL WHERE ([" + rezID + "] = @PrzydzielID)");
                com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                DataBase.Basic.ExecuteNonQueryTry(com);

                // Individual reservations have invoice, pro forma and bill link rows keyed by
                // PrzydzielID.
                if (typ == 1)
                {
                    com = new CKWSQL.Command("DELETE FROM [RezerwFaktura]  WHERE ([PrzydzielID] = @PrzydzielID)");
                    com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                    DataBase.Basic.ExecuteNonQueryTry(com);
                    com = new CKWSQL.Command("DELETE FROM [RezerwProforma]  WHERE ([PrzydzielID] = @PrzydzielID)");
                    com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                    DataBase.Basic.ExecuteNonQueryTry(com);
                    com = new CKWSQL.Command("DELETE FROM [RezerwRachunek]  WHERE ([PrzydzielID] = @PrzydzielID)");
                    com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                    DataBase.Basic.ExecuteNonQueryTry(com);
                }
                // Group reservations keep the same three kinds of link rows keyed by GrupaID,
                // using the same id value.
                if (typ == 2) //Grupowa
                {
                    com = new CKWSQL.Command("DELETE FROM [GrupyFaktura]  WHERE ([GrupaID] = @PrzydzielID)");
                    com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                    DataBase.Basic.ExecuteNonQueryTry(com);
                    com = new CKWSQL.Command("DELETE FROM [GrupyProforma]  WHERE ([GrupaID] = @PrzydzielID)");
                    com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                    DataBase.Basic.ExecuteNonQueryTry(com);
                    com = new CKWSQL.Command("DELETE FROM [GrupyRachunek]  WHERE ([GrupaID] = @PrzydzielID)");
                    com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                    DataBase.Basic.ExecuteNonQueryTry(com);
                }
                // The client assignments are removed before the reservation row itself.
                com = new CKWSQL.Command("DELETE FROM [RezerwKlient] WHERE ([PrzydzielID] = @PrzydzielID)");
                com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                DataBase.Basic.ExecuteNonQuery(com);

                com = new CKWSQL.Command("DELETE FROM [Rezerwacje] WHERE ([PrzydzielID] = @PrzydzielID)");
                com.AddParameter("@PrzydzielID", SqlDbType.Int, rezerwacjaID);
                DataBase.Basic.ExecuteNonQuery(com);
                ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// For a non-group call, only receipts (dok_typ 1) of the given reservation are selected.
        /// Columns are made writable so the caller can edit the rows in place.
        /// </summary>
        public static DataTable GetTable(int rezID, bool grupowa)
        {
            string selectCommand = "\r\nSELECT [dok_id], [dok_fiskalny], [dok_datawyst], [dok_nrpelny], [dok_wnetto], [dok_wbrutto1] + [dok_wbrutto2] AS dok_wbrutto  \r\nFROM [dok_dokument] LEFT OUTER JOIN Uczen ON dok_dokument.dok_klient_id = Uczen.UczenID\r\n";
            if (!grupowa)
            {
                selectCommand += "WHERE  (dok_typ = 1) AND (dok_rez_id = @rez_id)";
            }
            CKWSQL.Command com = new CKWSQL.Command(selectCommand);
            com.AddParameter("@rez_id", SqlDbType.Int, rezID);
            DataTable dt = DataBase.Basic.ExecuteDataTable(com);
            foreach (DataColumn col in dt.Columns)
            {
                col.ReadOnly = false;
            }
            return dt;
        }

        /// <summary>
        /// Selects the base type together with its advance variant, such as Faktura 2 with
        /// FakturaZal 22, issued from January 1 of rok up to January 1 of the next year. Receipts
        /// get no dok_firma column, matching the receipt layout of GetTableView. Uczen.Wojewodztwo
        /// is returned under the alias NIP.
        /// </summary>
        public static DataTable GetTable(DokumentTyp dok_typ, int rok)
        {
            string selectCommand = "";
            string kolFirma = "";
            if (dok_typ != DokumentTyp.Paragon)
            {
                    kolFirma = "Uczen.Nazwisko AS dok_firma, ";
            }
            selectCommand =
                "\r\nSELECT [dok_id], [dok_datawyst], [dok_nrpelny], [dok_dataplat], " + kolFirma +
                "[dok_wnetto], [dok_wbrutto1] + [dok_wbrutto2] AS dok_wbrutto, [dok_fiskalny], [dok_status], [dok_dodok_id], Uczen.Wojewodztwo AS NIP, Uczen.Adres, Uczen.Email\r\nFROM [dok_dokument] LEFT OUTER JOIN Uczen ON dok_dokument.dok_klient_id = Uczen.UczenID" +
                "\r\nWHERE  (dok_typ = @dok_typ OR dok_typ = @dok_typ2) AND (dok_datawyst >= @DataS) AND (dok_datawyst < @DataK)" +
                "\r\nORDER BY dok_datawyst, dok_nrpelny\r\n";
            CKWSQL.Command com = new CKWSQL.Command(selectCommand);
            com.AddParameter("@dok_typ", SqlDbType.SmallInt, (byte)dok_typ);
            com.AddParameter("@dok_typ2", SqlDbType.SmallInt, (byte)dok_typ + 20);
            com.AddParameter("@DataS", SqlDbType.DateTime, new DateTime(rok, 1, 1));
            com.AddParameter("@DataK", SqlDbType.DateTime, new DateTime(rok + 1, 1, 1));
            DataTable dt = DataBase.Basic.ExecuteDataTable2(com);
            // GetTableView leaves some columns of a new row empty (dok_wnetto of bills), so they
            // may stay null.
            foreach (DataColumn col in dt.Columns)
            {
                col.ReadOnly = false;
                col.AllowDBNull = true;
            }
            return dt;
        }

        /// <summary>
        /// Returns documents of every type for one reservation. It has no NIP, Adres or Email
        /// columns, so GetTableView(CDokument, ...) skips those assignments for these tables.
        /// </summary>
        public static DataTable GetTable(CPrzydziel cRez)
        {
            string selectCommand = "";
            string kolFirma = "";
                kolFirma = "Uczen.Nazwisko AS dok_firma, ";
            selectCommand =
                "\r\nSELECT [dok_id], [dok_datawyst], [dok_nrpelny], [dok_dataplat], " + kolFirma +
                "[dok_wnetto], [dok_wbrutto1] + [dok_wbrutto2] AS dok_wbrutto, [dok_fiskalny], [dok_status], [dok_dodok_id]" +
                "\r\nFROM [dok_dokument] LEFT OUTER JOIN Uczen ON dok_dokument.dok_klient_id = Uczen.UczenID\r\n";
            selectCommand += "WHERE  dok_rez_id = @rez_id";
            CKWSQL.Command com = new CKWSQL.Command(selectCommand);
            com.AddParameter("@rez_id", SqlDbType.Int, cRez.PrzydzielID);
            DataTable dt = DataBase.Basic.ExecuteDataTable2(com);
            foreach (DataColumn col in dt.Columns)
            {
                col.ReadOnly = false;
            }
            return dt;
        }

        /// <summary>
        /// Columns are created first through ColumnCount and then named by position with n.
        /// Receipts get 11 positioned columns without dok_firma, and other types get 12 with
        /// dok_firma. In this method, brutto decides whether dok_firma is added, and netto whether
        /// the net column stays visible.
        /// </summary>
        public static void GetTableView(DokumentTyp dok_typ, DataGridView dgv)
        {
            int n = 0;
            bool brutto = true;
            bool netto = true;
            switch (dok_typ)
            {
                case DokumentTyp.Paragon:
                    dgv.ColumnCount = 11;
                    brutto = false;
                    break;
                default:
                    dgv.ColumnCount = 12;
                    netto = false;
                    break;
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // The left index is evaluated before n++ runs, so both sides address the same column,
            // and the next statement moves on to the next one.
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_id";
            dgv.Columns["dok_id"].Visible = false;
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_datawyst";
            dgv.Columns["dok_datawyst"].HeaderText = T("dok_datawyst");
            dgv.Columns["dok_datawyst"].Width = 70;
            dgv.Columns["dok_datawyst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns["dok_datawyst"].DefaultCellStyle.Format = "yyyy-MM-dd";
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_nrpelny";
            dgv.Columns["dok_nrpelny"].HeaderText = T("dok_nrpelny");
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_dataplat";
            dgv.Columns["dok_dataplat"].HeaderText = T("dok_dataplat");
            dgv.Columns["dok_dataplat"].Width = 70;
            dgv.Columns["dok_dataplat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns["dok_dataplat"].DefaultCellStyle.Format = "yyyy-MM-dd";
            // The payment date column stays visible only for pro forma types.
            switch (dok_typ)
            {
                case DokumentTyp.Proforma:
                case DokumentTyp.ProformaZal:
                    break;
                default:
                    dgv.Columns["dok_dataplat"].Visible = false;
                    break;
            }
            if (brutto)
            {
                dgv.Columns["dok_nrpelny"].Width = 90;
                dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_firma";
                dgv.Columns["dok_firma"].HeaderText = T("dok_firma");
                dgv.Columns["dok_firma"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                dgv.Columns["dok_nrpelny"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_wnetto";
            dgv.Columns["dok_wnetto"].HeaderText = T("dok_wnetto");
            dgv.Columns["dok_wnetto"].Width = 90;
            dgv.Columns["dok_wnetto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["dok_wnetto"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns["dok_wnetto"].DefaultCellStyle.Format = "N2";
            // The net column is shown only for receipts.
            if (!netto)
            {
                dgv.Columns["dok_wnetto"].Visible = false;
            }
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_wbrutto";
            dgv.Columns["dok_wbrutto"].HeaderText = T("dok_wbrutto");
            dgv.Columns["dok_wbrutto"].Width = 90;
            dgv.Columns["dok_wbrutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["dok_wbrutto"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns["dok_wbrutto"].DefaultCellStyle.Format = "N2";
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_status";
            dgv.Columns["dok_status"].Visible = false;
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "dok_dodok_id";
            dgv.Columns["dok_dodok_id"].Visible = false;
            // Columns.Add appends after the columns created by ColumnCount, so the checkbox ends
            // up last even though it is added before NIP. A null value displays as unticked.
            dgv.Columns.Add(new DataGridViewCheckBoxColumn { Name = "dok_fiskalny" });
            dgv.Columns["dok_fiskalny"].DataPropertyName = "dok_fiskalny";
            dgv.Columns["dok_fiskalny"].HeaderText = "F";
            dgv.Columns["dok_fiskalny"].Width = 20;
            dgv.Columns["dok_fiskalny"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns["dok_fiskalny"].ValueType = typeof(bool);
            dgv.Columns["dok_fiskalny"].DefaultCellStyle.NullValue = "false";
            
            // These hidden columns hold client data from GetTable(DokumentTyp, int) so that
            // callers can read it from the grid rows.
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "NIP";
            dgv.Columns["NIP"].Visible = false;
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "Adres";
            dgv.Columns["Adres"].Visible = false;
            dgv.Columns[n].Name = dgv.Columns[n++].DataPropertyName = "Email";
            dgv.Columns["Email"].Visible = false;
            dgv.Update();
            dgv.Refresh();
        }

        /// <summary>
        /// Copies one edited document into an existing list row; dok_id is written only for a new
        /// row. Accessing a column the table lacks throws, so each try block silently skips it. The
        /// first block covers dok_firma, which receipts lack. In the second block, the first
        /// missing column stops the rest of that block.
        /// </summary>
        public static void GetTableView(CDokument cDok, DataRowView view, bool nowy)
        {
            if (nowy)
            {
                view["dok_id"] = cDok.dok_id;
            }
            view["dok_datawyst"] = cDok.dok_datawyst;
            view["dok_nrpelny"] = cDok.dok_nrpelny;
            try
            {
                if (cDok.dok_firma != "")
                {
                    view["dok_firma"] = cDok.dok_firma;
                }
            }
            catch
            {
            }
            // Bill types leave the net cell untouched.
            if ((cDok.dok_typ != DokumentTyp.Rachunek) && (cDok.dok_typ != DokumentTyp.RachunekZal))
            {
                view["dok_wnetto"] = cDok.dok_wnetto;
            }
            view["dok_wbrutto"] = cDok.dok_wbrutto1 + cDok.dok_wbrutto2;
            view["dok_fiskalny"] = cDok.dok_fiskalny;
            try
            {
                view["dok_status"] = cDok.dok_status;
                view["NIP"] = cDok.cUczen.Wojewodztwo;
                view["dok_dataplat"] = cDok.dok_dataplat;
                if (cDok.dok_dodok_id != 0)
                {
                    view["dok_dodok_id"] = cDok.dok_dodok_id;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Invoices and bills that are not settled and have a payment date in the past get a red
        /// issue-date cell. Pro forma rows are blue when dok_status is set, light green when linked
        /// to another document, and otherwise misty rose with a red due date once it has passed.
        /// Other types are not coloured. The grid must contain the dok_status, dok_dataplat and
        /// dok_dodok_id columns.
        /// </summary>
        public static void ColorDataGridView(DataGridView dgv, DokumentTyp dokTyp)
        {
            switch (dokTyp)
            {
                case DokumentTyp.Faktura:
                case DokumentTyp.FakturaZal:
                case DokumentTyp.Rachunek:
                case DokumentTyp.RachunekZal:
                    foreach (DataGridViewRow Row in dgv.Rows)
                    {
                        // An empty payment date prints as "" and skips the date comparison, so no
                        // cast is attempted on it.
                        if ((!Convert.ToBoolean(Row.Cells["dok_status"].Value)) && (Row.Cells["dok_dataplat"].Value.ToString() != ""))
                        {
                            if ((DateTime)Row.Cells["dok_dataplat"].Value < DateTime.Today)
                            {
                                Row.Cells["dok_datawyst"].Style.BackColor = Color.Red;
                            }
                        }
                    }
                    break;
                case DokumentTyp.Proforma:
                case DokumentTyp.ProformaZal:
                    foreach (DataGridViewRow Row in dgv.Rows)
                    {
                        if (Convert.ToBoolean(Row.Cells["dok_status"].Value))
                        {
                            Row.Cells["dok_nrpelny"].Style.BackColor = Color.CornflowerBlue;
                        }
                        else if (Row.Cells["dok_dodok_id"].Value.ToString() == "")
                        {
                            Row.Cells["dok_nrpelny"].Style.BackColor = Color.MistyRose;
                            if ((DateTime)Row.Cells["dok_dataplat"].Value < DateTime.Today)
                            {
                                Row.Cells["dok_dataplat"].Style.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            Row.Cells["dok_nrpelny"].Style.BackColor = Color.LightGreen;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Counts stored documents of this object's type, limited to its reservation when
        /// dok_rez_id is non-zero.
        /// </summary>
        public int LiczbaDokumentow()
        {
            string SelectCommand = "SELECT COUNT(*) FROM dok_dokument WHERE dok_typ = @dok_typ ";
            if (this.dok_rez_id != 0)
            {
                SelectCommand += " AND dok_rez_id = @dok_rez_id";
            }
            CKWSQL.Command com = new CKWSQL.Command(SelectCommand);
            int typ = (int)this.dok_typ;
            com.AddParameter("@dok_typ", SqlDbType.SmallInt, (byte)typ);
            com.AddParameter("@dok_rez_id", SqlDbType.Int, this.dok_rez_id);
            object count = DataBase.Basic.ExecuteScalar(com);
            return Convert.ToInt32(count);
        }

        /// <summary>
        /// Only base types (values below 20) have advances. The method returns the item rows of the
        /// matching advance documents together with their full number and issue date; for example,
        /// Faktura 2 reads FakturaZal 22. Advance and correction types get null.
        /// </summary>
        public DataTable AsortZaliczek()
        {
            if ((int) this.dok_typ < 20)
            {
                string command = "\r\nSELECT        dok_pozycja.*, dok_dokument.dok_nrpelny, dok_dokument.dok_datawyst\r\nFROM            dok_dokument INNER JOIN\r\n                         dok_pozycja ON dok_dokument.dok_id = dok_pozycja.dpoz_dok_id\r\nWHERE        (dok_dokument.dok_typ = @dok_typ) ";
                if (this.dok_rez_id != 0)
                {
                    command = command + " AND dok_dokument.dok_rez_id = @dok_rez_id";
                }
                CKWSQL.Command com = new CKWSQL.Command(command);
                int typ = ((int) this.dok_typ) + 20;
                com.AddParameter("@dok_typ", SqlDbType.SmallInt, (byte) typ);
                com.AddParameter("@dok_rez_id", SqlDbType.Int, this.dok_rez_id);
                return DataBase.Basic.ExecuteDataTable(com);
            }
            return null;
        }

        public static string kl2 = "PLACEHOLDER_KEY";

        /// <summary>
        /// Reads strings from the embedded resource named after this class.
        /// ResourceManager.GetString returns null for a key it does not find.
        /// </summary>
        private static ResourceManager LocRM = new ResourceManager("ObdaNor.MelriNia.CDokument", Assembly.GetExecutingAssembly());
        public static string T(string nazwa)
        {
            return CDokument.LocRM.GetString(nazwa);
        }

    }
}
