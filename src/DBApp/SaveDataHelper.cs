/*
 * Writes measurement results and component running-time records by building SQL text and passing
 * it to DbAccess. The two cycle writers turn a NodeList into rows of DATA_CYCLE_TABLE or one
 * packed row of DATA_NEW_CYCLE_TABLE, sharing lockObj so their statements are built and sent one
 * at a time. The PID and MCP groups keep a running-time row per component and detail rows per
 * open/close span, reading each new id back with select max(id). Text values pass through
 * EscapeSql before going into quoted literals.
 */
using Fpi.Data.Config;
using Fpi.DB;
using Fpi.Xml;
using System;

namespace TOFMS.DBApp
{
    /// <summary>
    /// Static only; lockObj is its only shared state, and the PID and MCP methods run without
    /// taking it.
    /// </summary>
    public class SaveDataHelper
    {
        private static object lockObj = new object();

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return null;
            // Doubles backslashes and single quotes, so a'b\c becomes a''b\\c inside a quoted
            // literal; null stays null, which string.Format writes as empty text.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 把数据保存到数据库
        /// </summary>
        public static void WriteCycleDataToDb(DateTime time, NodeList nodeList, double longitude, double latitude, string type, string MN)
        {
            // NaN coordinates become 0 because they are formatted into the SQL as unquoted
            // numbers.
            if (double.IsNaN(longitude)) longitude = 0;
            if (double.IsNaN(latitude)) latitude = 0;

            lock (lockObj)
            {
                // 将该点数据存入周期数据表中
                string sql = string.Format("insert into {0} (DateTime,code,gbId,name,value,value1,MN,longitude,latitude,type,remark,molecular) values", DbConfig.DATA_CYCLE_TABLE);
                string dt = time.ToString("yyyy-MM-dd HH:mm:ss");
                // Non-TVOC nodes are saved only when their statue property is exactly this value;
                // remark is always written empty.
                string stateValue = "1";
                string remark = "";
                int rowCount = 0;
                string molwtStr = string.Empty;
                float molwt = 0;
                // Each node adds one values tuple ending in a comma; the catch sits inside the
                // loop, so an exception while reading a node skips only that node.
                foreach (ValueNode node in nodeList)
                {
                    try
                    {
                        // TVOC rows take value and value1 from the tvoc_ppb and tvoc_ug
                        // properties, ignore statue and store molecular as 0; a property that
                        // fails to parse gives 0, since TryParse sets its out value to 0 on
                        // failure.
                        if(node.name =="TVOC")
                        {
                            float tvoc_ppb = 0;
                            float tvoc_ug = 0;
                            string tvoc_ppb_string = node.GetPropertyValue("tvoc_ppb");
                            float.TryParse(tvoc_ppb_string, out tvoc_ppb);
                            string tvoc_ug_string = node.GetPropertyValue("tvoc_ug");
                            float.TryParse(tvoc_ug_string, out tvoc_ug);
                            sql += string.Format("('{0}','{1}','{2}','{3}',{4},{5},'{6}',{7},{8},'{9}','{10}',{11}),", dt,
EscapeSql(node.id), EscapeSql(node.GetPropertyValue("gbId")), EscapeSql(node.name), tvoc_ppb, tvoc_ug, EscapeSql(MN), longitude, latitude, EscapeSql(type), remark, 0);
                            rowCount++;                            
                        }
                        else
                        {
                        if (stateValue != node.GetPropertyValue("statue")) continue;
                        string gbId = node.GetPropertyValue("gbId");
                        double value = node.GetValue();
                        // molwt lives outside the loop, but TryParse overwrites it for each node,
                        // so a bad molwt gives 0, never the previous node's value.
                        molwtStr = node.molwt;
                        if (string.IsNullOrEmpty(molwtStr))
                            molwtStr = "0";
                       
                        float.TryParse(molwtStr, out molwt);

                        if (double.IsNaN(value)) value = 0;

                        // 计算标干值
                        double biaoGanValue = molwt * value / 22.4;

                            // value1 is molwt * value / 22.4; for molwt 78 and value 2.0 that is
                            // 156 / 22.4 ≈ 6.964, and molecular stores molwt itself.
                            sql += string.Format("('{0}','{1}','{2}','{3}',{4},{5},'{6}',{7},{8},'{9}','{10}',{11}),", dt,
                            EscapeSql(node.id), EscapeSql(gbId), EscapeSql(node.name), value, biaoGanValue, EscapeSql(MN), longitude, latitude, EscapeSql(type), remark, molwt);
                            rowCount++;
                        }
                    }
                    catch (Exception)
                    { }
                }

                // With no tuple added the text would end at "values", so nothing is sent.
                if (rowCount == 0) return;

                // Trim removes the comma after the last tuple; the statement begins with "insert",
                // so its start is unaffected.
                sql = sql.Trim(new char[] { ',' });
                DbAccess.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// 把数据保存到数据库
        /// </summary>
        public static void WriteCycleDataToDb1(DateTime time, NodeList nodeList, string MN)
        {
            // Always inserts one row, even when every node is skipped and content is empty.
            lock (lockObj)
            {
                string dt = time.ToString("yyyy-MM-dd HH:mm:ss");
                string sql = string.Format("insert into {0} (DateTime,MN,content) values ('{1}','{2}',", DbConfig.DATA_NEW_CYCLE_TABLE, dt, EscapeSql(MN));
                string content = string.Empty;

                foreach (ValueNode node in nodeList)
                {
                    // Only nodes whose statue is exactly "0" are skipped, whereas
                    // WriteCycleDataToDb keeps only "1"; this check is outside the try, so an
                    // exception from it leaves the method.
                    if (node.GetPropertyValue("statue") == "0") continue;
                    try
                    {
                        if (node.name == "TVOC")
                        {
                            string tvoc_ppb = node.GetPropertyValue("tvoc_ppb");                         
                            string tvoc_ug = node.GetPropertyValue("tvoc_ug");
                            content += string.Format("{0} {1} {2};", node.id, tvoc_ppb, tvoc_ug);                           
                        }
                        else
                        {
                            double value = node.GetValue();
                            if (double.IsNaN(value)) value = 0;
                            // An empty or bad molwt counts as 0, as in fpi_cycle.
                            double molwt = 0;
                            double.TryParse(node.molwt, out molwt);
                            double biaoGanValue = molwt * value / 22.4;
                            // Entries are "id value converted" to three decimals; id a with value
                            // 2.0 and molwt 78 gives "a 2.000 6.964;", while TVOC entries copy the
                            // raw property strings.
                            content += string.Format("{0} {1} {2};", node.id, value.ToString("F3"), biaoGanValue.ToString("F3"));
                        }
                    }
                    catch (Exception)
                    { }
                }

                content = content.TrimEnd(new char[] { ';' });

                // content is escaped as a whole and becomes the quoted literal that closes the
                // values list opened above.
                sql += string.Format("'{0}')", EscapeSql(content));
                DbAccess.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// Returns the highest fpi_pid id; only when the table is empty, which max(id) shows as
        /// NULL with empty text, does it insert a seed row with a fixed name, time 0 and the given
        /// time as datetime. A failed insert leaves 0.
        /// </summary>
        public static int GetPidID(DateTime time)
        {
            int id = 0;

            string strSql = string.Format("select max(id) from {0}", "fpi_pid");
            System.Data.DataTable dt = DbAccess.ExecuteQuery(strSql);
            if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0][0].ToString()))
            {
                id = int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                strSql = string.Format("insert into {0} (datetime,name,time) values ('{1}','{2}',{3})",
                    "fpi_pid", time.ToString("yyyy-MM-dd HH:mm:ss"), "紫外灯", 0);

                int result = DbAccess.ExecuteNonQuery(strSql);
                if (result > 0)
                {
                    strSql = string.Format("select max(id) from  {0}", "fpi_pid");
                    dt = DbAccess.ExecuteQuery(strSql);
                    if (dt.Rows.Count > 0)
                    {
                        id = int.Parse(dt.Rows[0][0].ToString());
                    }
                }
            }

            return id;
        }


        /// <summary>
        /// Adds a row stamped now with zero time and reads its id back as max(id), which assumes no
        /// other fpi_pid insert in between; 0 when nothing was inserted.
        /// </summary>
        public static int InsertPid(string name)
        {
            int id = 0;

            string strSql = string.Format("insert into {0} (datetime,name,time) values ('{1}','{2}',{3})",
                     "fpi_pid", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(name), 0);

            int result = DbAccess.ExecuteNonQuery(strSql);
            if (result > 0)
            {
                strSql = string.Format("select max(id) from  {0}", "fpi_pid");
                System.Data.DataTable dt = DbAccess.ExecuteQuery(strSql);
                if (dt.Rows.Count > 0)
                {
                    id = int.Parse(dt.Rows[0][0].ToString());
                }
            }

            return id;
        }


        /// <summary>
        /// 实时更新时间
        /// </summary>
        public static void UpdatePidTotalTime(double time, int id, string name)
        {
            // select * is read by position: field 2 must be time, as in the column order set by
            // DbCreator.CreatePidTable.
            string strSql = string.Format("select * from {0} where id = {1}", "fpi_pid", id);
            double totalTime = 0;
            System.Data.DataTable dt = DbAccess.ExecuteQuery(strSql);
            if (dt.Rows.Count > 0)
            {
                totalTime = double.Parse(dt.Rows[0][2].ToString());
            }

            // Adds the elapsed time to the stored total, e.g. 120.5 stored plus 30 gives 150.5;
            // with no row for id the total starts at 0 and the update matches nothing.
            strSql = string.Format("update {0} set time = {1} where id = {2}", "fpi_pid", time + totalTime, id);
            // An empty or null name keeps the stored name; otherwise it is replaced in the same
            // statement.
            if (!string.IsNullOrEmpty(name))
            {
                strSql = string.Format("update {0} set time = {1},name = '{3}' where id = {2}", "fpi_pid", time + totalTime, id, EscapeSql(name));
            }

            DbAccess.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// Opens a span for pid_id with only openTime set and returns its id, or 0; UpdatePidDetail
        /// closes the span by that id.
        /// </summary>
        public static int InsertPidDetail(DateTime time, int pid_id)
        {
            int id = 0;

            string strSql = string.Format("insert into {0} (openTime,PID_id) values ('{1}',{2})",
                    "fpi_pidDetail", time.ToString("yyyy-MM-dd HH:mm:ss"), pid_id);

            int result = DbAccess.ExecuteNonQuery(strSql);
            if (result > 0)
            {
                strSql = string.Format("select max(id) from  {0}", "fpi_pidDetail");
                System.Data.DataTable dt = DbAccess.ExecuteQuery(strSql);
                if (dt.Rows.Count > 0)
                {
                    id = int.Parse(dt.Rows[0][0].ToString());
                }
            }

            return id;
        }

        /// <summary>
        /// An id of 0 or one that does not exist updates no row.
        /// </summary>
        public static void UpdatePidDetail(DateTime time, int id)
        {
            string strSql = string.Format("update {0} set colseTime = '{1}' where id = {2}", "fpi_pidDetail", time.ToString("yyyy-MM-dd HH:mm:ss"), id);
            DbAccess.ExecuteNonQuery(strSql);
        }


        /// <summary>
        /// Same find-or-seed rule as GetPidID, for fpi_mcp with the seed name MCP.
        /// </summary>
        public static int GetMCPID(DateTime time)
        {
            int id = 0;

            string strSql = string.Format("select max(id) from {0}", "fpi_mcp");
            System.Data.DataTable dt = DbAccess.ExecuteQuery(strSql);
            if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0][0].ToString()))
            {
                id = int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                strSql = string.Format("insert into {0} (datetime,name,time) values ('{1}','{2}',{3})",
                    "fpi_mcp", time.ToString("yyyy-MM-dd HH:mm:ss"), "MCP", 0);

                int result = DbAccess.ExecuteNonQuery(strSql);
                if (result > 0)
                {
                    strSql = string.Format("select max(id) from  {0}", "fpi_mcp");
                    dt = DbAccess.ExecuteQuery(strSql);
                    if (dt.Rows.Count > 0)
                    {
                        id = int.Parse(dt.Rows[0][0].ToString());
                    }
                }
            }

