/*
 * Caches the [vat] table in a static DataTable and writes rate changes back with parameterized
 * UPDATE commands. Odczyt() has to run first, because the id lookup and PTU both read the cached
 * table, and PTU does so without a null check. Popraw(DataTable) saves only edited rows and
 * derives the numeric rate from the name text. The four-argument Popraw writes every column from
 * its arguments. T fetches localized strings, which the id lookup uses for its error message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace ObdaNor.MelriNia
{
    public class CVAT
    {
        /// <summary>
        /// Stays null until Odczyt() loads it. TabVat exposes this same instance, so callers can
        /// edit its rows and pass it to Popraw(DataTable).
        /// </summary>
        private static DataTable tabVat;
        public static DataTable TabVat
        {
            get { return tabVat; }
        }

        private static bool opcja = false;
        private static System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("ObdaNor.MelriNia.CVAT", typeof(CVAT).Assembly);

        /// <summary>
        /// Replaces the cached table on every call, so unsaved edits to the previous table are
        /// dropped. It returns false only when the query result is null.
        /// </summary>
        public static bool Odczyt()
        {
            CKWSQL.Command s = new CKWSQL.Command("SELECT * FROM [vat]");

            tabVat = DataBase.Basic.ExecuteDataTable(s);
            if (tabVat != null) return true; else return false;
        }

        public static void Popraw(int vat_id, string vat_nazwa, string vat_opis, decimal vat_wartosc)
        {
            // vat_id is set from the same parameter the WHERE clause matches, so the key never
            // changes. The cached table is not refreshed.
            string s = "\r\nUPDATE [vat] SET \r\nvat_id = @vat_id, vat_nazwa = @vat_nazwa, vat_opis = @vat_opis, vat_wartosc = @vat_wartosc\r\nWHERE ([vat_id] = @vat_id)";

            CKWSQL.Command z = new CKWSQL.Command(s);
            z.AddParameter("@vat_id", SqlDbType.Int, vat_id);
            z.AddParameter("@vat_nazwa", SqlDbType.NVarChar, vat_nazwa);
            z.AddParameter("@vat_opis", SqlDbType.NVarChar, vat_opis);
            z.AddParameter("@vat_wartosc", SqlDbType.Decimal, vat_wartosc);
            DataBase.Basic.ExecuteNonQuery(z);
        }

        public static void Popraw(DataTable tabVat)
        {
            if (tabVat != null)
            {
                foreach (System.Data.DataRow row in tabVat.Rows)
                {
                    // Only Modified rows are written, so added or deleted rows never reach the
                    // database, and vat_opis is not saved on this path. Row states are left
                    // unchanged, so a second call writes the same rows again.
                    if (row.RowState == System.Data.DataRowState.Modified)
                    {
                        string name = row["vat_nazwa"].ToString();
                        string s = "\r\nUPDATE [vat] SET \r\nvat_nazwa = @vat_nazwa,  vat_wartosc = @vat_wartosc\r\nWHERE ([vat_id] = @vat_id)";

                        CKWSQL.Command z = new CKWSQL.Command(s);
                        z.AddParameter("@vat_id", SqlDbType.Int, (int)row["vat_id"]);
                        z.AddParameter("@vat_nazwa", SqlDbType.NVarChar, name);
                        // The rate is parsed from the name with spaces and percent signs stripped
                        // from both ends. For example, " 23% " gives 23, "%" becomes empty and
                        // gives 101, and "zw" fails to convert and gives 100. Convert.ToDecimal
                        // uses the current culture's decimal separator.
                        name = name.TrimEnd(' ', '%');
                        name = name.TrimStart(' ', '%');
                        decimal approx = 0;
                        if (name == "")
                            approx = 101;
                        else
                        {
                            try
                            {
                                approx = Convert.ToDecimal(name);
                            }
                            catch
                            {
                                approx = 100;
                            }
                        }
                        z.AddParameter("@vat_wartosc", SqlDbType.Decimal, approx);
                        DataBase.Basic.ExecuteNonQuery(z);
                    }
                }
            }
        }

        public static string Odczyt(int vat_id)
        {
            if (tabVat != null)
            {
                foreach (System.Data.DataRow row in tabVat.Rows)
                {
                    if ((int)row["vat_id"] == vat_id)
                    {
                        return row["vat_nazwa"].ToString();
                    }
                }
            }

            // Reached when no row has the id or the table was never loaded. The user sees a
            // message and the caller gets an empty string.
            System.Windows.Forms.MessageBox.Show(CVAT.T("VatNieIstnieje"));
            return "";
        }

        /// <summary>
        /// Returns the last character of the description of the first matching rate that has
        /// one, or a space when none matches.
        /// </summary>
        public static char PTU(decimal vat)
        {
            // The cast needs vat_wartosc to come back as decimal.
            foreach (System.Data.DataRow row in tabVat.Rows)
            {
                // A zero rate also matches the row stored as 100, which is how a non-numeric name
                // is saved above. A row with an empty description has no letter and is passed
                // over.
                if (((decimal)row["vat_wartosc"] == vat || (vat == 0 && (decimal)row["vat_wartosc"] == 100)) && row["vat_opis"].ToString() != "")
                {
                    return row["vat_opis"].ToString()[row["vat_opis"].ToString().Length - 1];
                }
            }
            return ' ';
        }

        /// <summary>
        /// ResourceManager.GetString returns null for a name it does not find.
        /// </summary>
        public static string T(string nazwa)
        {
            return LocRM.GetString(nazwa);
        }
    }
}
