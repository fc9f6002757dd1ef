// Stand-in for the Jet OLE DB provider (Provider=Microsoft.Jet.OleDb.4.0), which does not exist off
// Windows. It holds only the members ExamDAL calls and hands the work to SQLite through
// Microsoft.Data.Sqlite, behaving as Jet does for this code: the file is the connection string's
// "Data source", parameters bind by position, "Delete * from" is accepted, and values come back as
// int for INTEGER columns, bool for Yes/No (BIT) columns and string for text.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = (string)jet["Data source"] }.ToString());
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OleDbParameter
    {
        internal readonly object Value;

        public OleDbParameter(string name, object value)
        {
            Value = value;
        }
    }

    public class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(ToSqlite().ExecuteReader());
        }

        private SqliteCommand ToSqlite()
        {
            SqliteCommand command = connection.Sqlite.CreateCommand();
            // Jet's "Delete * from" is SQLite's "Delete from".
            string sql = Regex.Replace(commandText, @"^(\s*Delete)\s+\*", "$1", RegexOptions.IgnoreCase);
            // OLE DB binds by position: the n-th @name outside a quoted literal takes the n-th parameter.
            int position = 0;
            command.CommandText = Regex.Replace(sql, @"'(?:[^']|'')*'|@\w+", match =>
            {
                if (match.Value[0] == '\'')
                {
                    return match.Value;
                }
                string name = "@p" + position;
                if (position < Parameters.Count)
                {
                    command.Parameters.AddWithValue(name, Parameters[position].Value);
                }
                position++;
                return name;
            });
            return command;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name]
        {
            get { return GetValue(reader, reader.GetOrdinal(name)); }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        // The type Jet gives the column: int for INTEGER, bool for BIT, else SQLite's own.
        internal static Type GetFieldType(SqliteDataReader reader, int ordinal)
        {
            switch (reader.GetDataTypeName(ordinal).ToUpperInvariant())
            {
                case "INTEGER":
                    return typeof(int);
                case "BIT":
                    return typeof(bool);
                default:
                    return reader.GetFieldType(ordinal);
            }
        }

        internal static object GetValue(SqliteDataReader reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
            {
                return DBNull.Value;
            }
            return Convert.ChangeType(reader.GetValue(ordinal), GetFieldType(reader, ordinal));
        }

        internal SqliteDataReader Sqlite
        {
            get { return reader; }
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        public int Fill(DataSet dataSet)
        {
            using (OleDbDataReader result = command.ExecuteReader())
            {
                SqliteDataReader reader = result.Sqlite;
                DataTable table = dataSet.Tables.Add("Table");
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), OleDbDataReader.GetFieldType(reader, i));
                }
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = OleDbDataReader.GetValue(reader, i);
                    }
                    table.Rows.Add(values);
                }
                return table.Rows.Count;
            }
        }
    }
}
