/*
 * Drives the data statistics window end to end on the UI thread. Each test opens the form for a
 * device type, queues answers for the modal windows it expects, clicks buttons by their text and
 * pumps messages until a condition holds or the timeout runs out. Runs read from a SpectrumSource
 * placed in the shared GlobalManager as its data source. Progress is counted as the non-empty
 * lines of the run's datetime.txt. Settings changed through VarConfig, value nodes or the user
 * manager outlive a test, so most tests put back what they changed before they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fpi.Data.Config;
using Fpi.Operations.Config;
using Fpi.Users;
using Fpi.Xml;
using Map;
using TOFMS.BuessinessApp;
using TOFMS.UIApp;
using TOFMS.UIApp.BussinessControl;
using Xunit;
using ZedGraph;

namespace TOFMS.Tests
{
    public class DataStatTests
    {
        /// <summary>
        /// The shared singleton that every test reaches into directly, setting dataManger and
        /// stopFlage before a run and reading stopFlage afterwards.
        /// </summary>
        private static readonly GlobalManager manager = GlobalManager.GetInstance();

        /// <summary>
        /// Setup.Start and Setup.UiThread come before the form is built. DevieceType, spelled as
        /// the setting is stored, is set first, because the form's layout depends on it; the colour
        /// scale panel is shown only for one type. The fixed size gives every test the same layout
        /// for the chart and list checks.
        /// </summary>
        private static DataStatForm Open(string deviceType)
        {
            Setup.Start();
            Setup.UiThread();
            VarConfig.SetValue("DevieceType", deviceType);
            DataStatForm form = new DataStatForm { Width = 1400, Height = 1000 };
            form.Show();
            return form;
        }

        /// <summary>开始 with the task dialog confirmed as it is, then the first cycles.</summary>
        private static SpectrumSource Start(DataStatForm form, int cycles)
        {
            // Peaks are given as mass and height pairs, here for 78 and 92; the list and chart
            // checks elsewhere read back values for 苯 and 甲苯.
            SpectrumSource source = new SpectrumSource { Peaks = { { 78, 1000 }, { 92, 500 } } };
            manager.dataManger = source;
            // Set to true before the click so that the pump below can only succeed once the run
            // has cleared it.
            manager.stopFlage = true;
            // The first answer confirms the task dialog unchanged; the second presses Yes on the
            // message box that follows it.
            Modal.Answer(dialog => Modal.Click(dialog, "确定"), Modal.Press("Yes"));
            Modal.Click(form, "开始");
            // Waits until the run is live and has written at least the requested number of cycles,
            // or until the timeout of 30 runs out.
            Modal.Pump(() => !manager.stopFlage && Cycles() >= cycles, 30);
            return source;
        }

        /// <summary>
        /// Returns 0 until the run has created the file. Only non-empty lines count, so a trailing
        /// newline adds no cycle.
        /// </summary>
        private static int Cycles()
        {
            string file = GlobalManager.FileName + "\\浓度信息\\VOC\\datetime.txt";
            return File.Exists(file) ? File.ReadAllLines(file).Count(l => l.Length > 0) : 0;
        }

        private static string[] MapScripts(DataStatForm form)
        {
            // Every script the map control sends goes into the browser's Lines in order, so tests
            // can assert on the exact calls and their sequence.
            return Setup.Field<cefsharpControl>(form, "tofMap").ChromiumWebBrowser.Lines;
        }

        private static T Named<T>(Form form, string name) where T : Control
        {
            // Single throws when no control or more than one control has the name, which makes a
            // renamed field fail loudly.
            return Modal.Find<T>(form).Single(c => c.Name == name);
        }

        [Fact]
        public void TheTaskDialogChecksItsFields()
        {
            Setup.Start();
            // Cleared so that the list asserted below holds only the windows this dialog produces.
            Modal.Seen.Clear();
            using (FilePahtForm dialog = new FilePahtForm())
            {
                // The handler runs inside the dialog. It tries an untouched confirm, an illegal
                // character in the test name, then empty text fields with an empty save path. The
                // three answers that follow are used in queue order: No for the save question and
                // OK for each of the two path errors.
                Modal.Answer(form =>
                {
                    Modal.Click(form, "确定");
                    Named<TextBox>(form, "txtTestName").Text = "a*b";
                    Modal.Click(form, "确定");
                    foreach (string name in new[] { "txtTestName", "txtTestAddress", "txtOperator" })
                    {
                        Named<TextBox>(form, name).Text = "";
                    }
                    string path = Named<TextBox>(form, "txtSavePath").Text;
                    Named<TextBox>(form, "txtSavePath").Text = "";
                    Modal.Click(form, "确定");
                    // The original path is put back so that the last confirm succeeds and
                    // ShowDialog returns OK.
                    Named<TextBox>(form, "txtSavePath").Text = path;
                    Modal.Click(form, "确定");
                }, Modal.Press("No"), Modal.Press("OK"), Modal.Press("OK"));
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            Assert.Equal(new[] { "保存路径", "是否保存任务信息?", "非法的文件保存路径，请重新选择或输入！", "非法的文件保存路径，请重新选择或输入！" }, Modal.Seen);
            // Emptied fields are still written through: TestName reads back empty and TestAddress
            // is saved empty in VarConfig.xml. The lines after this restore the values other tests
            // rely on.
            Assert.Equal("", VarConfig.GetValue("TestName"));
            Assert.Contains("<property name=\"TestAddress\" value=\"\" />", File.ReadAllText(ConstConfig.XmlPath + "VarConfig.xml"));
            VarConfig.SetValue("TestName", "test");
            VarConfig.SetValue("TestAddress", "站点1");
            VarConfig.SetValue("Operator", "admin");
            VarConfig.Save();
        }

        [Fact]
        public void ARunStartedFromTheWindowShowsEveryCycleAndStops()
        {
            manager.ReturnValueNodeByName("苯").SetProperty("valve", "15");
            using (DataStatForm form = Open("多路轮询"))
            {
                // The operation is cancelled first so that the IsDoing check below can only pass
                // if starting a run sets it going again.
                OperationManager.GetInstance().Cancel("CBLY", "self");
                // A broken source makes the first start fail. The window must then enable 开始 again
                // and keep 停止 disabled, and a third answer is queued for the one extra message
                // box.
                manager.dataManger = new SpectrumSource { Broken = true };
                Modal.Answer(dialog => Modal.Click(dialog, "确定"), Modal.Press("Yes"), Modal.Press("OK"));
                Modal.Click(form, "开始");
                Modal.Pump(() => Modal.Find<Button>(form).Single(b => b.Text == "开始").Enabled, 10);
                Assert.False(Modal.Find<Button>(form).Single(b => b.Text == "停止").Enabled);
                SpectrumSource source = Start(form, 2);
                Assert.True(Cycles() >= 2);

                myZedControl mass = Setup.Field<myZedControl>(form, "massChart");
                // The mass chart is expected to hold 19000 points, and a peak label reading 78.01.
                Assert.Equal(19000, mass.GraphPane.CurveList["Mass"].Points.Count);
                Assert.Contains("78.01", mass.GraphPane.GraphObjList.OfType<TextObj>().Select(t => t.Text));
                CurveItem benzene = Setup.Field<myZedControl>(form, "densityChart").GraphPane.CurveList["苯"];
                Assert.Equal(20d, benzene.Points[benzene.NPts - 1].Y, 3);
                CurveItem benzenePeak = Setup.Field<myZedControl>(form, "ICChart").GraphPane.CurveList["苯"];
                Assert.Equal(2000d, benzenePeak.Points[benzenePeak.NPts - 1].Y, 3);

                DataGridView list = Setup.Field<DataGridView>(form, "dgvList");
                // The first six rows are expected in fixed order. Row 4 is benzene at 20.00 and is
                // red because of the lowered threshold; toluene in row 5 stays white.
                Assert.Equal(new[] { "SO2", "NO2", "O3", "TVOC", "苯", "甲苯" }, list.Rows.Cast<DataGridViewRow>().Take(6).Select(r => r.Cells[1].Value));
                Assert.Equal("20.00", list.Rows[4].Cells[2].Value);
                Assert.Equal(System.Drawing.Color.Red, list.Rows[4].DefaultCellStyle.BackColor);
                Assert.Equal(System.Drawing.Color.White, list.Rows[5].DefaultCellStyle.BackColor);
                Assert.True(OperationManager.GetInstance().IsDoing("CBLY", "self"));
                // The map Translate call carries 30 as the TVOC value and '0' as the unit flag;
                // MapTests shows '1' for ug/m^3.
                Assert.Contains("Translate('0','0','0','0','30','0')", MapScripts(form));

                // Reads ZedGraph's private PointValueEvent handler off the density chart and calls
                // it for a point index, which returns the tooltip text without hovering the mouse.
                Func<int, string> tooltip = index => (string)((Delegate)typeof(ZedGraphControl).GetField("PointValueEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(Setup.Field<myZedControl>(form, "densityChart"))).DynamicInvoke(null, null, benzene, index);
                Assert.StartsWith("苯\n" + DateTime.Now.ToString("yyyy-MM-dd "), tooltip(1));
                // Calls the protected OnMouseClick directly. A left click on the density chart is
                // expected to send showCurrentValue with today's timestamp and 30 ppb to the map.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Setup.Field<myZedControl>(form, "densityChart"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                Assert.StartsWith("showCurrentValue('" + DateTime.Now.ToString("yyyy-MM-dd "), MapScripts(form).Last());
                Assert.EndsWith("','30 ppb' ,'0',0)", MapScripts(form).Last());

                Modal.Click(form, "停止");
                int cycles = Cycles();
                // Pumps for 3 with a condition that never holds. No new cycle may be written after
                // stopping, and the source must be closed.
                Modal.Pump(() => false, 3);
                Assert.Equal(cycles, Cycles());
                Assert.True(source.Closed);
                Assert.True(manager.stopFlage);
            }
            manager.ReturnValueNodeByName("苯").SetProperty("valve", "50");
        }

        [Fact]
        public void AutoCorrectionFromTheWindowFillsOneFolderPerGradientUntilStopped()
        {
            // Three gradients of 10, 0 and 5, each with flow 4 and time 0.1, keep the correction
            // short. The order matters, because the wait below ends once the last gradient, 5, has
            // a folder.
            AutoCorrectParams gas = new AutoCorrectParams
            {
                name = "BTX", channelNo = 3, isUsed = true, nodeNameList = new List<string> { "苯", "甲苯" }, nodeCountList = new List<int> { 1, 1 },
                gradsParamList = new List<GradsParam>
                {
                    new GradsParam { grad = 10, flow = 4, time = 0.1 }, new GradsParam { grad = 0, flow = 4, time = 0.1 }, new GradsParam { grad = 5, flow = 4, time = 0.1 }
                }
            };
            // Written before the window opens so that the parameters are already on disk when it
            // loads them.
            File.WriteAllText(Path.Combine(Application.StartupPath, "params", "autoCorrectParams.txt"),
                JsonHelper.ObjectToString(new Dictionary<string, AutoCorrectParams> { { gas.name, gas } }));
            using (DataStatForm form = Open("走航车"))
            {
                manager.dataManger = new SpectrumSource { Peaks = { { 78, 1000 } } };
                Modal.Answer(dialog => Modal.Click(dialog, "确定"), Modal.Press("Yes"));
                Modal.Click(form, "自动校准");
                Assert.False(Modal.Find<Button>(form).Single(b => b.Text == "自动校准").Enabled);
                // Searches every run folder under SavePath for BTX\<grad> and returns the first
                // one that exists, or null.
                Func<string, string> gradient = grad => Directory.GetDirectories(VarConfig.GetValue("SavePath")).Select(d => d + "\\BTX\\" + grad).FirstOrDefault(Directory.Exists);
                Modal.Pump(() => gradient("5") != null, 30);
                // The two earlier gradients must each have recorded benzene. The last one is only
                // checked for its parameter file, because the wait ended as soon as its folder
                // appeared.
                Assert.True(File.ReadAllLines(gradient("10") + "\\浓度信息\\VOC\\苯.txt").Length >= 1);
                Assert.True(File.ReadAllLines(gradient("0") + "\\浓度信息\\VOC\\苯.txt").Length >= 1);
                Assert.True(File.Exists(gradient("5") + "\\参数\\parms.json"));
                Assert.True(GlobalManager.autoCorrect);

                Modal.Click(form, "停止");
                // Stopping must kill the correction timer and clear the global flag, not only end
                // the run.
                Assert.False(CustomTimerManager.GetInstance().autoCorrectTimer.timer.Alive);
                Assert.False(GlobalManager.autoCorrect);
            }
        }

        [Fact]
        public void RegulationComparesTheReadingsWithTheStandard()
        {
            using (DataStatForm form = Open("走航车"))
            {
                Start(form, 1);
                string[] benzene = null;
                DataGridViewRow typo = null;
                // Answers go in order: Yes to the first message box, then the handler takes over
                // the regulation dialog. Benzene gets standard 25 and value 2. Toluene gets the
                // invalid standard "abc", which must be skipped and logged instead of filling its
                // result cells.
                Modal.Answer(Modal.Press("Yes"), regulate =>
                {
                    DataGridView grid = Modal.Find<DataGridView>(regulate).Single();
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "苯");
                    row.Cells[0].Value = true;
                    row.Cells[3].Value = "25";
                    row.Cells[4].Value = "2";
                    typo = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "甲苯");
                    typo.Cells[0].Value = true;
                    typo.Cells[3].Value = "abc";
                    Modal.Click(regulate, "开始");
                    // A WinForms timer polls every 100 ms on the UI thread until column 6 of the
                    // benzene row is filled, then copies columns 5 onward and closes the dialog.
                    Timer wait = new Timer { Interval = 100 };
                    wait.Tick += (s, e) =>
                    {
                        if (row.Cells[6].Value != null)
                        {
                            wait.Stop();
                            benzene = row.Cells.Cast<DataGridViewCell>().Skip(5).Select(c => (string)c.Value).ToArray();
                            regulate.Close();
                        }
                    };
                    wait.Start();
                });
                Modal.Click(form, "浓度调谐");
                // The expected -5.00 is the reading of 20.00 minus the standard of 25.
                Assert.Equal(new[] { "78.01", "20.00", "0.01", "-5.00" }, benzene);
                Assert.Null(typo.Cells[6].Value);
                Assert.Contains(Setup.Log(), l => l.Contains("浓度调谐: 甲苯"));
                Modal.Click(form, "停止");
            }
        }

        [Fact]
        public void TheClockAndDistancePanelFollowTheRunAndTheGps()
        {
            using (DataStatForm form = Open("走航车"))
            {
                // Latitude and longitude are driven through their value nodes. The test starts at
                // 30, 120 and then moves 0.01 degrees north.
                ValueNode latitude = (ValueNode)DataManager.GetInstance().FindVarNode("056");
                ValueNode longitude = (ValueNode)DataManager.GetInstance().FindVarNode("057");
                latitude.SetValue(30);
                longitude.SetValue(120);
                Start(form, 1);
                // Waits until the form has taken the first fix as lastLat, so that the next value
                // counts as a move.
                Modal.Pump(() => Setup.Field<double>(form, "lastLat") == 30, 8);
                latitude.SetValue(30.01);
                string distance = GlobalManager.FileName + "\\distance.txt";
                // Returns the distance.txt line whose last four fields are the new position, or
                // null until it is written.
                Func<string> moved = () => File.Exists(distance) ? File.ReadAllLines(distance).FirstOrDefault(l => l.EndsWith(",30.0100,120.0000")) : null;
                Modal.Pump(() => moved() != null, 8);
                double step = Util.GetDistance(120, 30, 120, 30.01);
                // Moving 0.01 degrees of latitude at longitude 120 is about 1.112 km.
                Assert.Equal(1.112, step, 3);
                // On the first move the step and the running total are equal, so both of the
                // leading fields print the same value, followed by the old and the new position.
                Assert.Equal(string.Format("{0:F4},{0:F4},30.0000,120.0000,30.0100,120.0000", step), moved());
                Modal.Pump(() => false, 1);
                // The LED shows the total to two decimals with a unit, here "1.11 千米". The seconds
                // LED must have moved off "00".
                Assert.Equal(step.ToString("F2") + " 千米", Setup.Field<LxControl.LxLedControl>(form, "ledDistance").Text);
                Assert.NotEqual("00", Setup.Field<LxControl.LxLedControl>(form, "ledS").Text);
                Assert.Contains(MapScripts(form), l => l == "SetCarCenter('30.01','120')");

                // A tick without a fix adds nothing; the next step is measured from the last fix.
                latitude.SetValue(0);
                longitude.SetValue(0);
                Modal.Pump(() => false, 6);
                latitude.SetValue(30.02);
                longitude.SetValue(120);
                Modal.Pump(() => File.ReadAllLines(distance).Last().EndsWith(",30.0200,120.0000"), 8);
                // The new step is measured from 30.01, the last real fix, not from the zero
                // reading.
                Assert.EndsWith(string.Format("{0:F4},30.0100,120.0000,30.0200,120.0000", Util.GetDistance(120, 30.01, 120, 30.02)), File.ReadAllLines(distance).Last());
                Modal.Click(form, "停止");
                latitude.SetValue(0);
                longitude.SetValue(0);
            }
        }

        [Fact]
        public void TheSurveyVehicleGetsTheColourScaleAndTheMapSetUp()
        {
            using (DataStatForm form = Open("走航车"))
            {
                // For the survey vehicle the colour legend lists six bands, the last one
                // open-ended at Max.
                Panel scale = Setup.Field<Panel>(form, "panel3");
                Assert.True(scale.Visible);
                Assert.Equal(new[] { "0-50", "50-100", "100-150", "150-200", "200-300", "300-Max" },
                    scale.Controls.Cast<ColorModelControl>().Select(c => c.MinValue + "-" + c.MaxValue));
                Start(form, 1);
                string[] scripts = MapScripts(form);
                // Right after ClearInitDatas the map must get the contents of color.txt in
                // SetColors, then SetHeightOffset('2'), in that order.
                int clear = Array.IndexOf(scripts, "ClearInitDatas()");
                Assert.Equal("SetColors('" + File.ReadAllText(Application.StartupPath + "/maps/color.txt") + "')", scripts[clear + 1]);
                Assert.Equal("SetHeightOffset('2')", scripts[clear + 2]);
                Modal.Click(form, "停止");
            }
            using (DataStatForm form = Open("多路轮询"))
            {
                Assert.False(Setup.Field<Panel>(form, "panel3").Visible);
            }
        }

        [Fact]
        public void TheLeastRightsUserTakesOverAfterTheLogoutTime()
        {
            UserManager users = UserManager.GetInstance();
            User admin = users.GetCurrentUser();
            // A logout time of 0 makes the switch happen almost as soon as the window opens.
            VarConfig.SetValue("AutoLogoutTime", "0");
            using (DataStatForm form = Open("走航车"))
            {
                // Waits for a user with prop 1, expected to be operator. Afterwards the admin user
                // and the 30 setting are put back.
                Modal.Pump(() => users.GetCurrentUser().prop == 1, 5);
            }
            Assert.Equal("operator", users.GetCurrentUser().name);
            users.SetCurrentUser(admin);
            VarConfig.SetValue("AutoLogoutTime", "30");
        }

        /// <summary>
        /// Calls the protected OnMouse&lt;what&gt; handler on the control with a left button event
        /// at x, y in client coordinates.
        /// </summary>
        private static void Mouse(Control control, string what, int x, int y)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void TheConcentrationListMovesAndResizesWithTheMouse()
        {
            using (DataStatForm form = Open("走航车"))
            {
                DataGridView list = Setup.Field<DataGridView>(form, "dgvList");
                System.Drawing.Point start = list.Location;
                // A move comes first so the list can judge where the pointer is before the press.
                // A drag of 30 by 20 from inside the list moves its location by the same amount.
                Mouse(list, "Move", 100, 50);
                Mouse(list, "Down", 100, 50);
                Mouse(list, "Move", 130, 70);
                Mouse(list, "Up", 130, 70);
                Assert.Equal(new System.Drawing.Point(start.X + 30, start.Y + 20), list.Location);

                int height = list.Height;
                // Pressing 5 pixels above the bottom edge grabs the border, so dragging down by 20
                // grows the height by 20 instead of moving the list.
                Mouse(list, "Move", 100, height - 5);
                Mouse(list, "Down", 100, height - 5);
                Mouse(list, "Move", 100, height + 15);
                Mouse(list, "Up", 100, height + 15);
                Assert.Equal(height + 20, list.Height);
            }
        }
    }
}
