using System;
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;

namespace SqlHelper
{
    /// <summary>
    /// Runs the stored procedures. SQL Server can't be had here, so the database is MariaDB, reached through
    /// MySqlConnector: each SqlParameter is copied by name, a parameter that the procedure declares and the caller
    /// did not send goes as NULL (SQL Server's parameter defaults did that), and every result set fills the DataSet.
    /// </summary>
    public class SqlHelper
    {
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var connection = new MySqlConnection(connectionString))
            using (var command = new MySqlCommand(commandText, connection))
            {
                command.CommandType = commandType;
                connection.Open();
                foreach (SqlParameter p in commandParameters ?? new SqlParameter[0])
                {
                    command.Parameters.AddWithValue(p.ParameterName, ValueOf(p));
                }
                if (commandType == CommandType.StoredProcedure)
                {
                    var declared = new MySqlCommand(commandText, connection) { CommandType = CommandType.StoredProcedure };
                    MySqlCommandBuilder.DeriveParameters(declared);
                    foreach (MySqlParameter d in declared.Parameters)
                    {
                        if (!command.Parameters.Contains(d.ParameterName))
                            command.Parameters.AddWithValue(d.ParameterName, DBNull.Value);
                    }
                }
                var dataSet = new DataSet();
                new MySqlDataAdapter(command).Fill(dataSet);
                return dataSet;
            }
        }

        // The value as SqlClient would send it for the parameter's type: text given to a number or date
        // parameter is converted, and fails as it does on SQL Server when it isn't one.
        static object ValueOf(SqlParameter p)
        {
            if (p.Value == null || p.Value is DBNull || !(p.Value is string))
                return p.Value ?? DBNull.Value;
            switch (p.SqlDbType)
            {
                case SqlDbType.Int: return Convert.ToInt32(p.Value);
                case SqlDbType.Date:
                case SqlDbType.DateTime: return Convert.ToDateTime(p.Value);
                case SqlDbType.Time: return TimeSpan.Parse((string)p.Value);
                default: return p.Value;
            }
        }
    }
}