            return id;
        }

        /// <summary>
        /// Same as InsertPid, for fpi_mcp.
        /// </summary>
        public static int InsertMCP(string name)
        {
            int id = 0;

            string strSql = string.Format("insert into {0} (datetime,name,time) values ('{1}','{2}',{3})",
                     "fpi_mcp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(name), 0);

            int result = DbAccess.ExecuteNonQuery(strSql);
            if (result > 0)
            {
                strSql = string.Format("select max(id) from  {0}", "fpi_mcp");
                System.Data.DataTable dt = DbAccess.ExecuteQuery(strSql);
                if (dt.Rows.Count > 0)
                {
                    id = int.Parse(dt.Rows[0][0].ToString());
                }
            }

            return id;
        }

        /// <summary>
        /// 更新MCP电压时间
        /// </summary>
        public static void UpdateMCPTotalTime(double time, int id, string name)
        {
            // Field 2 matches the time column of DbCreator.CreateMCPTable; the sum and name rule
            // are those of UpdatePidTotalTime.
            string strSql = string.Format("select * from {0} where id = {1}", "fpi_mcp", id);
            double totalTime = 0;
            System.Data.DataTable dt = DbAccess.ExecuteQuery(strSql);
            if (dt.Rows.Count > 0)
            {
                totalTime = double.Parse(dt.Rows[0][2].ToString());
            }

            strSql = string.Format("update {0} set time = {1} where id = {2}", "fpi_mcp", time + totalTime, id);
            if (!string.IsNullOrEmpty(name))
            {
                strSql = string.Format("update {0} set time = {1},name = '{3}' where id = {2}", "fpi_mcp", time + totalTime, id, EscapeSql(name));
            }

            DbAccess.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// Same as InsertPidDetail, storing mcp_id in MCP_id.
        /// </summary>
        public static int InsertMCPDetail(DateTime time, int mcp_id)
        {
            int id = 0;

            string strSql = string.Format("insert into {0} (openTime,MCP_id) values ('{1}',{2})",
                    "fpi_mcpDetail", time.ToString("yyyy-MM-dd HH:mm:ss"), mcp_id);

            int result = DbAccess.ExecuteNonQuery(strSql);
            if (result > 0)
            {
                strSql = string.Format("select max(id) from  {0}", "fpi_mcpDetail");
                System.Data.DataTable dt = DbAccess.ExecuteQuery(strSql);
                if (dt.Rows.Count > 0)
                {
                    id = int.Parse(dt.Rows[0][0].ToString());
                }
            }

            return id;
        }

        /// <summary>
        /// Closes an fpi_mcpDetail span by id, as UpdatePidDetail does for PID spans.
        /// </summary>
        public static void UpdateMCPDetail(DateTime time, int id)
        {
            string strSql = string.Format("update {0} set colseTime = '{1}' where id = {2}", "fpi_mcpDetail", time.ToString("yyyy-MM-dd HH:mm:ss"), id);
            DbAccess.ExecuteNonQuery(strSql);
        }
    }
}
