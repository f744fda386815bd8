/*
 * Loads, saves and deletes document line items in the dok_pozycja table for a grid whose columns
 * follow AsortymentList2.Kolumna. Wczytaj returns an editable table with a computed VAT column.
 * Zapisz then writes each changed row on its own, with the caller supplying the document id,
 * position number and name, and Usun removes lines by id. Failures show a localized message from
 * this class's resources and return false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using CKWSQL;

namespace ObdaNor.MelriNia
{
    /// <summary>
    /// Pozycje dokumentu (tabela dok_pozycja) w układzie kolumn AsortymentList2.Kolumna.
    /// </summary>
    public class CDokPozycja
    {
        /// <summary>
        /// Pozycje dokumentu w kolejności kolumn AsortymentList2.Kolumna, z dpoz_dpoz_id na końcu;
        /// dok_id 0 daje pustą tabelę o tym samym układzie.
        /// </summary>
        public static DataTable Wczytaj(int dok_id)
        {
            // dpoz_wvat is gross value minus net value, for example 123.00 − 100.00 = 23.00; it
            // exists only in the loaded table and Zapisz never writes it.
            string sql = @"
SELECT [dpoz_id], [dpoz_dok_id], [dpoz_asort_id], [dpoz_lp], [dpoz_nazwa], [dpoz_pkwiu], [dpoz_ilosc], [dpoz_jedn]
, [dpoz_netto], [dpoz_brutto], [dpoz_rabat], [dpoz_vat], [dpoz_wnetto], [dpoz_wbrutto]
, ([dpoz_wbrutto] - [dpoz_wnetto]) AS dpoz_wvat, [dpoz_dpoz_id]
FROM [dok_pozycja] WHERE [dpoz_dok_id] = @dpoz_dok_id ORDER BY [dpoz_lp], [dpoz_id]
";
            Command cmd = new Command(sql);
            cmd.AddParameter("@dpoz_dok_id", SqlDbType.Int, dok_id);
            DataTable table = DataBase.Basic.ExecuteDataTable(cmd);
            // Jak w CDokPozKorekta.Wczytaj: kolumny do zapisu, bez klucza, żeby siatka mogła
            // dopisywać wiersze z dpoz_id 0 i wiersze korekty bez lp.
            foreach (DataColumn col in table.Columns)
            {
                col.ReadOnly = false;
                col.AllowDBNull = true;
            }
            table.PrimaryKey = null;
            table.Columns["dpoz_id"].Unique = false;
            return table;
        }

        /// <summary>
        /// Zapisuje wiersz dodany albo zmieniony (inne stany pomija): dpoz_id 0 wstawia nowy
        /// wiersz, inne poprawia istniejący. dpoz_dpoz_id (powiązanie z pozycją korygowaną) idzie
        /// do bazy tylko dla wierszy korekty.
        /// </summary>
        public static bool Zapisz(DataRow row, int dok_id, int dpoz_lp, string dpoz_nazwa, bool korekta)
        {
            // Unchanged, Deleted and Detached rows return true without touching the database, so a
            // caller can pass every row of the table.
            if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                return true;

            string sql;
            // An empty, DBNull or zero dpoz_id counts as a new line; ToString is checked first so
            // Convert.ToInt32 never receives DBNull.
            bool nowy = row["dpoz_id"].ToString() == "" || Convert.ToInt32(row["dpoz_id"]) == 0;
            if (nowy)
            {
                sql = @"INSERT INTO [dok_pozycja] (
[dpoz_dok_id], [dpoz_asort_id], [dpoz_lp], [dpoz_nazwa], [dpoz_pkwiu], [dpoz_ilosc], [dpoz_jedn], [dpoz_netto]
, [dpoz_brutto], [dpoz_rabat], [dpoz_vat], [dpoz_wnetto], [dpoz_wbrutto], [dpoz_dpoz_id] ) VALUES
(@dpoz_dok_id, @dpoz_asort_id, @dpoz_lp, @dpoz_nazwa, @dpoz_pkwiu, @dpoz_ilosc, @dpoz_jedn, @dpoz_netto
, @dpoz_brutto, @dpoz_rabat, @dpoz_vat, @dpoz_wnetto, @dpoz_wbrutto, @dpoz_dpoz_id)";
            }
            else
            {
                sql = @"UPDATE [dok_pozycja] SET
dpoz_dok_id = @dpoz_dok_id, dpoz_asort_id = @dpoz_asort_id, dpoz_lp = @dpoz_lp, dpoz_nazwa = @dpoz_nazwa
, dpoz_pkwiu = @dpoz_pkwiu, dpoz_ilosc = @dpoz_ilosc, dpoz_jedn = @dpoz_jedn, dpoz_netto = @dpoz_netto
, dpoz_brutto = @dpoz_brutto, dpoz_rabat = @dpoz_rabat, dpoz_vat = @dpoz_vat, dpoz_wnetto = @dpoz_wnetto
, dpoz_wbrutto = @dpoz_wbrutto, dpoz_dpoz_id = @dpoz_dpoz_id
WHERE dpoz_id = @dpoz_id";
            }

            Command cmd = new Command(sql);
            // @dpoz_id is added only for UPDATE, because the INSERT text has no such placeholder.
            if (!nowy)
                cmd.AddParameter("@dpoz_id", SqlDbType.Int, Convert.ToInt32(row["dpoz_id"]));
            cmd.AddParameter("@dpoz_dok_id", SqlDbType.Int, dok_id);
            // A missing or zero asortyment id is stored as NULL rather than 0.
            if (row["dpoz_asort_id"].ToString() != "" && Convert.ToInt32(row["dpoz_asort_id"]) != 0)
                cmd.AddParameter("@dpoz_asort_id", SqlDbType.Int, Convert.ToInt32(row["dpoz_asort_id"]));
            else
                cmd.AddParameter("@dpoz_asort_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            // The number and name come from the arguments, not the row, so the caller decides the
            // numbering and the final name text.
            cmd.AddParameter("@dpoz_lp", SqlDbType.Int, dpoz_lp);
            cmd.AddParameter("@dpoz_nazwa", SqlDbType.NVarChar, dpoz_nazwa);
            cmd.AddParameter("@dpoz_pkwiu", SqlDbType.NVarChar, row["dpoz_pkwiu"].ToString());
            // Numeric cells must hold values, because an empty cell makes Convert throw. Rabat and
            // vat must also fit a byte, 0 to 255.
            cmd.AddParameter("@dpoz_ilosc", SqlDbType.Decimal, Convert.ToDecimal(row["dpoz_ilosc"]));
            cmd.AddParameter("@dpoz_jedn", SqlDbType.NVarChar, row["dpoz_jedn"].ToString());
            cmd.AddParameter("@dpoz_netto", SqlDbType.Decimal, Convert.ToDecimal(row["dpoz_netto"]));
            cmd.AddParameter("@dpoz_brutto", SqlDbType.Decimal, Convert.ToDecimal(row["dpoz_brutto"]));
            cmd.AddParameter("@dpoz_rabat", SqlDbType.TinyInt, Convert.ToByte(row["dpoz_rabat"]));
            cmd.AddParameter("@dpoz_vat", SqlDbType.TinyInt, Convert.ToByte(row["dpoz_vat"]));
            cmd.AddParameter("@dpoz_wnetto", SqlDbType.Decimal, Convert.ToDecimal(row["dpoz_wnetto"]));
            cmd.AddParameter("@dpoz_wbrutto", SqlDbType.Decimal, Convert.ToDecimal(row["dpoz_wbrutto"]));
            // The link to the corrected line is written only when korekta is true and the cell is
            // non-zero; otherwise the column is set to NULL, and on UPDATE that also clears an
            // earlier link.
            if (korekta && row["dpoz_dpoz_id"].ToString() != "" && Convert.ToInt32(row["dpoz_dpoz_id"]) != 0)
                cmd.AddParameter("@dpoz_dpoz_id", SqlDbType.Int, Convert.ToInt32(row["dpoz_dpoz_id"]));
            else
                cmd.AddParameter("@dpoz_dpoz_id", SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);

            // Exactly one affected row counts as success; anything else shows the localized
            // BladZapisu text and returns false.
            if (DataBase.Basic.ExecuteNonQuery(cmd) != 1)
            {
                MessageBox.Show(T("BladZapisu"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Usuwa pozycje o podanych dpoz_id, każdą osobno; false, gdy któraś się nie usunęła.
        /// </summary>
        public static bool Usun(List<long> dpoz_ids)
        {
            bool ret_val = true;
            // Every id is tried even after a failure, so one missing row does not stop the rest;
            // the result reports whether all of them succeeded.
            foreach (long id in dpoz_ids)
            {
                Command cmd = new Command("DELETE FROM [dok_pozycja] WHERE dpoz_id = @dpoz_id");
                cmd.AddParameter("@dpoz_id", SqlDbType.Int, (int)id);
                if (DataBase.Basic.ExecuteNonQuery(cmd) != 1)
                {
                    MessageBox.Show(T("BladZapisu") + " - delete");
                    ret_val = false;
                }
            }
            return ret_val;
        }

        /// <summary>
        /// Messages come from the resource set named after this class in its assembly; GetString
        /// returns null for a name it does not contain.
        /// </summary>
        private static ResourceManager LocRM = new ResourceManager("ObdaNor.MelriNia.CDokPozycja", typeof(CDokPozycja).Assembly);
        public static string T(string nazwa)
        {
            return LocRM.GetString(nazwa);
        }
    }
}
