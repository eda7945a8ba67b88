/*
 * The program is started through Setup, and the test checks the state it leaves: database tables,
 * channels, factor order, same-mass groups and which timers run. It then opens an MCP interval 30
 * s in the past, shows and closes MainForm, and expects closing to add the elapsed time to the
 * fpi_mcp row and set the detail's colseTime.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Fpi.DB;
using TOFMS.BuessinessApp;
using TOFMS.DBApp;
using Xunit;

namespace TOFMS.Tests
{
    public class StartTests
    {
        private static double McpTime(int id)
        {
            return Convert.ToDouble(DbAccess.ExecuteQuery("select time from fpi_mcp where id = " + id).Rows[0][0]);
        }

        [Fact]
        public void ProgramStartsAndClosingRunsTheExitHook()
        {
            Setup.Start();
            // Names are lowercased so the comparison ignores case, as queries elsewhere spell
            // fpi_mcpDetail.
            string[] tables = DbAccess.ExecuteQuery("show tables").Rows.Cast<DataRow>().Select(r => r[0].ToString().ToLower()).ToArray();
            Assert.Subset(tables.ToHashSet(), new[] { "fpi_cycle", "fpi_new_cycle", "fpi_minute_cycle", "fpi_hour_cycle", "fpi_day_cycle",
                "fpi_pid", "fpi_piddetail", "fpi_mcp", "fpi_mcpdetail", "fpi_senddatasmessage" }.ToHashSet());

            GlobalManager manager = GlobalManager.GetInstance();
            Assert.Equal(new[] { 1, 2 }, manager.channelInfosList.Select(c => c.Index));
            Assert.NotNull(manager.twsDic);
            Assert.NotNull(manager.twsDic1);
            Assert.Equal(new[] { "TVOC", "丙酮", "苯", "甲苯" }, manager.measurenodeSortList.Take(4).Select(m => m.node.name));
            Assert.Equal(2, manager.sameMolecularNodeDic["106.00"].Count);
            Assert.True(CustomTimerManager.GetInstance().dataStorageTimer.timer.Alive);
            Assert.False(CustomTimerManager.GetInstance().autoCorrect1Timer.timer.Alive);

            manager.MCP_ID = SaveDataHelper.GetMCPID(DateTime.Now);
            double before = McpTime(manager.MCP_ID);
            // Backdating the open time by 30 s makes the close add about 30 s.
            manager.OpenMCPTime = DateTime.Now.AddSeconds(-30);
            manager.MCP_DETAIL_ID = SaveDataHelper.InsertMCPDetail(manager.OpenMCPTime, manager.MCP_ID);
            using (MainForm form = new MainForm())
            {
                form.Show();
                // DoEvents lets the shown form handle its pending messages before Close.
                Application.DoEvents();
                form.Close();
            }
            // Clearing the open time stops later tests from seeing an MCP interval still open.
            manager.OpenMCPTime = DateTime.MinValue;
            // The range 29 to 40 leaves room for the time the test itself takes.
            Assert.InRange(McpTime(manager.MCP_ID) - before, 29d, 40d);
            Assert.NotEqual(DBNull.Value, DbAccess.ExecuteQuery("select colseTime from fpi_mcpDetail where id = " + manager.MCP_DETAIL_ID).Rows[0][0]);
        }
    }
}
