using System;
using System.Windows.Forms;
using System.Data;

namespace ObdaNor
{
    /// <summary>
    /// Poziomy przedmiotów (tabela Poziom).
    /// </summary>
    public class CPoziom
    {
        /// <summary>
        /// Wszystkie poziomy, także nieaktywne; wybór aktywnych poziomów przedmiotu robi wywołujący.
        /// </summary>
        public static DataTable GetTable()
        {
            DataTable tab = DataBase.Basic.ExecuteDataTable("SELECT * FROM Poziom ORDER BY Nazwa");
            return tab;
        }

        /// <summary>
        /// Zwrócony obiekt trzeba oddać do UpdateDataTable; nieaktywne wiersze też są wczytywane,
        /// żeby zmiana pola Active mogła zostać zapisana.
        /// </summary>
        public static object FillDataTable(DataTable tabPoziom)
        {
            return DataBase.Basic.FillDataTable("SELECT * FROM Poziom", tabPoziom);
        }

        public static int UpdateDataTable(DataTable tabPoziom, object dataAdapter)
        {
            return DataBase.Basic.UpdateDataTable(tabPoziom, dataAdapter);
        }

        public static void DataGridView(DataGridView dgv)
        {
            dgv.Columns["PoziomID"].Visible = false;
            dgv.Columns["PrzedmiotID"].Visible = false;
            dgv.Columns["Active"].Visible = false;
        }
    }
}
