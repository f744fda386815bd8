/*
 * Reads, saves and deletes the correction positions of one document in the dok_pozkor table, using
 * CKWSQL commands run through DataBase.Basic. Wczytaj loads one document's positions into an
 * editable DataTable. Each edited row is then passed to Zapisz, whose RowState picks INSERT,
 * UPDATE or no action. Usun deletes rows by dpoz_id. Failed writes show a localized message
 * obtained through T.
 */
using CKWSQL;
using ObdaNor.MelriNia;
using System;
using System.Data;
using System.Net.Mail;
using System.Resources;
using System.Windows.Forms;

namespace ObdaNor.MelriNia
{
    class CDokPozKorekta
    {
        private int    dpk_id       = 0;
        private int    dpk_dok_id   = 0;
        int dpk_dpoz_id = 0;
        int dpk_aso_id = 0; // identyfikator asortymentu z magazynu                           
        string dpk_nazwa="";                           
        string dpk_pkwiu="";
        decimal dpk_ilosc = 0;
        string dpk_jedn="";

        decimal dpk_netto = 0;
        decimal dpk_brutto = 0;
        byte dpk_rabat = 0;
        byte dpk_vat = 0;

        decimal dpk_wnetto = 0;
        decimal dpk_wbrutto = 0;

        public static System.Data.DataTable Wczytaj(int dok_id)
        {
            System.Data.DataTable table = null;
            // Each row also gets a computed dpoz_wvat equal to gross minus net value, e.g. wbrutto
            // 123.00 and wnetto 100.00 give 23.00; rows come sorted by dpk_dpoz_id.
            string sql = @"
SELECT [dok_pozkor].*, ([dok_pozkor].[dpoz_wbrutto] - [dok_pozkor].[dpoz_wnetto]) AS dpoz_wvat  
FROM [dok_pozkor] WHERE [dpk_dok_id] = @dpk_dok_id ORDER BY [dpk_dpoz_id]
";
            Command cmd = new CKWSQL.Command(sql);
            cmd.AddParameter("@dpk_dok_id", System.Data.SqlDbType.Int, dok_id);
            table = DataBase.Basic.ExecuteDataTable(cmd);
            // Clearing ReadOnly lets the grid or caller edit every column, including the computed
            // dpoz_wvat.
            foreach (DataColumn col  in table.Columns)
            {
                col.ReadOnly = false;
            }
            // With no primary key and dpoz_id not unique, new rows can be added before the
            // database assigns their ids without tripping constraints; dpoz_nazwa may be null so a
            // row can exist before a name is entered.
            table.PrimaryKey = null;
            table.Columns["dpoz_id"].Unique = false;
            table.Columns["dpoz_nazwa"].AllowDBNull = true;
            return table;
        }

        /// <summary>
        /// dpk_id is the owning document id written into dpk_dok_id, not a row id. Rows that are
        /// neither Added nor Modified, such as Unchanged ones, return true without touching the
        /// database.
        /// </summary>
        public static bool Zapisz(System.Data.DataRow row, int dpk_id)
        {
            string sql = "";
            if (row.RowState == System.Data.DataRowState.Added)
            {
                sql = @"INSERT INTO [dok_pozkor] (
[dpk_dok_id], [dpoz_asort_id], [dpk_dpoz_id], [dpoz_nazwa], [dpoz_pkwiu], [dpoz_ilosc], [dpoz_jedn]
, [dpoz_rabat], [dpoz_netto], [dpoz_brutto], [dpoz_vat], [dpoz_wnetto], [dpoz_wbrutto] ) VALUES 
(@dpk_dok_id, @dpoz_asort_id, @dpk_dpoz_id, @dpoz_nazwa, @dpoz_pkwiu, @dpoz_ilosc, @dpoz_jedn
, @dpoz_rabat, @dpoz_netto, @dpoz_brutto, @dpoz_vat, @dpoz_wnetto, @dpoz_wbrutto)";
            }

            else if (row.RowState == System.Data.DataRowState.Modified)
            {
                sql = @"UPDATE [dok_pozkor] SET 
dpk_dok_id = @dpk_dok_id, dpoz_asort_id = @dpoz_asort_id, dpk_dpoz_id = @dpk_dpoz_id
, dpoz_nazwa = @dpoz_nazwa, dpoz_pkwiu = @dpoz_pkwiu, dpoz_ilosc = @dpoz_ilosc
, dpoz_jedn = @dpoz_jedn, dpoz_rabat = @dpoz_rabat, dpoz_netto = @dpoz_netto
, dpoz_brutto = @dpoz_brutto, dpoz_vat = @dpoz_vat, dpoz_wnetto = @dpoz_wnetto
, dpoz_wbrutto = @dpoz_wbrutto
WHERE dpoz_id = @dpoz_id";
            }
            else { return true; }

