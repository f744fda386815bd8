// Zastępnik biblioteki CKWSQL producenta: polecenie SQL z parametrami, wykonywane przez DataBase.Basic.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using MySqlConnector;

namespace CKWSQL
{
    public class Command
    {
        internal readonly string Sql;
        internal readonly List<MySqlParameter> Parameters = new List<MySqlParameter>();

        public Command(string sql)
        {
            Sql = sql;
        }

        /// <summary>
        /// Nazwa z '@' lub bez; puste wartości SqlTypes (SqlInt32.Null, SqlDateTime.Null) idą jako NULL.
        /// </summary>
        public void AddParameter(string name, SqlDbType type, object value)
        {
            if (value == null || (value is INullable && ((INullable)value).IsNull))
                value = System.DBNull.Value;
            Parameters.Add(new MySqlParameter(name, value));
        }
    }
}
