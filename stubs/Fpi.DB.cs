// Stand-in for the maker's database layer (Fpi.DB, Fpi.DB.Manager, Fpi.HB.Business.DB), which cannot be had:
// the same calls over MySqlConnector on the MariaDB server that xml\DbSetting.xml names; the database is
// created when missing.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Fpi.Data.Config;
using Fpi.DB.Manager;
using Fpi.Xml;
using MySqlConnector;

namespace Fpi.DB
{
    /// <summary>Where the database is: xml\DbSetting.xml.</summary>
    internal class DbSetting : BaseNode
    {
        public string server = "127.0.0.1";
        public int port = 3306;
        public string user = "root";
        public string password = "";
        public string database = "TOFMS";
    }

    public static class DbAccess
    {
        private static string connectionString;

        private static MySqlConnection Open()
        {
            lock (typeof(DbAccess))
            {
                if (connectionString == null)
                {
                    DbSetting setting = new DbSetting();
                    setting.loadXml();
                    MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder
                    {
                        Server = setting.server,
                        Port = (uint)setting.port,
                        UserID = setting.user,
                        Password = setting.password,
                        CharacterSet = "utf8mb4"
                    };
                    using (MySqlConnection connection = new MySqlConnection(builder.ConnectionString))
                    {
                        connection.Open();
                        new MySqlCommand("CREATE DATABASE IF NOT EXISTS `" + setting.database + "` CHARACTER SET utf8mb4", connection).ExecuteNonQuery();
                    }
                    builder.Database = setting.database;
                    connectionString = builder.ConnectionString;
                }
            }
            MySqlConnection result = new MySqlConnection(connectionString);
            result.Open();
            return result;
        }

        private static MySqlCommand Command(MySqlConnection connection, string sql, IDictionary<string, object> parameters)
        {
            MySqlCommand command = new MySqlCommand(sql, connection);
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }
            }
            return command;
        }

        public static int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null);
        }

        internal static int ExecuteNonQuery(string sql, IDictionary<string, object> parameters)
        {
            using (MySqlConnection connection = Open())
            {
                return Command(connection, sql, parameters).ExecuteNonQuery();
            }
        }

        public static DataTable ExecuteQuery(string sql)
        {
            using (MySqlConnection connection = Open())
            using (MySqlDataReader reader = new MySqlCommand(sql, connection).ExecuteReader())
            {
                DataTable table = new DataTable();
                table.Load(reader);
                return table;
            }
        }

        /// <summary>A reader whose connection closes with it.</summary>
        public static IDataReader ExecuteQueryReturnDataReader(string sql)
        {
            return new MySqlCommand(sql, Open()).ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}

namespace Fpi.DB.Manager
{
    public enum ColumnType
    {
        Integer,
        DateTime,
        VarChar,
        Float,
        Blog
    }

    public class FpiColumn
    {
        internal readonly string name;
        internal readonly ColumnType type;
        internal readonly int length = 255;
        internal readonly string indexName;
        internal readonly bool isPrimaryKey;
        internal readonly bool isAutoIncrement;

        public FpiColumn(string name, ColumnType type)
        {
            this.name = name;
            this.type = type;
        }

        public FpiColumn(string name, ColumnType type, int length) : this(name, type)
        {
            this.length = length;
        }

        public FpiColumn(string name, ColumnType type, string indexName) : this(name, type)
        {
            this.indexName = indexName;
        }

        public FpiColumn(string name, ColumnType type, int length, string indexName) : this(name, type, length)
        {
            this.indexName = indexName;
        }

        public FpiColumn(string name, ColumnType type, bool isPrimaryKey, bool isAutoIncrement) : this(name, type)
        {
            this.isPrimaryKey = isPrimaryKey;
            this.isAutoIncrement = isAutoIncrement;
        }

        internal string Definition
        {
            get
            {
                string[] types = { "int", "datetime", "varchar(" + length + ")", "double", "text" };
                return string.Format("`{0}` {1}{2}{3}", name, types[(int)type], isPrimaryKey ? " NOT NULL" : "", isAutoIncrement ? " AUTO_INCREMENT" : "");
            }
        }
    }

    public class FpiTable
    {
        private readonly string name;
        private readonly List<FpiColumn> columns = new List<FpiColumn>();

        public FpiTable(string name)
        {
            this.name = name;
        }

        public void AddColumn(FpiColumn column)
        {
            columns.Add(column);
        }

        /// <summary>CREATE TABLE IF NOT EXISTS with the columns, primary key and named indexes.</summary>
        public void CreateTable()
        {
            List<string> parts = columns.Select(column => column.Definition).ToList();
            parts.AddRange(columns.Where(column => column.isPrimaryKey).Select(column => "PRIMARY KEY (`" + column.name + "`)"));
            parts.AddRange(columns.Where(column => column.indexName != null).Select(column => string.Format("INDEX `{0}` (`{1}`)", column.indexName, column.name)));
            DbAccess.ExecuteNonQuery(string.Format("CREATE TABLE IF NOT EXISTS `{0}` ({1})", name, string.Join(", ", parts)));
        }
    }

    public class FpiDataBase
    {
        private static readonly FpiDataBase instance = new FpiDataBase();
        private readonly List<FpiTable> tables = new List<FpiTable>();

        public static FpiDataBase GetInstance()
        {
            return instance;
        }

        public void AddTable(FpiTable table)
        {
            lock (tables)
            {
                tables.Add(table);
            }
        }
    }
}

namespace Fpi.HB.Business.DB
{
    using Fpi.DB;

    public static class DBHelper
    {
        /// <summary>
        /// Stores one row of the current values of the Float variables in fpi_1 (datetime, f&lt;id&gt;, with
        /// f&lt;id&gt;_flag beside each), creating the table first when it is missing.
        /// </summary>
        public static void SaveData(DateTime time)
        {
            List<ValueNode> nodes = VarNodeTemplate.GetInstance().varNodes.Cast<VarNode>()
                .Where(node => node.VarType == eVarType.Float).OfType<ValueNode>().ToList();
            FpiTable table = new FpiTable("fpi_1");
            table.AddColumn(new FpiColumn("id", ColumnType.Integer, true, true));
            table.AddColumn(new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime"));
            foreach (ValueNode node in nodes)
            {
                table.AddColumn(new FpiColumn("f" + node.id, ColumnType.Float));
                table.AddColumn(new FpiColumn("f" + node.id + "_flag", ColumnType.Integer));
            }
            table.CreateTable();
            Dictionary<string, object> parameters = new Dictionary<string, object> { { "@datetime", time } };
            foreach (ValueNode node in nodes)
            {
                parameters.Add("@f" + node.id, node.GetValue());
            }
            string sql = string.Format("insert into fpi_1 (datetime{0}) values (@datetime{1})",
                string.Concat(nodes.Select(node => ",`f" + node.id + "`")), string.Concat(nodes.Select(node => ",@f" + node.id)));
            DbAccess.ExecuteNonQuery(sql, parameters);
        }
    }
}