            Command cmd = new CKWSQL.Command(sql);
            // Both statements get @dpoz_id, though only the UPDATE uses it, so every row needs an
            // int in dpoz_id even when it is new.
            cmd.AddParameter("@dpoz_id", System.Data.SqlDbType.Int, (int)row["dpoz_id"]);
            cmd.AddParameter("@dpk_dok_id", System.Data.SqlDbType.Int, dpk_id);
            // The ToString test catches DBNull before the int cast; an empty value or 0 stores
            // NULL as the assortment id.
            if (row["dpoz_asort_id"].ToString() != "" && (int)row["dpoz_asort_id"] != 0)
            {
                cmd.AddParameter("@dpoz_asort_id", System.Data.SqlDbType.Int, (int)row["dpoz_asort_id"]);
            }
            else
            {
                // The NULL form depends on the provider's type name: "CMySQL" gets DBNull.Value,
                // any other provider gets SqlInt32.Null.
                if (DataBase.Basic.ToString() == "CMySQL")
                    cmd.AddParameter("@dpoz_asort_id", System.Data.SqlDbType.Int, DBNull.Value);
                else
                    cmd.AddParameter("@dpoz_asort_id", System.Data.SqlDbType.Int, System.Data.SqlTypes.SqlInt32.Null);
            }
            cmd.AddParameter("@dpk_dpoz_id", System.Data.SqlDbType.NVarChar, (row["dpk_dpoz_id"].ToString()));
            cmd.AddParameter("@dpoz_nazwa", System.Data.SqlDbType.NVarChar, (row["dpoz_nazwa"].ToString()));
            cmd.AddParameter("@dpoz_pkwiu", System.Data.SqlDbType.NVarChar, (row["dpoz_pkwiu"].ToString()));
            cmd.AddParameter("@dpoz_ilosc", System.Data.SqlDbType.Decimal, (decimal)row["dpoz_ilosc"]);
            cmd.AddParameter("@dpoz_jedn", System.Data.SqlDbType.NVarChar, row["dpoz_jedn"].ToString());

            cmd.AddParameter("@dpoz_netto", System.Data.SqlDbType.Decimal, (decimal)row["dpoz_netto"]);
            cmd.AddParameter("@dpoz_brutto", System.Data.SqlDbType.Decimal, (decimal)row["dpoz_brutto"]);
            // Discount and VAT rate go in as Int16 values under a TinyInt parameter type.
            cmd.AddParameter("@dpoz_rabat", System.Data.SqlDbType.TinyInt, Convert.ToInt16(row["dpoz_rabat"]));
            cmd.AddParameter("@dpoz_vat", System.Data.SqlDbType.TinyInt, Convert.ToInt16(row["dpoz_vat"]));

            cmd.AddParameter("@dpoz_wnetto", System.Data.SqlDbType.Decimal, (decimal)row["dpoz_wnetto"]);
            cmd.AddParameter("@dpoz_wbrutto", System.Data.SqlDbType.Decimal, (decimal)row["dpoz_wbrutto"]);
            // Success means exactly one affected row; an UPDATE whose dpoz_id no longer exists
            // affects 0, shows the message and returns false.
            int i = DataBase.Basic.ExecuteNonQuery(cmd);
            if (i != 1)
            {
                MessageBox.Show(T("BladZapisu"));
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Each id gets its own DELETE, and one failure does not stop the rest; the result is false
        /// if any delete did not affect exactly one row, and true for an empty list. Each long id
        /// is cast to int.
        /// </summary>
        public static bool Usun(System.Collections.Generic.List<long> del_dpk_id)
        {
            bool ret_val= true;
            string sqlData = "DELETE FROM [dok_pozkor] WHERE dpoz_id = @dpoz_id";
            int id;
            foreach (var i in del_dpk_id)
            {
                id = (int)i;
                Command cmd = new CKWSQL.Command(sqlData);
                cmd.AddParameter("@dpoz_id", System.Data.SqlDbType.Int, id);
                if (DataBase.Basic.ExecuteNonQuery(cmd) != 1)
                {
                    MessageBox.Show(T("BladZapisu") + " - delete");
                    ret_val= false;
                }


            }
            return ret_val;
        }
        /// <summary>
        /// Messages come from the CDokPozycja resource set, so both classes share the same keys.
        /// </summary>
        private static ResourceManager LocRM = new ResourceManager("ObdaNor.MelriNia.CDokPozycja",
                                                       typeof(CDokPozycja).Assembly);
        public static string T(string nazwa)
        {
            return LocRM.GetString(nazwa);
        }

    }
}
