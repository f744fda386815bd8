using System;
using System.Data;

namespace ObdaNor
{
    /// <summary>
    /// Słownik ocen (tabela Ocena).
    /// </summary>
    public class COcena
    {
        /// <summary>
        /// Zwrócony obiekt trzeba oddać do UpdateDataTable.
        /// </summary>
        public static object FillDataTable(DataTable tabOcena)
        {
            return DataBase.Basic.FillDataTable("SELECT OcenaID, Nazwa, Active FROM Ocena", tabOcena);
        }

        public static int UpdateDataTable(DataTable tabOcena, object dataAdapter)
        {
            return DataBase.Basic.UpdateDataTable(tabOcena, dataAdapter);
        }
    }
}
