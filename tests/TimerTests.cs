/*
 * These tests drive CustomTimerManager's timers by calling OnTimer directly instead of waiting for
 * ticks. They check the effects in the database, the operation manager, files and the log. The
 * tests share the GlobalManager and timer singletons, so each calls Setup.Start and undoes state
 * it leaves behind, such as the PID lamp and OpenPidTime. The two auto-correction tests also drive
 * MainForm and pump its messages while timers run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fpi.Data.Config;
using Fpi.DB;
using Fpi.Operations.Config;
using Fpi.Xml;
using TOFMS.BuessinessApp;
using TOFMS.DBApp;
using Xunit;

namespace TOFMS.Tests
{
    public class TimerTests
    {
        private static readonly GlobalManager manager = GlobalManager.GetInstance();
        private static readonly CustomTimerManager timers = CustomTimerManager.GetInstance();

        private static DataRow Row(string sql)
        {
            // Only the first row is returned, and an empty result throws.
            return DbAccess.ExecuteQuery(sql).Rows[0];
        }

        [Fact]
        public void DataStorageStoresTheCurrentValuesAndNewVariablesGetColumns()
        {
            Setup.Start();
            ((ValueNode)DataManager.GetInstance().FindVarNode("038")).SetValue(21.5);
            // One storage tick must write the node's current value into column f038 of the newest
            // fpi_1 row.
            timers.dataStorageTimer.OnTimer("");
            Assert.Equal(21.5, Convert.ToDouble(Row("select f038 from fpi_1 order by id desc limit 1")[0]));

            // After both columns of 039 are dropped, CheckDataAndDeal is expected to add them
            // back, so the next tick can store 60.
            DbAccess.ExecuteNonQuery("alter table fpi_1 drop column f039, drop column f039_flag");
            new DbCreator().CheckDataAndDeal();
            ((ValueNode)DataManager.GetInstance().FindVarNode("039")).SetValue(60);
            timers.dataStorageTimer.OnTimer("");
            Assert.Equal(60d, Convert.ToDouble(Row("select f039 from fpi_1 order by id desc limit 1")[0]));
        }

        [Fact]
        public void PidLampIntervalsAreRecorded()
        {
            Setup.Start();
            // The real timer is stopped and given time to finish any running tick, so only the
            // test's direct calls touch the PID state.
            timers.pidDataTimer.timer.Stop();
            Thread.Sleep(500);
            StateNode lamp = (StateNode)DataManager.GetInstance().FindVarNode("sys.140");
            lamp.value = true;
            // Turning the lamp on opens a detail row linked to the current PID_ID.
            timers.pidDataTimer.OnTimer("");
            int detail = manager.PID_DETAIL_ID;
            Assert.Equal(manager.PID_ID, Convert.ToInt32(Row("select PID_id from fpi_pidDetail where id = " + detail)[0]));
            double before = Convert.ToDouble(Row("select time from fpi_pid where id = " + manager.PID_ID)[0]);
            // Backdating by 20 s means the close should add about 20 s. A tick while the lamp
            // stays on must keep the same detail.
            manager.OpenPidTime = manager.OpenPidTime.AddSeconds(-20);
            timers.pidDataTimer.OnTimer("");
            Assert.Equal(detail, manager.PID_DETAIL_ID);

            lamp.value = false;
            // Turning the lamp off closes the interval, clears OpenPidTime, adds the time and sets
            // colseTime.
            timers.pidDataTimer.OnTimer("");
            Assert.Equal(DateTime.MinValue, manager.OpenPidTime);
            Assert.InRange(Convert.ToDouble(Row("select time from fpi_pid where id = " + manager.PID_ID)[0]) - before, 19.9, 30d);
            Assert.NotEqual(DBNull.Value, Row("select colseTime from fpi_pidDetail where id = " + detail)[0]);

            // The lamp opens a new interval, which is backdated 10 s. The exit hook must close it,
            // so the total rises to about 30 s over the first reading.
            lamp.value = true;
            timers.pidDataTimer.OnTimer("");
            manager.OpenPidTime = manager.OpenPidTime.AddSeconds(-10);
            Fpi.UI.PC.Config.UIManager.GetInstance().RaiseBeforeExit();
            Assert.InRange(Convert.ToDouble(Row("select time from fpi_pid where id = " + manager.PID_ID)[0]) - before, 29.9, 40d);
            Assert.NotEqual(DBNull.Value, Row("select colseTime from fpi_pidDetail where id = " + manager.PID_DETAIL_ID)[0]);
            // Lamp and open time are reset so other tests start with the lamp off.
            lamp.value = false;
            manager.OpenPidTime = DateTime.MinValue;
        }

        private static string[] Enabled()
        {
            // This lists the FullIds of nodes whose "statue" is "1".
            return manager.measurenodeSortList.Where(m => m.node.GetPropertyValue("statue") == "1").Select(m => m.node.FullId).ToArray();
        }

        [Fact]
        public void ProcessRunningTakesTheChannelsInOrderOrAtRandom()
        {
            Setup.Start();
            ProcessRunningTimer process = timers.processRunningTimer;
            // Resetting the index and the queue makes the first pick deterministic.
            ProcessRunningTimer.fxIndex = 0;
            ProcessRunningTimer.channelInfosList.Clear();
            VarConfig.SetValue("DTDPattern", "TRUE");
            List<int> picks = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                process.OnTimer("");
                // Each tick is expected to start the "JYFX" operation for one channel.
                Assert.True(OperationManager.GetInstance().IsDoing("JYFX", "self"));
                picks.Add(ProcessRunningTimer.currentChanel.Index);
                if (i == 0)
                {
                    Assert.Equal(new[] { "voc.230", "voc.231", "voc.232", "voc.233" }, Enabled());
                    // A second tick while the operation runs must not move on from channel 1.
                    process.OnTimer("");
                    Assert.Equal(1, ProcessRunningTimer.currentChanel.Index);
                }
                process.StopOperation();
                Assert.False(OperationManager.GetInstance().IsDoing("JYFX", "self"));
            }
            // In order mode the two channels alternate, giving 1, 2, 1.
            Assert.Equal(new[] { 1, 2, 1 }, picks);

            VarConfig.SetValue("DTDPattern", "FALSE");
            ProcessRunningTimer.channelInfosList.Clear();
            picks.Clear();
            for (int i = 0; i < 2; i++)
            {
                process.OnTimer("");
                picks.Add(ProcessRunningTimer.currentChanel.Index);
                process.StopOperation();
            }
            // In random mode two ticks are expected to cover both channels once, in either order.
            Assert.Equal(new[] { 1, 2 }, picks.OrderBy(p => p));
            List<ChanelParams> three = new List<ChanelParams> { new ChanelParams(), new ChanelParams(), new ChanelParams() };
            HashSet<int> drawn = new HashSet<int>();
            for (int i = 0; i < 60; i++)
            {
                // Over 60 draws, GetRandom on three entries must return every index 0 to 2.
                drawn.Add(process.GetRandom(three));
                Thread.Sleep(2);
            }
            Assert.Equal(new[] { 0, 1, 2 }, drawn.OrderBy(d => d));

            VarConfig.SetValue("DTDPattern", "");
            // An empty DTDPattern is expected to start no operation.
            process.OnTimer("");
            Assert.False(OperationManager.GetInstance().IsDoing("JYFX", "self"));
        }

        private static void WriteGas(string file, double time)
        {
            // The gas is written as a JSON dictionary keyed by gas name. It holds a grad-10 step
            // that lasts `time` and then a grad-0 step.
            AutoCorrectParams gas = new AutoCorrectParams
            {
                name = "BTX", channelNo = 3, isUsed = true, nodeNameList = new List<string> { "苯", "甲苯" }, nodeCountList = new List<int> { 1, 1 },
                gradsParamList = new List<GradsParam> { new GradsParam { grad = 10, flow = 4, time = time }, new GradsParam { grad = 0, flow = 4, time = 0 } }
            };
            File.WriteAllText(Path.Combine(Application.StartupPath, "params", file),
                JsonHelper.ObjectToString(new Dictionary<string, AutoCorrectParams> { { gas.name, gas } }));
        }

        private static Button Find(Control parent, string text)
        {
            // This searches depth-first for a Button with the given text. A Button whose text
            // differs is skipped without searching its children.
            return parent.Controls.Cast<Control>().Select(c => c as Button ?? Find(c, text)).FirstOrDefault(b => b != null && b.Text == text);
        }

        [Fact]
        public void AutoCorrectionStepsThroughTheGradients()
        {
            Setup.Start();
            WriteGas("autoCorrectParams.txt", 0.05);
            WriteGas("autoCorrectParams1.txt", 0.05);
            // Nulling both tables drops any gas parameters already held, so the files just written
            // are the ones in force.
            manager.acpDic = null;
            manager.acpDic1 = null;
            // StartCollectTime names the run folder checked below.
            GlobalManager.StartCollectTime = DateTime.Now;
            GlobalManager.autoCorrect = true;
            timers.autoCorrectTimer.timer.Start();
            using (MainForm form = new MainForm())
            {
                form.Show();
                Modal.Find<TabControl>(form).First().SelectedIndex = 0;
                ListView list = Modal.Find<ListView>(form).First();
                list.Items.Cast<ListViewItem>().First(item => item.Text == "autoCorrect1Timer").Selected = true;
                // Clicking 启动 with autoCorrect1Timer selected must start that timer.
                Find(form, "启动").PerformClick();
                Assert.True(timers.autoCorrect1Timer.timer.Alive);
                string gradient = VarConfig.GetValue("SavePath") + "\\" + GlobalManager.StartCollectTime.ToString("yyyy年MM月dd日HH时mm分ss秒") + "_站点1_admin_test\\BTX\\10";
                // The loop pumps messages for up to 5 s while it waits for the first gradient's
                // parameter file.
                for (int i = 0; i < 50 && !File.Exists(gradient + "\\参数\\parms.json"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Equal(gradient, GlobalManager.FileName);
                // Only the nodes of 苯 and 甲苯 from the gas list are expected to remain on.
                Assert.Equal(new[] { "voc.232", "voc.233" }, Enabled());
                // The loop waits up to 30 s for both correction timers to finish every gradient.
                for (int i = 0; i < 300 && (timers.autoCorrectTimer.timer.Alive || timers.autoCorrect1Timer.timer.Alive); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
            Assert.False(timers.autoCorrectTimer.timer.Alive, "autoCorrectTimer");
            Assert.False(timers.autoCorrect1Timer.timer.Alive, "autoCorrect1Timer");
            Assert.False(GlobalManager.autoCorrect, "autoCorrect");
            // The grad-0 step must leave its concentration folder next to the grad-10 one.
            Assert.True(Directory.Exists(Path.GetDirectoryName(GlobalManager.FileName) + "\\0\\浓度信息\\VOC"));
            string[] sent = Setup.Log().Where(l => l.Contains("[Info] AQMS200")).Reverse().Take(4).ToArray();
            // Of the last four AQMS200 log lines, two must send grad 10 as gas type 3 (channelNo
            // 3) and two must send 0 as gas type 10.
            Assert.Equal(2, sent.Count(l => l.EndsWith("total 4, value 10, no 1, time 0, gas type 3")));
            Assert.Equal(2, sent.Count(l => l.EndsWith("total 4, value 0, no 1, time 0, gas type 10")));
        }

        [Fact]
        public void Auto200CorrectionSendsTheZeroGas()
        {
            Setup.Start();
            timers.auto200CorrectTimer.OnTimer("");
            // One tick must log a zero-gas command with time 3600 and gas type 10.
            Assert.EndsWith("FPI_AQMS200: unit 0, total 4, value 0, no 1, time 3600, gas type 10", Setup.Log().Last(l => l.Contains("AQMS200")));
        }
    }
}
