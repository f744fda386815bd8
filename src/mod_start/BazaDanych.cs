/*
 * Keeps the database schema in step with the program by comparing the version stored in row 0 of
 * the [Version] table with the major and minor parts of the executing assembly's file version.
 * SprawdzWersje reads that row. If the read fails, it runs the 0.8 step, which creates the table,
 * and then reports 0 (upgrade needed), 1 (same) or 2 (database newer). Aktualizuj needs that table
 * and row to exist, and its own read is unguarded, so it relies on SprawdzWersje having created
 * them. After the user confirms, it walks chained steps from 0.0 through 0.8, 0.9, 0.10 and 0.11
 * to 0.12, copying the .sdf file before each step and writing the reached version after each. Each
 * step is a fixed list of SQL statements sent through DataBase.Basic.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;

using CKWSQL;

namespace ObdaNor.mod_start
{
    // Do tej klasy powinny się wszystkie wszystkei wzkazania odnoszace się do bazy dancyh

    public class BazaDanych
    {
        /// <summary>
        /// Read once, when the class is first used, from the file version resource of the executing
        /// assembly. The System.Version constructor throws if that text is not a dotted list of
        /// numbers, and the class would then fail to initialise.
        /// </summary>
        public static System.Version fileVersion = new System.Version(FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion);// nr wersji z kompilata
        public static System.Version versjaAktualna = new System.Version(fileVersion.ToString(2));   // Bierz tylko dwie pozycje z kompilacji

        public BazaDanych()
        {
        }

        public bool Polacz()
        {
            return true;
        }


        /// <summary>
        /// Sprawdzanie wersji bazy danych
        /// </summary>
        /// <returns>
        /// 0 - Trzeba wykonać aktualizację
        /// 1 - wersja OK
        /// 2 - wersja bazy danych jest nowsza niż zainstalowany program
        /// </returns>
        public static int SprawdzWersje()
        {
            // czytaj wersję bazy z bazy
            System.Version v = new System.Version(0, 7);
            // Any failure here goes to the catch. That includes a missing [Version] table, a null
            // scalar (on which ToString throws) or text that is not a version.
            try
            {
                // Row 0 holds the schema version as text, for example "0.9", as written by the
                // INSERT in Aktualizacja_0_8 or by ZapiszWersje.
                string wersja = DataBase.Basic.ExecuteScalar("SELECT [Assembly] FROM [Version] WHERE ([VersionID] = 0)").ToString();
                v = new System.Version(wersja);

                if (v == versjaAktualna) return 1;
            }
            catch
            {
                // The database is treated as having no version record, so the 0.8 step creates
                // [Version], stores 0.8 there and adds the 0.8 columns. An exception from that
                // step is not caught and leaves this method.
                Aktualizacja_0_8(true);
                // From here the result is worked out as for a stored 0.8. With the program at 0.12
                // the method returns 0, and Aktualizuj then reads 0.8 and starts from the 0.9
                // step.
                v = new System.Version(0, 8);
            }

            // Version compares part by part, so 0.9 is below 0.12 even though 0.9 is larger as a
            // decimal. A database at 0.9 with the program at 0.12 returns 0 here.
            if (v < versjaAktualna) return 0; // Trzeba wykonać aktualizację bazy danych
            if (v == versjaAktualna) return 1; // wersja bazy danych OK
            // For example, a database at 0.13 with the program at 0.12 lands here.
            return 2; // wersja bazy danych jest nowsza niż zainstalowany program
        }


        /// <returns>
        /// Zwraca False gdy aktualizacja się nie powiodła
        /// </returns>
        public static bool Aktualizuj()
        {
            // Any answer other than OK returns false before anything in the database is read or
            // changed.
            if (MessageBox.Show("UWAGA!!\r\nBaza danych zostanie zaktualizowana do nowej wersji.\r\n"
                + "Nowa wersja programu wymga wykupienia nowego klucza licecnji.\r\n"
                + "Przed rozpoczęciem aktualizacji, proszę zamknąć pozostałe programy KSzkoła pracujące z tą bazą w sieci.  \r\n\r\n"
                + "Aktualizacja może potrwać parę minut.","", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                return false;

            bool konieczneZapisanieWersji = false;
            // Unlike SprawdzWersje, this read has no try/catch, so [Version] and its row 0 must
            // already exist. A database without them has to pass through SprawdzWersje first.
            string wersja = DataBase.Basic.ExecuteScalar("SELECT [Assembly] FROM [Version] WHERE ([VersionID] = 0)").ToString();

            System.Version v = new System.Version(wersja);
            // Version 0.0 is the marker for a database with no recorded version. Such a database
            // already has the [Version] table; it is first taken through the rest of the 0.8 step,
            // and then falls into the 0.8 block below in the same call.
            if (v == new System.Version(0, 0)) // brak wersji w bazie
            {
                // Each step first copies the database file under the name given to BackupBazy. If
                // the copy fails, the user may still go on; answering No returns false, and any
                // steps already done stay applied and recorded.
                if (!BackupBazy("v0_7"))
                    if (MessageBox.Show("Zaleca się przerwanie aktualizacji.\r\nCzy mimo braku kopi zapasowej starej bazy chcesz kontynuować aktualizację programu?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;

                // The argument is false because a database marked 0.0 already has [Version], so
                // only the 0.8 columns are added.
                Aktualizacja_0_8(false);
                v = new System.Version(0, 8);
                konieczneZapisanieWersji = true;
                // This overwrites the 0.0 in the existing row with 0.8 before the 0.9 block tests
                // v.
                ZapiszWersje(v);
            }


            // The checks are separate ifs, not else-ifs, and each block sets v to the value the
            // next block tests. One call therefore runs every remaining step: a database at 0.8
            // goes through 0.9, 0.10, 0.11 and 0.12.
            if (v == new System.Version(0, 8))
            {
                if (!BackupBazy("v0_9"))
                    if (MessageBox.Show("Zaleca się przerwanie aktualizacji.\r\nCzy mimo braku kopi zapasowej starej bazy chcesz kontynuować aktualizację programu?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;
                Aktualizacja_0_9();
                v = new System.Version(0, 9);
                // This flag only records that at least one step ran; the version itself has
                // already been written by ZapiszWersje.
                konieczneZapisanieWersji = true;
                ZapiszWersje(v);
            }

            if (v == new System.Version(0, 9))
            {
                if (!BackupBazy("v0_10"))
                    if (MessageBox.Show("Zaleca się przerwanie aktualizacji.\r\nCzy mimo braku kopi zapasowej starej bazy chcesz kontynuować aktualizację programu?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;
                Aktualizacja_0_10();
                v = new System.Version(0, 10);
                konieczneZapisanieWersji = true;
                ZapiszWersje(v);
            }

            if (v == new System.Version(0, 10))
            {
                if (!BackupBazy("v0_11"))
                    if (MessageBox.Show("Zaleca się przerwanie aktualizacji.\r\nCzy mimo braku kopi zapasowej starej bazy chcesz kontynuować aktualizację programu?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;
                Aktualizacja_0_11();
                v = new System.Version(0, 11);
                konieczneZapisanieWersji = true;
                ZapiszWersje(v);
            }

            if (v == new System.Version(0, 11))
            {
                if (!BackupBazy("v0_12"))
                    if (MessageBox.Show("Zaleca się przerwanie aktualizacji.\r\nCzy mimo braku kopi zapasowej starej bazy chcesz kontynuować aktualizację programu?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;
                // 0.12 is the last step. A database already at 0.12, or at a version no block
                // matches (such as 0.7), passes straight to the final check with no step run.
                Aktualizacja_0_12();
                v = new System.Version(0, 12);
                konieczneZapisanieWersji = true;
                ZapiszWersje(v);
            }

            // When any step has run, the chain has gone all the way to 0.12. This check therefore
            // returns false whenever versjaAktualna is not 0.12, for example with a program at
            // 0.11 after upgrading a 0.9 database, and the applied steps stay in place.
            if (konieczneZapisanieWersji)
                if (v != versjaAktualna)
                {
                    MessageBox.Show("Baza danych została zaktualizowana do niewłasciwej wersji programu");
                    return false;
                }

            // This also returns true when no step ran, including a stored version above 0.12.
            return true;
        }

        /// <summary>
        /// This writes the version that the step just finished has reached, so a later step that
        /// fails leaves the database marked at the last step done. It assumes the row with
        /// VersionID 0 already exists, because an UPDATE of a missing row changes nothing.
        /// </summary>
        static void ZapiszWersje(System.Version wersja)
        {
            // The version goes in as a parameter rather than as text inside the SQL.
            // Version.ToString gives the two parts it was built with, such as "0.10", which fits
            // the nvarchar(8) column.
            Command cmd = new Command("UPDATE [Version] SET [Assembly] = @KAssembly WHERE (VersionID = 0)");
            cmd.AddParameter("@KAssembly", SqlDbType.NVarChar, wersja.ToString());
            DataBase.Basic.ExecuteNonQuery(cmd);

        }

        /// <summary>
        /// This creates the base tables. Any error, such as a table that already exists, is
        /// swallowed for that table alone, and the result is always 1.
        /// </summary>
        public static int Aktualizacja_0_7()
        {

            // użytkownicy
            string tekst;

            try
            {
                // NazwaObiektuID is a bit primary key, so this table can hold at most two rows,
                // keyed 0 and 1.
                tekst = "CREATE TABLE [NazwaObiektu] ( [NazwaObiektuID] bit NOT NULL PRIMARY KEY, [Nazwisko] NVARCHAR(30)  NOT NULL, [Nazwa] NVARCHAR(60)  NOT NULL, [Ulica] nvarchar(100) NULL, [KodPocztowy] nvarchar(15) NULL, [Miejscowosc] nvarchar(100) NULL, [Kraj] nvarchar(20) NULL, [NIP] NVARCHAR(20)  NOT NULL, [Telefon] NVARCHAR(20)  NOT NULL, [Email] NVARCHAR(40)  NOT NULL, [Bank] nvarchar(50) NULL, [NrKontaBankowego] nvarchar(100) NULL, [WWW] nvarchar(100) NULL, [Referencje] bit NOT NULL DEFAULT 0, CONSTRAINT uNazwaObiektuID UNIQUE (NazwaObiektuID))";
                DataBase.Basic.ExecuteNonQuery(tekst);
            }
            catch { }
            try
            {
                // KeyID is a tinyint, so key numbers range from 0 to 255, and each [Key] value is
                // at most 32 characters.
                tekst = "CREATE TABLE [Key] ([KeyID] tinyint NOT NULL PRIMARY KEY, [Key] NVARCHAR(32)  NOT NULL, CONSTRAINT uKeyID UNIQUE (KeyID))";
                DataBase.Basic.ExecuteNonQuery(tekst);
            }
            catch { }
            // UserID is an identity starting at 1. UserName must be unique across users, and
            // LastVisitDate and UserType are required on every insert.
            try
            {
                // użytkownicy
                tekst = "\r\n" +
                    "CREATE TABLE [Users] ([UserID] int IDENTITY (1,1) PRIMARY KEY\r\n" +
                    ", [Name] nvarchar(50)  NOT NULL, [UserName] nvarchar(50)\r\n" +
                    ", [Email] NVARCHAR(100)  NULL, [Password] NVARCHAR(100)\r\n" +
                    ", [LastVisitDate] DateTime  NOT NULL, [UserType] NVARCHAR(50)  NOT NULL\r\n" +
                    ", CONSTRAINT uUserID UNIQUE (UserID)\r\n" +
                    ", CONSTRAINT uUserName UNIQUE (UserName) )";
                DataBase.Basic.ExecuteNonQuery(tekst);
            }
            catch { }

            return 1;

        }


        /// <summary>
        /// The statements are not wrapped in a transaction. If one fails part way, the tables and
        /// columns created before it remain, and a rerun fails on them. The [Version] table and its
        /// row are made only when tabelaWersji is true; a database marked 0.0 already has them.
        /// </summary>
        static void Aktualizacja_0_8(bool tabelaWersji)
        {
            // Zapis wersji
            if (tabelaWersji)
            {
                // VersionID is a bit, so [Version] can hold at most two rows; every read and write
                // in this class uses row 0.
                DataBase.Basic.ExecuteNonQuery("CREATE TABLE [Version] ([VersionID] bit NOT NULL, [Assembly] nvarchar(8) NOT NULL);");
                DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Version] ADD PRIMARY KEY ([VersionID]);");
                DataBase.Basic.ExecuteNonQuery("CREATE UNIQUE INDEX [uVersionID] ON [Version] ([VersionID] Asc);");
                // 'False' is stored as bit 0, which is the row that WHERE ([VersionID] = 0) finds.
                // The version 0.8 is written here directly, so the fallback in SprawdzWersje needs
                // no ZapiszWersje call.
                DataBase.Basic.ExecuteNonQuery("INSERT INTO [Version] ([VersionID],[Assembly]) Values ('False','0.8');");
            }

            // zmiany wersji 0.8
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ADD COLUMN [Rata5] int NULL");
            // Together with Rata5 above, six nullable int columns are added, so existing
            // [Przydziel] rows get NULL in each. The 0.12 step later converts them and Rata2 to
            // Rata4 to numeric(9,2).
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ADD COLUMN [Rata6] int NULL");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ADD COLUMN [Rata7] int NULL");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ADD COLUMN [Rata8] int NULL");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ADD COLUMN [Rata9] int NULL");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ADD COLUMN [Rata0] int NULL");

        }

        /// <summary>
        /// Adds a nullable Uwagi column of up to 64 characters to [Przydziel], then creates
        /// [bittable] as name and flag pairs with two seeded rows. The 0.11 step inserts a third
        /// row, so it depends on this step having run.
        /// </summary>
        static void Aktualizacja_0_9()
        {
            // zmiany wersji 0.9
            // [Notatki]
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ADD COLUMN [Uwagi] NVARCHAR(64) NULL");
            DataBase.Basic.ExecuteNonQuery(
            @"
            CREATE TABLE [bittable] ([bit_id] int IDENTITY (1,1) PRIMARY KEY,
            [nazwa] NVARCHAR(12) NOT NULL,
            [bit] bit NOT NULL,
            CONSTRAINT uBit_id UNIQUE (bit_id))");
            // On the newly created identity column, these two rows get bit_id 1 and 2 in this
            // order.
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [bittable] ([nazwa], [bit]) VALUES ('GodzLek', 1)");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [bittable] ([nazwa], [bit]) VALUES ('RozRokMie', 0)");
        }

        /// <summary>
        /// An existing [Rachunki] row cannot hold NULL in a NOT NULL column, so the DEFAULT gives
        /// every existing row an Ilosc of 1. numeric(7,2) holds values up to 99999.99.
        /// </summary>
        static void Aktualizacja_0_10()
        {
            // zmiany wersji 0.10
            // [Notatki]
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Rachunki] ADD COLUMN [Ilosc] numeric(7,2) NOT NULL DEFAULT 1");
        }

        /// <summary>
        /// Adds two nullable columns to [Rachunki], a [bittable] row and the [DziennikOcen] table.
        /// It needs [bittable] from 0.9, and [Przydziel] and [Lektorzy] must exist for the foreign
        /// keys.
        /// </summary>
        static void Aktualizacja_0_11()
        {
            // zmiany wersji 0.11
            // [Notatki]
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Rachunki] ADD COLUMN [Termin] datetime NULL ");

            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Rachunki] ADD COLUMN [Jednostka] nvarchar(6) NULL ");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO bittable (nazwa, bit) VALUES ('Rachunek', 0)");

            // Deleting a [Przydziel] row deletes its DziennikOcen rows through ON DELETE CASCADE.
            // Deleting a [Lektorzy] row keeps them and sets LektorID to NULL, which needs that
            // column to be nullable.
            string tekst = "\r\n" +
                "CREATE TABLE [DziennikOcen] ([DziennikID] int IDENTITY (1,1) PRIMARY KEY\r\n" +
                ", [PrzydzielID] int NOT NULL REFERENCES Przydziel(PrzydzielID) ON DELETE CASCADE\r\n" +
                ", [LektorID] int NULL REFERENCES Lektorzy(LektorID) ON DELETE SET NULL\r\n" +
                ", [Data] DateTime NOT NULL\r\n" +
                ", [Opis] nvarchar(48) NOT NULL\r\n" +
                ", [Waga] smallint NOT NULL\r\n" +
                ", [Ocena] smallint NOT NULL\r\n" +
                ", CONSTRAINT uDziennikID UNIQUE (DziennikID) )";
            DataBase.Basic.ExecuteNonQuery(tekst);

        }




        /// <summary>
        /// Widens several columns, adds Active and IsFirma flags, creates the goods, payment,
        /// document, item and VAT tables with their keys and seed rows, then copies each [Firma]
        /// row into [Uczen]. Each statement runs on its own, so a failure part way leaves the
        /// earlier changes in place.
        /// </summary>
        static void Aktualizacja_0_12()
        {
            // Wydłużenie pola nazwisko, format pola cena, wploata, rata
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Uczen] ALTER COLUMN [Nazwisko] nvarchar(127) NOT NULL ");
            // numeric(9,2) holds values up to 9,999,999.99. NOT NULL is part of each new
            // definition because ALTER COLUMN replaces the column's nullability along with its
            // type.
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Cena] numeric(9,2) NOT NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Wplata] numeric(9,2) NOT NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Cena2] numeric(9,2) NOT NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Wplata2] numeric(9,2) NOT NULL ");
            // The Rata columns stay nullable, as they were when 0.8 added Rata5 to Rata9 and
            // Rata0.
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata2] numeric(9,2) NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata3] numeric(9,2) NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata4] numeric(9,2) NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata5] numeric(9,2) NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata6] numeric(9,2) NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata7] numeric(9,2) NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata8] numeric(9,2) NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata9] numeric(9,2) NULL ");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Przydziel] ALTER COLUMN [Rata0] numeric(9,2) NULL ");

            //Uzupełnienie tabeli użytkowników o nowe pele Active
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Users] ADD COLUMN [Active] bit NOT NULL DEFAULT 1");

            //grupy na sortyment
            string tekst = "CREATE TABLE [AsortymentGrupy] ([GrupaID] int NOT NULL IDENTITY (1,1) PRIMARY KEY\r\n" +
            ", [Nazwa]nvarchar(30) NOT NULL  \r\n" +
            ", [Active] bit  NOT NULL  \r\n" +
            ");";
            // [AsortymentGrupy] must exist before [Asortyment] is created, because
            // Asortyment.GrupaID references GrupaID.
            DataBase.Basic.ExecuteNonQuery(tekst);
            //Asortyment usługi
            tekst = "CREATE TABLE [Asortyment] ([AsortymentID] int NOT NULL IDENTITY (1,1) PRIMARY KEY\r\n" +
            ", [GrupaID] int NOT NULL REFERENCES AsortymentGrupy(GrupaID) \r\n" +
            ", [PKWiU]nvarchar(20) NULL  \r\n" +
            ", [Nazwa]nvarchar(255) NOT NULL  \r\n" +
            ", [Jednostka]nvarchar(8) NOT NULL  \r\n" +
            ", [Netto] numeric(9,4) NOT NULL  \r\n" +
            ", [VAT] tinyint  NOT NULL  \r\n" +
            ", [Active] bit  NOT NULL  \r\n" +
            ");";
            // Netto is numeric(9,4), so prices carry four decimals and reach 99999.9999, while VAT
            // is a tinyint from 0 to 255.
            DataBase.Basic.ExecuteNonQuery(tekst);

            tekst = "Insert Into [AsortymentGrupy] ([GrupaID],[Nazwa],[Active]) Values ('1','Usługi','True');";

            // Existing [Uczen] rows get IsFirma 0; only the rows copied from [Firma] at the end of
            // this method are set to true.
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [Uczen] ADD COLUMN [IsFirma] bit NOT NULL DEFAULT 0");

            tekst = "\r\n" +
            "CREATE TABLE [FormyPlatnosci] ([FormyPlatnosciID] int NOT NULL IDENTITY (1,1) PRIMARY KEY\r\n" +
            ", [Nazwa] nvarchar(20) NOT NULL    \r\n" +
            ", CONSTRAINT uFormyPlatnosciID UNIQUE (FormyPlatnosciID) \r\n" +
            ");";
            DataBase.Basic.ExecuteNonQuery(tekst);
            // On the new identity column, these three rows get FormyPlatnosciID 1, 2 and 3 in this
            // order.
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [FormyPlatnosci] ([Nazwa]) VALUES ('Gotówka')");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [FormyPlatnosci] ([Nazwa]) VALUES ('Przelew')");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [FormyPlatnosci] ([Nazwa]) VALUES ('Karta płatnicza')");

            //tabele do opłat - czynsz, faktura, rachunek
            //numer w serii dokumentów dostaje miesiąc i rok
            // Dokument relacyjnie
            tekst =
            "\r\n" +
            "CREATE TABLE [dok_dokument] ([dok_id] int NOT NULL IDENTITY (1,1) PRIMARY KEY\r\n" +
            ", [dok_typ] tinyint NOT NULL\r\n" +
            ", [dok_nr] int NOT NULL\r\n" +
            ", [dok_nrroz] nvarchar(3) NULL\r\n" +
            ", [dok_nrmie] bit NOT NULL\r\n" +
            ", [dok_nrpelny] nvarchar(30) NOT NULL\r\n" +
            ", [dok_dodok_id] int NULL\r\n" +
            ", [dok_datasprz] datetime NOT NULL\r\n" +
            ", [dok_datawyst] datetime NOT NULL\r\n" +
            ", [dok_dataplat] datetime NOT NULL\r\n" +
            ", [dok_user_id] int NOT NULL \r\n" +
            ", [dok_klient_id] int NULL \r\n" +
            ", [dok_platnosc1_id] int NOT NULL \r\n" +
            ", [dok_platnosc2_id] int NULL \r\n" +
            ", [dok_waluta] nvarchar(3) NOT NULL\r\n" +
            ", [dok_walutakurs] numeric(9,4) NOT NULL\r\n" +
            ", [dok_wnetto] numeric(9,2) NOT NULL\r\n" +
            ", [dok_wbrutto1] numeric(9,2) NOT NULL\r\n" +
            ", [dok_wbrutto2] numeric(9,2) NOT NULL\r\n" +
            ", [dok_rez_id] int NULL\r\n" +
            ", [dok_uwagi] nvarchar(128) NULL\r\n" +
            ", [dok_fiskalny] bit NOT NULL\r\n" +
            ", [dok_status] bit NOT NULL\r\n" +
            ", [dok_wydruk] bit NOT NULL\r\n" +
            ", CONSTRAINT uDokument_id UNIQUE (dok_id)\r\n" +
            ");";
            // The foreign keys below are added only after this table exists. They also need Users,
            // Uczen, FormyPlatnosci and Przydziel to be present, and one key points from
            // dok_dodok_id back to dok_dokument itself.
            DataBase.Basic.ExecuteNonQuery(tekst);


            // The branch depends on the text DataBase.Basic.ToString() returns. For "CMySQL" the
            // six constraints go into one ALTER TABLE with comma-separated ADD clauses; otherwise
            // each is sent as its own statement, and both paths add the same six keys.
            if (DataBase.Basic.ToString() == "CMySQL")
            {
                tekst = "\r\n" +
            "  ALTER TABLE [dok_dokument]\r\n" +
            "  ADD CONSTRAINT [FK_dokument_dokument] FOREIGN KEY ([dok_dodok_id]) REFERENCES dok_dokument(dok_id)\r\n" +
            ",  ADD CONSTRAINT [FK_dokument_Users] FOREIGN KEY ([dok_user_id]) REFERENCES Users(UserID)\r\n" +
            ",  ADD CONSTRAINT [FK_dokument_Klienci] FOREIGN KEY ([dok_klient_id]) REFERENCES Uczen(UczenID)\r\n" +
            ",  ADD CONSTRAINT [FK_dokument_FormyPlatnosci1] FOREIGN KEY ([dok_platnosc1_id]) REFERENCES FormyPlatnosci(FormyPlatnosciID)\r\n" +
            ",  ADD CONSTRAINT [FK_dokument_FormyPlatnosci2] FOREIGN KEY ([dok_platnosc2_id]) REFERENCES FormyPlatnosci(FormyPlatnosciID)\r\n" +
            ",  ADD CONSTRAINT [FK_dokument_Rezerwacje] FOREIGN KEY ([dok_rez_id]) REFERENCES Przydziel(PrzydzielID)\r\n" +
            ";";
                DataBase.Basic.ExecuteNonQuery(tekst);
            }
            else
            {
                DataBase.Basic.ExecuteNonQuery("ALTER TABLE [dok_dokument]\r\n" +
                    "ADD CONSTRAINT [FK_dokument_dokument] FOREIGN KEY ([dok_dodok_id]) REFERENCES dok_dokument(dok_id)");
                DataBase.Basic.ExecuteNonQuery(
            "ALTER TABLE [dok_dokument]\r\n" +
            "ADD CONSTRAINT [FK_dokument_Users] FOREIGN KEY ([dok_user_id]) REFERENCES Users(UserID)");
                DataBase.Basic.ExecuteNonQuery("ALTER TABLE [dok_dokument]\r\n" +
                "ADD CONSTRAINT [FK_dokument_Klienci] FOREIGN KEY ([dok_klient_id]) REFERENCES Uczen(UczenID)");
                DataBase.Basic.ExecuteNonQuery("ALTER TABLE [dok_dokument]\r\n" +
                "ADD CONSTRAINT [FK_dokument_FormyPlatnosci1] FOREIGN KEY ([dok_platnosc1_id]) REFERENCES FormyPlatnosci(FormyPlatnosciID)");
                DataBase.Basic.ExecuteNonQuery("ALTER TABLE [dok_dokument]\r\n" +
                "ADD CONSTRAINT [FK_dokument_FormyPlatnosci2] FOREIGN KEY ([dok_platnosc2_id]) REFERENCES FormyPlatnosci(FormyPlatnosciID)");
                DataBase.Basic.ExecuteNonQuery("ALTER TABLE [dok_dokument]\r\n" +
                "ADD CONSTRAINT [FK_dokument_Rezerwacje] FOREIGN KEY ([dok_rez_id]) REFERENCES Przydziel(PrzydzielID)");
            }

            //Pozycje dokumentu

            tekst =
            "\r\n" +
            "CREATE TABLE [dok_pozycja] ([dpoz_id] int NOT NULL IDENTITY (1,1) PRIMARY KEY\r\n" +
            ", [dpoz_dok_id] int NOT NULL  \r\n" +
            ", [dpoz_asort_id] int NULL  \r\n" +
            ", [dpoz_lp] int NOT NULL \r\n" +
            ", [dpoz_nazwa] nvarchar(255) NOT NULL \r\n" +
            ", [dpoz_pkwiu] nvarchar(20) NULL  \r\n" +
            ", [dpoz_ilosc] numeric(9,4) NOT NULL  \r\n" +
            ", [dpoz_jedn] nvarchar(8) NOT NULL  \r\n" +
            ", [dpoz_netto] numeric(9,4) NOT NULL  \r\n" +
            ", [dpoz_brutto] numeric(9,4) NOT NULL \r\n" +
            ", [dpoz_rabat] tinyint NOT NULL  \r\n" +
            ", [dpoz_vat] tinyint NOT NULL \r\n" +
            ", [dpoz_wnetto] numeric(9,4) NOT NULL  \r\n" +
            ", [dpoz_wbrutto] numeric(9,4) NOT NULL \r\n" +
            ", [dpoz_dpoz_id] int NULL\r\n" +
            ", CONSTRAINT udpoz_id UNIQUE (dpoz_id) \r\n" +
            ");";
            // Each item's dpoz_dok_id must match an existing document, while dpoz_asort_id may be
            // NULL and otherwise must match a row in [Asortyment].
            DataBase.Basic.ExecuteNonQuery(tekst);
            //+ constr
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [dok_pozycja] ADD CONSTRAINT [FK_dok_pozycja_dok] FOREIGN KEY ([dpoz_dok_id]) REFERENCES [dok_dokument] ([dok_id]);");
            DataBase.Basic.ExecuteNonQuery("ALTER TABLE [dok_pozycja] ADD CONSTRAINT [FK_dok_pozycja_asort] FOREIGN KEY ([dpoz_asort_id]) REFERENCES [Asortyment] ([AsortymentID]);");

            // w bazie będzie tabela z stawkami VAT
            tekst =
            "\r\n" +
            "CREATE TABLE [vat] ([vat_id] int NOT NULL IDENTITY (1,1) PRIMARY KEY\r\n" +
            ", [vat_nazwa] nvarchar(6) NULL \r\n" +
            ", [vat_opis]  nvarchar(10) NOT NULL \r\n" +
            ", [vat_wartosc]  numeric(5,2) NOT NULL \r\n" +
            ", CONSTRAINT uVat_id UNIQUE (vat_id) \r\n" +
            ");";
            // The seven rows below get vat_id 1 to 7 in the order they are inserted, and
            // vat_wartosc is numeric(5,2).
            DataBase.Basic.ExecuteNonQuery(tekst);
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [vat] ([vat_nazwa], [vat_opis], [vat_wartosc]) VALUES ('23 %', 'PTU_A', 23)");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [vat] ([vat_nazwa], [vat_opis], [vat_wartosc]) VALUES ('8 %', 'PTU_B', 8)");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [vat] ([vat_nazwa], [vat_opis], [vat_wartosc]) VALUES ('5 %', 'PTU_C', 5)");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [vat] ([vat_nazwa], [vat_opis], [vat_wartosc]) VALUES ('0 %', 'PTU_D', 0)");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [vat] ([vat_nazwa], [vat_opis], [vat_wartosc]) VALUES ('', 'PTU_E', 101)");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [vat] ([vat_nazwa], [vat_opis], [vat_wartosc]) VALUES ('', 'PTU_F', 101)");
            DataBase.Basic.ExecuteNonQuery("INSERT INTO [vat] ([vat_nazwa], [vat_opis], [vat_wartosc]) VALUES ('zw', 'PTU_G', 100)");
            //  wprowadzenie danych do Klientów
            System.Data.DataTable dt = DataBase.Basic.ExecuteDataTable("SELECT * FROM Firma");
            System.Data.DataTable su = new DataTable("Uczen");

            // FillDataTable loads the current [Uczen] rows into su, and the returned tag is kept
            // so that UpdateDataTable can later write su's changes back.
            object tag = DataBase.Basic.FillDataTable("SELECT * FROM Uczen", su);
            BindingSource uczenBindingSource = new BindingSource();
            // Binding su this way makes each AddNew return a DataRowView for a new [Uczen] row.
            uczenBindingSource.DataSource = su;



            // Each [Firma] row becomes one new [Uczen] row with IsFirma true, which sets it apart
            // from the existing rows that got 0 above. An empty [Firma] table adds nothing.
            foreach (DataRow drw in dt.Rows)
            {
                DataRowView drwCust = (DataRowView)uczenBindingSource.AddNew();
                drwCust["Nazwisko"] = drw["Nazwa"].ToString();
                drwCust["Adres"] = drw["Adres"].ToString();
                drwCust["Wojewodztwo"] = drw["NIP"].ToString();
                drwCust["Active"] = true;
                drwCust["IsFirma"] = true;
            }
            // EndEdit commits the row still being added, so that row is part of su when
            // UpdateDataTable writes the new rows.
            uczenBindingSource.EndEdit();
            DataBase.Basic.UpdateDataTable(su, tag);
        }

        /// <summary>
        /// Robi kopię zapasową bazy
        /// </summary>
        /// <param name="nazwa">Nazwa pliku kopi zapasowej</param>
        /// <returns>
        /// True - kopia utworzona
        /// False - nie można utworzyć bopii zaposowej
        /// </returns>
        public static bool BackupBazy(string nazwa)
        {
            // Any exception, such as a missing Evnerix.sdf or a file in use, becomes false.
            // Aktualizuj then asks the user whether to continue without a backup.
            try
            {
                string exedir = Application.StartupPath;
                // The database file is expected to be Evnerix.sdf in the application start-up
                // directory, and backups go to a backup subfolder there.
                string file = exedir + "\\Evnerix.sdf";
                if (!Directory.Exists(exedir + "\\backup"))
                {
                    Directory.CreateDirectory(exedir + "\\backup");
                }

                // For example, nazwa "v0_9" gives backup\v0_9.sdf under the start-up folder.
                string targetfile = exedir + "\\backup\\" + nazwa + ".sdf";

                // An existing backup with the same name is kept, not overwritten, and still counts
                // as success, so a repeated upgrade keeps the first copy.
                if (!File.Exists(targetfile))
                {
                    File.Copy(file, targetfile);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
