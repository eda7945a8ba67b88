/*
 * Builds the database schema at startup. Initialize, the IInitialization entry point, defines each
 * table as an FpiTable of FpiColumns, registers it with the FpiDataBase singleton and then calls
 * CreateTable on it. The cycle, minute, hour and day tables share one per-variable row layout, the
 * new-cycle table holds one packed text row per save, and the PID, MCP and send-message tables
 * hold run-time and message records. Last, CheckDataAndDeal compares the configured float
 * variables with the columns of DbConfig.REAL_DATA and adds any that are missing in one ALTER
 * TABLE, using GetDbInfos to read the column list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fpi.Util.Interfaces.Initialize;
using Fpi.Data.Config;
using Fpi.Xml;
using Fpi.DB.Manager;
using System.Data;
using Fpi.DB;

namespace TOFMS.DBApp
{
    /// <summary>
    /// 数据库创建类
    /// </summary>
    public class DbCreator : IInitialization
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DbCreator()
        {
        }

        /// <summary>
        /// 检查数据类型是否需要该该类型
        /// </summary>
        public void CheckDataAndDeal()
        {
            // SHOW COLUMNS returns one row per column with the column name in the first field, so
            // GetDbInfos yields the plain list of names the table has now.
            string strSql = "show COLUMNS from " + DbConfig.REAL_DATA;
            string[] columns = GetDbInfos(strSql);
            // No reader, e.g. fpi_1 missing: there are no columns to extend.
            if (columns == null)
            {
                return;
            }
            // Copied into a list only to use Contains, which matches exactly and case-sensitively,
            // so a column whose name differs only in case counts as missing.
            List<string> dbList = new List<string>(columns);
            List<string> configElements = new List<string>();
            // Only Float variables get columns; a variable counts as present when the column named
            // PREFIX_F followed by its id exists, and the companion POSTFIX column is not checked
            // on its own.
            foreach (VarNode vn in VarNodeTemplate.GetInstance().varNodes)
            {
                if (vn.VarType == eVarType.Float)
                {
                    if (!dbList.Contains(DbConfig.PREFIX_F + vn.id))
                    {
                        configElements.Add(vn.id);
                    }
                }
            }

            // When every float variable already has its column, no statement is sent.
            if (configElements.Count > 0)
            {
                // All missing variables go into one ALTER TABLE of comma-separated ADD clauses;
                // for ids a1 and b2 the text reads "alter table {REAL_DATA} add {PREFIX_F}a1
                // double default '0', add `{PREFIX_F}a1{POSTFIX}` int(2) default null, add
                // {PREFIX_F}b2 double default '0', add `{PREFIX_F}b2{POSTFIX}` int(2) default
                // null,".
                StringBuilder sbSql = new StringBuilder("alter table " + DbConfig.REAL_DATA);
                foreach (string s in configElements)
                {
                    sbSql.Append(" add ").Append(DbConfig.PREFIX_F).Append(s).Append(" double default '0', ");
                    sbSql.Append(string.Format("add `{0}{1}` int(2) default null,", DbConfig.PREFIX_F, s + DbConfig.POSTFIX));
                }
                string sql = sbSql.ToString();
                // Removes the comma left after the last ADD clause, which MySQL would otherwise
                // reject as a syntax error.
                sql = sql.TrimEnd(new char[] { ',' });
                DbAccess.ExecuteNonQuery(sql);
            }
            columns = null;
            dbList = null;
            configElements = null;
        }

        /// <summary>
        /// 创建循环数据表
        /// </summary>
        public void CreateCycleDataTable()
        {
            // Per-variable row layout also used by the minute, hour and day tables, except that
            // longitude and latitude are added before type here; WriteCycleDataToDb names its
            // columns in the insert, so this order does not affect it.
            FpiTable table = new FpiTable(DbConfig.DATA_CYCLE_TABLE);
            // Every table here starts with an integer id column built with two true flags;
            // SaveDataHelper reads the newest id of the pid, mcp and detail tables back as
            // max(id).
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime");
            table.AddColumn(column);

            column = new FpiColumn("code", ColumnType.VarChar, 20, "idx_code");
            table.AddColumn(column);

            column = new FpiColumn("gbID", ColumnType.VarChar, 20, "idx_gbID");
            table.AddColumn(column);

            column = new FpiColumn("name", ColumnType.VarChar, 20, "idx_name");
            table.AddColumn(column);

            column = new FpiColumn("value", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("value1", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("molecular", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("MN", ColumnType.VarChar, 20);
            table.AddColumn(column);

            column = new FpiColumn("longitude", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("latitude", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("type", ColumnType.VarChar, 10);
            table.AddColumn(column);

            column = new FpiColumn("remark", ColumnType.VarChar, 10);
            table.AddColumn(column);
            FpiDataBase.GetInstance().AddTable(table);
            table.CreateTable();
        }

        /// <summary>
        /// 创建实时最新结果数据表
        /// </summary>
        public void CreateNewCycleDataTable()
        {
            // Holds one row per WriteCycleDataToDb1 call: the save time, MN and all node results
            // packed into content as "id value converted;" entries.
            FpiTable table = new FpiTable(DbConfig.DATA_NEW_CYCLE_TABLE);
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime");
            table.AddColumn(column);

            column = new FpiColumn("MN", ColumnType.VarChar, 20);
            table.AddColumn(column);

            // content receives the whole packed string, so its length grows with the number of
            // nodes saved.
            column = new FpiColumn("content", ColumnType.Blog);
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);
            table.CreateTable();
        }

        /// <summary>
        ///创建周期数据记录表
        /// </summary>
        public void CreateMinuteDataTable()
        {
            // Same column set and order as the hour and day tables below.
            FpiTable table = new FpiTable(DbConfig.DATA_Minute_TABLE);
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime");
            table.AddColumn(column);

            column = new FpiColumn("code", ColumnType.VarChar, 20, "idx_code");
            table.AddColumn(column);

            column = new FpiColumn("gbID", ColumnType.VarChar, 20, "idx_gbID");
            table.AddColumn(column);

            column = new FpiColumn("name", ColumnType.VarChar, 20, "idx_name");
            table.AddColumn(column);

            column = new FpiColumn("value", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("value1", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("molecular", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("MN", ColumnType.VarChar, 20);
            table.AddColumn(column);

            column = new FpiColumn("type", ColumnType.VarChar, 10);
            table.AddColumn(column);

            column = new FpiColumn("longitude", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("latitude", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("remark", ColumnType.VarChar, 10);
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);
            table.CreateTable();
        }

        /// <summary>
        /// 创建小时平均数据记录表
        /// </summary>
        public void CreateHourDataTable()
        {
            // Identical to the minute table apart from its DbConfig name.
            FpiTable table = new FpiTable(DbConfig.DATA_Hour_TABLE);
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime");
            table.AddColumn(column);

            column = new FpiColumn("code", ColumnType.VarChar, 20, "idx_code");
            table.AddColumn(column);

            column = new FpiColumn("gbID", ColumnType.VarChar, 20, "idx_gbID");
            table.AddColumn(column);

            column = new FpiColumn("name", ColumnType.VarChar, 20, "idx_name");
            table.AddColumn(column);

            column = new FpiColumn("value", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("value1", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("molecular", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("MN", ColumnType.VarChar, 20);
            table.AddColumn(column);

            column = new FpiColumn("type", ColumnType.VarChar, 10);
            table.AddColumn(column);

            column = new FpiColumn("longitude", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("latitude", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("remark", ColumnType.VarChar, 10);
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);
            table.CreateTable();
        }

        /// <summary>
        /// 创建日平均数据记录表
        /// </summary>
        public void CreateDayDataTable()
        {
            // Identical to the minute and hour tables apart from its DbConfig name.
            FpiTable table = new FpiTable(DbConfig.DATA_Day_TABLE);
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime");
            table.AddColumn(column);

            column = new FpiColumn("code", ColumnType.VarChar, 20, "idx_code");
            table.AddColumn(column);

            column = new FpiColumn("gbID", ColumnType.VarChar, 20, "idx_gbID");
            table.AddColumn(column);

            column = new FpiColumn("name", ColumnType.VarChar, 20, "idx_name");
            table.AddColumn(column);

            column = new FpiColumn("value", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("value1", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("molecular", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("MN", ColumnType.VarChar, 20);
            table.AddColumn(column);

            column = new FpiColumn("type", ColumnType.VarChar, 10);
            table.AddColumn(column);

            column = new FpiColumn("longitude", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("latitude", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("remark", ColumnType.VarChar, 10);
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);
            table.CreateTable();
        }


        /// <summary>
        /// 创建PID数据表
        /// </summary>
        public void CreatePidTable()
        {
            // Each row is one accumulated running-time record; SaveDataHelper.UpdatePidTotalTime
            // reads time by position from select *, so the id, datetime, time, name order added
            // here must stay.
            FpiTable table = new FpiTable("fpi_pid");
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime");
            table.AddColumn(column);

            column = new FpiColumn("time", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("name", ColumnType.VarChar, 200);
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);

            table.CreateTable();
        }

        /// <summary>
        /// 创建PID数据详细表
        /// </summary>
        public void CreatePidDetailTable()
        {
            // One row per open/close span: InsertPidDetail writes openTime and PID_id, and
            // UpdatePidDetail later writes colseTime for the same id, so colseTime is not set
            // while a span is still open.
            FpiTable table = new FpiTable("fpi_pidDetail");
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("openTime", ColumnType.DateTime, "idx_openTime");
            table.AddColumn(column);

            column = new FpiColumn("colseTime", ColumnType.DateTime, "idx_colseTime");
            table.AddColumn(column);

            // PID_id holds the fpi_pid id the span belongs to.
            column = new FpiColumn("PID_id", ColumnType.Integer, "idx_PID_ID");
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);

            table.CreateTable();
        }

        /// <summary>
        /// 创建MCP数据表
        /// </summary>
        public void CreateMCPTable()
        {
            // Same layout as fpi_pid; UpdateMCPTotalTime reads time by position in the same way,
            // so the column order matters here too.
            FpiTable table = new FpiTable("fpi_mcp");
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime");
            table.AddColumn(column);

            column = new FpiColumn("time", ColumnType.Float);
            table.AddColumn(column);

            column = new FpiColumn("name", ColumnType.VarChar, 200);
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);

            table.CreateTable();
        }

        /// <summary>
        /// 创建MCP数据详细表
        /// </summary>
        public void CreateMCPDetailTable()
        {
            // Mirrors fpi_pidDetail, with MCP_id holding an fpi_mcp id; InsertMCPDetail and
            // UpdateMCPDetail write openTime and colseTime.
            FpiTable table = new FpiTable("fpi_mcpDetail");
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("openTime", ColumnType.DateTime, "idx_openTime");
            table.AddColumn(column);

            column = new FpiColumn("colseTime", ColumnType.DateTime, "idx_colseTime");
            table.AddColumn(column);

            column = new FpiColumn("MCP_id", ColumnType.Integer, "idx_MCP_ID");
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);

            table.CreateTable();
        }

        /// <summary>
        /// 创建单点数据报文记录表
        /// </summary>
        public void CreateSendDatasMessageTable()
        {
            // Message rows with a sendTime text of up to 40 characters, a message of up to 5000
            // characters and a one-character state.
            FpiTable table = new FpiTable("fpi_SendDatasMessage");
            FpiColumn column = new FpiColumn("id", ColumnType.Integer, true, true);
            table.AddColumn(column);

            column = new FpiColumn("datetime", ColumnType.DateTime, "idx_datetime");
            table.AddColumn(column);

            column = new FpiColumn("sendTime", ColumnType.VarChar, 40, "idx_sendTime");
            table.AddColumn(column);

            column = new FpiColumn("message", ColumnType.VarChar, 5000);
            table.AddColumn(column);

            column = new FpiColumn("state", ColumnType.VarChar, 1, "idx_state");
            table.AddColumn(column);

            FpiDataBase.GetInstance().AddTable(table);

            table.CreateTable();
        }

        /// <summary>
        /// Runs a query and returns the first field of every row as strings, or null when DbAccess
        /// gives no reader; an empty result gives an empty array, not null, so CheckDataAndDeal
        /// then treats every float variable as missing.
        /// </summary>
        private string[] GetDbInfos(string strSql)
        {
            List<string> list = new List<string>();
            IDataReader dataReader = DbAccess.ExecuteQueryReturnDataReader(strSql);
            if (dataReader == null)
                return null;
            try
            {
                while (dataReader.Read())
                {
                    // GetString(0) expects the first field to be text, which holds for the column
                    // names returned by SHOW COLUMNS.
                    string str = dataReader.GetString(0);
                    list.Add(str);
                }
                return list.ToArray();
            }
            finally
            {
                // Closed in finally so the reader is released even when Read or GetString throws;
                // the exception still reaches the caller.
                dataReader.Close();
            }
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        public void Initialize()
        {
            // Creates every table the save methods write to; fpi_1 is not created here (the storage
            // of the current values makes it), but once it exists, new variables get their columns.
            CreateNewCycleDataTable();
            CreateDayDataTable();
            CreateHourDataTable();
            CreateMinuteDataTable();
            CreateCycleDataTable();
            CreatePidTable();
            CreatePidDetailTable();
            CreateMCPTable();
            CreateMCPDetailTable();
            CreateSendDatasMessageTable();
            // Runs after all tables are created and only alters DbConfig.REAL_DATA; nothing here
            // catches an exception it throws, so that exception leaves Initialize.
            CheckDataAndDeal();
        }
    }
}
