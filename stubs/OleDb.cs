// Stand-in for System.Data.OleDb and the Jet engine, which Mono lacks (its OleDb throws "not
// implemented"). Every call is handed on to SQLite through Mono.Data.Sqlite: the Data Source of
// the OLE DB connection string names the SQLite file, relative to the current folder as with
// Jet. Only the members that the project calls are here.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Integer = 3, VarChar = 200 }

    public class OleDbConnection
    {
        internal SqliteConnection sqlite = new SqliteConnection();
        private string connectionString;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = value;
                // Jet does not make a missing database file, so neither does SQLite here.
                sqlite.ConnectionString = "Data Source=" + builder["Data Source"] + ";FailIfMissing=True";
            }
        }

        public void Open()
        {
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    public class OleDbCommand
    {
        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        // OLE DB binds parameters by position, whether a marker is ? or a name such as @p1. So
        // every named marker outside a string literal becomes ?, and SQLite takes the parameters
        // unnamed, in order.
        private SqliteCommand ToSqlite()
        {
            string text = Regex.Replace(CommandText, "'[^']*'|@\\w+", m => m.Value[0] == '@' ? "?" : m.Value);
            SqliteCommand command = new SqliteCommand(text, Connection.sqlite);
            foreach (OleDbParameter parameter in parameters)
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            using (SqliteCommand command = ToSqlite())
            using (SqliteDataReader reader = command.ExecuteReader())
                return new OleDbDataReader(reader);
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType dataType)
        {
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, OleDbType.VarChar);
            parameter.Value = value;
            Add(parameter);
            return parameter;
        }
    }

    // The rows are read at once and the SQLite statement is let go, so that several readers can
    // stand open on one connection beside inserts and updates, as they do with Jet.
    public class OleDbDataReader
    {
        private List<object[]> rows = new List<object[]>();
        private int row = -1;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);
                rows.Add(values);
            }
        }

        public bool Read()
        {
            if (row < rows.Count)
                row++;
            return row < rows.Count;
        }

        // As with OLE DB, a NULL column throws, and so does a read past the last row.
        private object Value(int ordinal)
        {
            if (rows[row][ordinal] is DBNull)
                throw new InvalidCastException("The column is NULL.");
            return rows[row][ordinal];
        }

        public int GetInt32(int ordinal)
        {
            return Convert.ToInt32(Value(ordinal));
        }

        public string GetString(int ordinal)
        {
            return (string)Value(ordinal);
        }

        public void Close()
        {
        }
    }

    public class OleDbDataAdapter
    {
        private SqliteDataAdapter adapter;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            adapter = new SqliteDataAdapter(selectCommandText, selectConnection.sqlite);
        }

        public int Fill(DataSet dataSet)
        {
            return adapter.Fill(dataSet);
        }

        public int Fill(DataTable dataTable)
        {
            return adapter.Fill(dataTable);
        }
    }
}
