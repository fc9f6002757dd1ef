/*
 * Gives the data access classes one shared OleDb connection to a Jet database, plus thin helpers
 * that run SQL on it. Connection opens the link on first use and reopens it when it is found
 * closed or broken. Each ExecuteCommand, GetReader and GetDataSet call builds a new OleDbCommand
 * on that same connection. ToIdList normalises comma-separated id strings for use in IN clauses.
 */
using System;
using System.Data;
using System.Data.OleDb;


namespace ExamDAL
{
    public class DBHelp
    {
        //定义连接参数
        private static OleDbConnection connection;

        //返回连接对象
        public static OleDbConnection Connection
        {
            // The database path comes from the EXAM_DB environment variable when it is set,
            // otherwise from a fixed fallback path.
            get
            {
                //数据库的路径
                String dbpath = Environment.GetEnvironmentVariable("EXAM_DB") ?? "E:\\downCode\\ExamOnline\\DB_obriren\\ExamOnline.mdb";

                //连接参数的字符串
                String connstr = "Provider=Microsoft.Jet.OleDb.4.0;Data source=" + dbpath;

                //如果连接对象还没有实例化
                if (connection == null)
                {
                    // The static connection is created once and shared by all callers; the
                    // connection string is rebuilt on every get but used only here, so changing
                    // EXAM_DB has no effect once the connection exists.
                    connection = new OleDbConnection(connstr);
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Closed)//连接对象已存在，且处于关闭状态时
                {
                    connection.Open();//打开连接对象
                }
                else if (connection.State == ConnectionState.Broken)//连接对象为broken状态时
                {
                    // A broken connection is closed first so that it can be opened again.
                    connection.Close();//关闭连接对象
                    connection.Open();//重新打开连接对象
                }
                // An open connection, or one in any other state, is returned unchanged.
                return connection;
            }
        }

        /// <summary>
        /// Returns the affected row count from ExecuteNonQuery.
        /// </summary>
        public static int ExecuteCommand(string safeSql)  //执行语句并返回执行结果int
        {
            OleDbCommand com = new OleDbCommand(safeSql, Connection);
            return com.ExecuteNonQuery();
        }
        //执行带参数的sql语句
        public static int ExecuteCommand(string sql, params OleDbParameter[] values)  //执行语句并返回执行结果int
        {
            OleDbCommand com = new OleDbCommand(sql, Connection);
            // Parameters are added in array order, and OleDb binds them to the placeholders in
            // that order.
            com.Parameters.AddRange(values);
            return com.ExecuteNonQuery();

        }
        public static OleDbDataReader GetReader(string safeSql)   //执行sql语句并返回reader
        {
            OleDbCommand com = new OleDbCommand(safeSql, Connection);
            // The reader is returned still open; the caller must close or dispose it, as the
            // service methods do in finally.
            return com.ExecuteReader();
        }
        //执行带参数的sql语句到Reader
        public static OleDbDataReader GetReader(string sql, params OleDbParameter[] values)
        {
            OleDbCommand com = new OleDbCommand(sql, Connection);
            com.Parameters.AddRange(values);
            return com.ExecuteReader();
        }
        public static DataSet GetDataSet(string safesql)   //执行sql语句并返回DataSet
        {
            DataSet ds = new DataSet();
            OleDbCommand com = new OleDbCommand(safesql, Connection);
            OleDbDataAdapter adapter = new OleDbDataAdapter(com);
            // Connection is already open when Fill runs, so Fill leaves it open afterwards.
            adapter.Fill(ds);
            return ds;

        }
        //执行带参数的sql语句并返回DataSet
        public static DataSet GetDataSet(string sql, params OleDbParameter[] values)
        {
            DataSet ds = new DataSet();
            OleDbCommand com = new OleDbCommand(sql, Connection);
            com.Parameters.AddRange(values);
            OleDbDataAdapter adapter = new OleDbDataAdapter(com);
            adapter.Fill(ds);
            return ds;
        }
        //把逗号分隔的ID串整理为整数列表
        internal static string ToIdList(string values)
        {
            string[] parts = values.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                // Each item is trimmed and parsed, so "3, 07" becomes "3,7". An empty item, as
                // from "3," or an empty values string, throws FormatException, as does any
                // non-integer; a number beyond int range throws OverflowException.
                parts[i] = int.Parse(parts[i].Trim()).ToString();
            }
            // The result holds only re-formatted integers joined by commas, ready to place inside
            // an IN (...) list.
            return string.Join(",", parts);
        }

    }
}
