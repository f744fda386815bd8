/*
 * Loads and saves settings held in static fields of the nested classes, using two stores. Three
 * Zajecia flags come from the database table bittable, keyed by nazwa, and the rest come from
 * EvneRix.ini in the startup folder. Read has to run before Write, because Write reuses the table
 * and the object Read's fill returned, and tabBit is null until then. Each INI read passes the
 * field's current value as the third argument.
 */
namespace ObdaNor
{
    public class Settings
    {
        private static System.Data.DataTable tabBit;
        /// <summary>
        /// Holds whatever FillDataTable returns, only to hand it back to UpdateDataTable in Write.
        /// The table and this object must therefore come from the same Read.
        /// </summary>
        private static object daBit;

        public static void Read()
        {
            IniFile ini = new IniFile(System.Windows.Forms.Application.StartupPath + @"\EvneRix.ini");
            tabBit = new System.Data.DataTable();
            daBit = DataBase.Basic.FillDataTable("SELECT * FROM bittable", tabBit);
            System.Data.DataColumn[] keysBit = new System.Data.DataColumn[1];
            // Making nazwa unique and the key fails if the filled rows already repeat a name, and
            // it blocks adding a duplicate row later.
            tabBit.Columns["nazwa"].Unique = true;
            keysBit[0] = tabBit.Columns["nazwa"];
            tabBit.PrimaryKey = keysBit;
            foreach (System.Data.DataRow row in tabBit.Rows)
            {
                // Names other than these three are ignored, and a flag without a row keeps its
                // value from Zajecia. A null bit makes Convert.ToBoolean throw.
                switch (row["nazwa"].ToString())
                {
                    case "GodzLek":
                        Zajecia.GodzLek = System.Convert.ToBoolean(row["bit"]);
                        break;
                    case "RozRokMie":
                        Zajecia.RozRokMie = System.Convert.ToBoolean(row["bit"]);
                        break;
                    case "Rachunek":
                        Zajecia.Rachunek = System.Convert.ToBoolean(row["bit"]);
                        break;
                }
            }
            Faktury.dok_nrroz = ini.ReadValue(@"Faktury", @"dok_nrroz", Faktury.dok_nrroz);
            Faktury.FakturaMiejsceWyst = ini.ReadValue(@"Faktury", @"FakturaMiejsceWyst", Faktury.FakturaMiejsceWyst);
            Faktury.DefaultTax = ini.ReadValue(@"Faktury", @"DefaultTax", Faktury.DefaultTax);
            Faktury.VAT0 = ini.ReadValue(@"Faktury", @"VAT0", Faktury.VAT0);
            Faktury.OpisFaktury = ini.ReadValue(@"Faktury", @"OpisFaktury", Faktury.OpisFaktury);
            Faktury.VAT0opis = ini.ReadValue(@"Faktury", @"VAT0opis", Faktury.VAT0opis);
            Faktury.OpisKursu = ini.ReadValue(@"Faktury", @"OpisKursu", Faktury.OpisKursu);
            Faktury.OpisJedn = ini.ReadValue(@"Faktury", @"OpisJedn", Faktury.OpisJedn);
            WygladDok.Bill = ini.ReadValue(@"WygladDok", @"Bill", WygladDok.Bill);
            WygladDok.Recept = ini.ReadValue(@"WygladDok", @"Recept", WygladDok.Recept);
            // Rachunki2 is kept in the INI file as bool text such as "True". Convert.ToBoolean
            // accepts that regardless of case and throws FormatException on any other text.
            Zajecia.Rachunki2 = System.Convert.ToBoolean(ini.ReadValue(@"Zajecia", @"Rachunki2", Zajecia.Rachunki2.ToString()));
        }

        public static void Write()
        {
            IniFile ini = new IniFile(System.Windows.Forms.Application.StartupPath + @"\EvneRix.ini");
            // Only rows loaded by Read are updated. A flag whose row was missing is not inserted,
            // so its value is not saved to the database.
            foreach (System.Data.DataRow row in tabBit.Rows)
            {
                switch (row["nazwa"].ToString())
                {
                    case "GodzLek":
                        row["bit"] = Zajecia.GodzLek;
                        break;
                    case "RozRokMie":
                        row["bit"] = Zajecia.RozRokMie;
                        break;
                    case "Rachunek":
                        row["bit"] = Zajecia.Rachunek;
                        break;
                }
            }
            DataBase.Basic.UpdateDataTable(tabBit, daBit);

            // These INI writes come after the database save, so if that save throws, none of them
            // run.
            ini.WriteValue(@"Faktury", @"dok_nrroz", Faktury.dok_nrroz);
            ini.WriteValue(@"Faktury", @"FakturaMiejsceWyst", Faktury.FakturaMiejsceWyst);
            ini.WriteValue(@"WygladDok", @"Bill", WygladDok.Bill);
            ini.WriteValue(@"WygladDok", @"Recept", WygladDok.Recept);
            ini.WriteValue(@"Faktury", @"DefaultTax", Faktury.DefaultTax);
            ini.WriteValue(@"Faktury", @"VAT0", Faktury.VAT0);
            ini.WriteValue(@"Faktury", @"OpisFaktury", Faktury.OpisFaktury);
            ini.WriteValue(@"Faktury", @"VAT0opis", Faktury.VAT0opis);
            ini.WriteValue(@"Faktury", @"OpisKursu", Faktury.OpisKursu);
            ini.WriteValue(@"Faktury", @"OpisJedn", Faktury.OpisJedn);
            ini.WriteValue(@"Zajecia", @"Rachunki2", Zajecia.Rachunki2.ToString());
        }

        /// <summary>
        /// GodzLek, RozRokMie and Rachunek are stored in bittable, while Rachunki2 goes to the INI
        /// file.
        /// </summary>
        public class Zajecia
        {
            public static bool GodzLek = true;
            public static bool RozRokMie = false;
            public static bool Rachunek = false;
            public static bool Rachunki2 = false;
        }

        public class Faktury
        {
            public static string FakturaMiejsceWyst = "";
            public static string PrzedrostekZal = "";
            public static string PKWiU1 = "";
            public static string PKWiU2 = "";
            public static int DefaultTax = 23;
            public static string VAT0 = "zw";
            public static string OpisFaktury = "Faktura";
            public static string VAT0opis = "Zwolnienie z VAT zgodnie z Art.43 ust.1 pkt.28 ustawy z dnia 11.03.2004 o podatku od towarów i usług";
            public static bool ObliczanieCenyBrutto = true;
            public static string dok_nrroz = "";
            public static string OpisKursu = "Kurs języka";
            public static string OpisJedn = "szt";
        }

        public class Pozostale
        {
            /// <summary>
            /// Built once from the startup folder, before first use. The trailing backslash lets a
            /// file name be appended directly.
            /// </summary>
            public static string pathDoc = System.Windows.Forms.Application.StartupPath + @"\Doc\pl\";
        }

        public class WygladDok
        {
            /// <summary>
            /// Report file names, loaded from and saved to the WygladDok section.
            /// </summary>
            public static string Bill = "Faktura.rdlc";
            public static string Recept = "Rachunek.rdlc";
        }
    }
}
