/*
 * Exercises the data review window, DataDealForm, against one run recorded by GlobalManager from a
 * simulated spectrum source. The run is collected once through a Lazy value and shared by every
 * test, and OpenRun opens a fresh form and imports the folder holding it. Helpers reach private
 * chart and grid fields through Setup.Field, raise protected mouse and key handlers by reflection,
 * and read ZedGraph's tooltip text. Tests then click a cycle or change settings and factors, and
 * check the charts, lists, exports and calibration windows that follow. Unit and same-mass
 * settings are written to VarConfig, so those tests set them back before closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fpi.Users;
using Fpi.Xml;
using Map;
using NPOI.HSSF.UserModel;
using TOFMS.BuessinessApp;
using TOFMS.UIApp;
using TOFMS.UIApp.BussinessControl;
using Xunit;
using ZedGraph;

namespace TOFMS.Tests
{
    public class DataDealTests
    {
        private static readonly GlobalManager manager = GlobalManager.GetInstance();

        /// <summary>A run of three cycles, 2 s apart (benzene 20, toluene 10, xylene and ethylbenzene 3 ppb), made once.</summary>
        private static readonly Lazy<string> collected = new Lazy<string>(() =>
        {
            Setup.Start();
            // The timer ticks on this thread while it pumps, so no tick is still running on a worker when the run is used.
            Setup.UiThread();
            // The simulated source gives peaks at m/z 78, 92 and 106 with heights 1000, 500 and
            // 150.
            manager.dataManger = new SpectrumSource { Peaks = { { 78, 1000 }, { 92, 500 }, { 106, 150 } } };
            manager.InitCircleDatas(true);
            string run = GlobalManager.FileName;
            // Collection runs until the run's datetime.txt has at least three lines, or the limit
            // of 30 passes. The timer is then stopped so the run's files no longer change.
            Modal.Pump(() => File.Exists(run + "\\浓度信息\\VOC\\datetime.txt") && File.ReadAllLines(run + "\\浓度信息\\VOC\\datetime.txt").Length >= 3, 30);
            manager.StopTimer();
            return run;
        });

        /// <summary>The run loaded with 数据导入, from the folder that holds it.</summary>
        private static DataDealForm OpenRun(out string run)
        {
            // Reading Value records the run on first use, and later calls reuse the same folder.
            run = collected.Value;
            Setup.Start();
            Setup.UiThread();
            DataDealForm form = new DataDealForm { Width = 1600 };
            form.Show();
            // The folder dialog is answered with the parent folder of the run, so the import lists
            // the runs found there.
            Modal.Answer(Modal.Folder(Path.GetDirectoryName(run)));
            Modal.Click(form, "数据导入");
            return form;
        }

        private static myZedControl Chart(DataDealForm form, string name)
        {
            // The charts are private fields of the form, reached by their field name.
            return Setup.Field<myZedControl>(form, name);
        }

        private static IEnumerable<PointPair> Points(myZedControl chart, string curve)
        {
            // CurveList[name] gives null for a missing label, so this helper expects the curve to
            // exist.
            IPointList points = chart.GraphPane.CurveList[curve].Points;
            return Enumerable.Range(0, points.Count).Select(i => points[i]);
        }

        private static string[] List(DataDealForm form)
        {
            // Each list row becomes name=value from cells 1 and 2, e.g. 苯=20.00.
            return Setup.Field<DataGridView>(form, "dgvList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "=" + r.Cells[2].Value).ToArray();
        }

        private static void Invoke(Control control, string method, EventArgs args)
        {
            // OnMouseClick and OnPreviewKeyDown are protected, so they are found and called by
            // reflection in place of real input.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        /// <summary>A click at the pixel of the curve's point; the point must lie inside the plot, as a point at either
        /// end of an axis sits on the plot's edge, where the nearest-point search may find nothing.</summary>
        private static void ClickPoint(myZedControl chart, string curve, int index)
        {
            PointPair point = chart.GraphPane.CurveList[curve].Points[index];
            // AxisChange and DoEvents bring the scales and layout up to date first, so
            // GeneralTransform maps the point to the pixels now drawn.
            chart.AxisChange();
            Application.DoEvents();
            System.Drawing.PointF at = chart.GraphPane.GeneralTransform(point.X, point.Y, CoordType.AxisXYScale);
            Invoke(chart, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(at.X), (int)Math.Round(at.Y), 0));
        }

        private static string Tooltip(myZedControl chart, string curve, int index)
        {
            // ZedGraphControl keeps its PointValueEvent handlers in a private field. Invoking them
            // gives the text the chart would show over that point.
            return (string)((Delegate)typeof(ZedGraphControl).GetField("PointValueEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart))
                .DynamicInvoke(chart, chart.GraphPane, chart.GraphPane.CurveList[curve], index);
        }

        [Fact]
        public void ImportedRunsAreListedAndTheChosenOneIsShown()
        {
            string run;
            using (DataDealForm form = OpenRun(out run))
            {
                Assert.Equal(new[] { Path.GetFileName(run) }, Setup.Field<DataGridView>(form, "dgvFileList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal(new[] { 20d, 20d, 20d }, Points(Chart(form, "densityChart"), "苯").Select(p => Math.Round(p.Y, 3)));
                Assert.Equal(2000d, Chart(form, "ICChart").GraphPane.CurveList["苯"].Points[0].Y, 3);
                myZedControl mass = Chart(form, "massChart");
                Assert.Equal(19000, mass.GraphPane.CurveList["强度"].Points.Count);
                // The mass chart labels the 苯 peak with its m/z, 78.0055.
                Assert.Contains("78.0055", mass.GraphPane.GraphObjList.OfType<TextObj>().Select(t => t.Text));
                Assert.Equal(new[] { "TVOC=36.00", "苯=20.00", "甲苯=10.00" }, List(form).Take(3));
                Assert.Equal(new[] { "乙苯=3.00", "二甲苯=3.00" }, List(form).Skip(3).OrderBy(r => r));
                // The tooltip starts with the curve name and the point's date, which is today
                // because the run was recorded during the tests.
                Assert.StartsWith("苯\n" + DateTime.Now.ToString("yyyy-MM-dd"), Tooltip(Chart(form, "densityChart"), "苯", 1));
            }
        }

        [Fact]
        public void ClicksAndArrowKeysMoveToACycle()
        {
            string run;
            using (DataDealForm form = OpenRun(out run))
            {
                myZedControl density = Chart(form, "densityChart");
                // Clicking the second point selects cycle 2, shown as Mass:2, and moves the
                // ICIndex marker on both charts to that point's time.
                ClickPoint(density, "苯", 1);
                Assert.Equal("Mass:2", Modal.Find<System.Windows.Forms.Label>(form).Single(l => l.Name == "label1").Text);
                double time = density.GraphPane.CurveList["苯"].Points[1].X;
                Assert.Equal(time, density.GraphPane.CurveList["ICIndex"].Points[0].X);
                Assert.Equal(time, Chart(form, "ICChart").GraphPane.CurveList["ICIndex"].Points[0].X);
                Assert.Equal(2000d, Points(Chart(form, "massChart"), "强度").Max(p => p.Y), 3);

                // Each arrow key steps one cycle: right moves to 3, then left twice moves back to
                // 1.
                Invoke(density, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Right));
                Assert.Equal("Mass:3", Modal.Find<System.Windows.Forms.Label>(form).Single(l => l.Name == "label1").Text);
                Invoke(density, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Left));
                Invoke(density, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Left));
                Assert.Equal("Mass:1", Modal.Find<System.Windows.Forms.Label>(form).Single(l => l.Name == "label1").Text);
                Assert.Equal(density.GraphPane.CurveList["苯"].Points[0].X, density.GraphPane.CurveList["ICIndex"].Points[0].X);
            }
        }

        [Fact]
        public void ChosenFactorsAndAnotherRunsParametersRecomputeTheRun()
        {
            string run;
            using (DataDealForm form = OpenRun(out run))
            {
                // Unticking 甲苯 drops it from the computed values, and TVOC falls from 36 to 26.
                Modal.Answer(chooser =>
                {
                    CheckedListBox factors = Modal.Find<CheckedListBox>(chooser).Single();
                    factors.SetItemChecked(factors.Items.IndexOf("甲苯"), false);
                    Modal.Click(chooser, "确定");
                });
                Modal.Click(form, "因子选择");
                Assert.False(manager.NodeValueListDic.ContainsKey("甲苯"));
                Assert.Equal(26d, manager.NodeValueListDic["TVOC"][0].value, 3);
                Assert.Equal(0, Chart(form, "densityChart").GraphPane.CurveList["甲苯"]?.Points.Count ?? 0);

                walkParameter other = JsonHelper.StringToObject<walkParameter>(File.ReadAllText(run + "\\参数\\parms.json"));
                // The imported parameters give 苯 a b of ln 0.02. With them, the third cycle's 苯
                // becomes 40 in both the values and the chart.
                other.factorInfoList.Single(f => f.name == "苯").b = Math.Log(0.02);
                string parms = Setup.NewFolder() + "/parms.json";
                File.WriteAllText(parms, JsonHelper.ObjectToString(other));
                Modal.Answer(Modal.File(parms));
                Modal.Click(form, "导入参数");
                Assert.Equal(40d, manager.NodeValueListDic["苯"][2].value, 3);
                Assert.Equal(40d, Chart(form, "densityChart").GraphPane.CurveList["苯"].Points[2].Y, 3);
                Assert.Equal(78.0055, manager.NodeValueListDic["苯"][2].currentMolecular, 3);
            }
        }

        [Fact]
        public void TheListAndTheMassesExportAndTheExportNeedsRights()
        {
            string run;
            string folder = Setup.NewFolder();
            using (DataDealForm form = OpenRun(out run))
            {
                // The list export has a header row with 名称 in column 1. Row 2 holds the serial
                // number 2, 苯 and the text value 20.00.
                Modal.Answer(Modal.File(folder + "/list.xls"));
                Setup.Field<ToolStripMenuItem>(form, "tsmItem_SavaData").PerformClick();
                using (FileStream stream = File.OpenRead(folder + "/list.xls"))
                {
                    NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    Assert.Equal("名称", sheet.GetRow(0).GetCell(1).StringCellValue);
                    Assert.Equal(2d, sheet.GetRow(2).GetCell(0).NumericCellValue);
                    Assert.Equal("苯", sheet.GetRow(2).GetCell(1).StringCellValue);
                    Assert.Equal("20.00", sheet.GetRow(2).GetCell(2).StringCellValue);
                }

                Button export = Modal.Find<Button>(form).Single(b => b.Text == "导出质量数");
                Assert.True(export.Visible);
                Modal.Answer(Modal.File(folder + "/mass.txt"));
                export.PerformClick();
                string[] lines = File.ReadAllLines(folder + "/mass.txt");
                // The mass export pads each column to 20 characters, with the factor names on the
                // first line and then one line per cycle, so 3 cycles give 4 lines. 苯 is the
                // second column, at 78.01.
                Assert.StartsWith("丙酮".PadRight(20) + "苯".PadRight(20), lines[0]);
                Assert.Equal("78.01", lines[1].Substring(20, 20).Trim());
                Assert.Equal(4, lines.Length);

                // The export button's visibility follows the current user: it hides when the least
                // privileged user is set and shows again for the previous user.
                UserManager users = UserManager.GetInstance();
                User admin = users.GetCurrentUser();
                users.SetCurrentUser(users.GetLeastPopedomUser());
                Assert.False(export.Visible);
                users.SetCurrentUser(admin);
                Assert.True(export.Visible);
            }
        }

        [Fact]
        public void UnitAndSameMassSettingsApplyToTheNextLoadAndTheList()
        {
            string run;
            using (DataDealForm form = OpenRun(out run))
            {
                // A chosen unit is written to VarConfig at once, and the next import converts with
                // it: 20 ppb becomes 20 × 78.11 / 22.4 in ug/m^3.
                Setup.Field<ComboBox>(form, "cmbUnit").SelectedItem = "ug/m^3";
                Assert.Equal("ug/m^3", VarConfig.GetValue("Unit"));
                Modal.Answer(Modal.Folder(Path.GetDirectoryName(run)));
                Modal.Click(form, "数据导入");
                Assert.Equal(20d * 78.11 / 22.4, Chart(form, "densityChart").GraphPane.CurveList["苯"].Points[0].Y, 3);
                Assert.Equal("浓度(ug/m^3)", Setup.Field<DataGridView>(form, "dgvList").Columns[2].HeaderText);
                // The unit goes back to ppb so the shared run reads as before in the other tests.
                Setup.Field<ComboBox>(form, "cmbUnit").SelectedItem = "ppb";
                Assert.Equal("ppb", VarConfig.GetValue("Unit"));

                string parms = run + "\\参数\\parms.json";
                Modal.Answer(Modal.File(parms));
                Modal.Click(form, "导入参数");
                // With same-mass merging on, 二甲苯 and 乙苯 show as one entry, 二甲苯(乙苯). Unticking
                // cbSameM saves TFYG as false and lists 二甲苯 alone.
                ClickPoint(Chart(form, "densityChart"), "苯", 1);
                Assert.Contains("二甲苯(乙苯)=3.00", List(form));
                Setup.Field<CheckBox>(form, "cbSameM").Checked = false;
                Assert.Contains("<property name=\"TFYG\" value=\"false\" />", File.ReadAllText(ConstConfig.XmlPath + "VarConfig.xml"));
                ClickPoint(Chart(form, "densityChart"), "苯", 1);
                Assert.Contains("二甲苯=3.00", List(form));
                // The box is ticked again, since its setting is kept in VarConfig.xml.
                Setup.Field<CheckBox>(form, "cbSameM").Checked = true;
            }
        }

        [Fact]
        public void CalibrationWindowsOpenAndTakeTheClickedReadings()
        {
            string run;
            using (DataDealForm form = OpenRun(out run))
            {
                myZedControl mass = Chart(form, "massChart");
                myZedControl density = Chart(form, "densityChart");
                // Both calibration windows are opened first so that the next mass-chart click
                // feeds them.
                Modal.Click(form, "质量校准");
                Modal.Click(form, "浓度校准");
                // The clicked index for m/z 78 is Setup.IndexOf(78) less 6000. The mass form's
                // first row records that index, and the density form's first row records the
                // 2000.000 peak.
                int peak = Setup.IndexOf(78) - 6000;
                ClickPoint(mass, "强度", peak);
                CurveCalForm massForm = Setup.Field<CurveCalForm>(form, "cform");
                Assert.Equal(peak, Convert.ToInt32(Modal.Find<DataGridView>(massForm).Single().Rows[0].Cells[0].Value));
                DensityCurveCalForm densityForm = Setup.Field<DensityCurveCalForm>(form, "dcform");
                Assert.Equal("2000.000", Modal.Find<DataGridView>(densityForm).Single().Rows[0].Cells[0].Value);
                Assert.Equal("m/z: 78.0055\n强度: 2000.00", Tooltip(mass, "强度", peak));

                // With batch calibration open, a density click passes the cycle's 苯 peak of 2000
                // to auantityform1.
                Modal.Click(form, "批量校准");
                ClickPoint(density, "苯", 1);
                Assert.Contains(Setup.Field<AuantityCalForm>(form, "auantityform1").NodeValueList, v => v.name == "苯" && v.peakValue == 2000);
                Modal.Click(form, "温度补偿");
                Assert.True(Setup.Field<TempAuantityCalForm>(form, "tauantityform").Visible);
                Modal.Click(form, "地图处理");
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is MapDemoForm);

                // 检出限计算 is opened from the menu. The next click fills lform with a peak of 1000, a
                // positive noise and the 苯 reading.
                density.ContextMenuStrip.Show(density, new System.Drawing.Point(50, 50));
                density.ContextMenuStrip.Items.Cast<ToolStripItem>().Last(i => i.Name == "检出限计算").PerformClick();
                density.ContextMenuStrip.Close();
                ClickPoint(density, "苯", 1);
                Assert.Equal(1000d, density.lform.PeakValue, 3);
                Assert.True(density.lform.NoiceValue > 0);
                Assert.Single(density.lform.NodeValueList, v => v.name == "苯" && v.peakValue == 2000);
                // Forms these buttons opened without an owner stay open after this form is
                // disposed, so the known ones are disposed here.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Owner == null && f != form && f.Visible).ToList())
                {
                    if (open is MapDemoForm || open is CurveCalForm || open is DensityCurveCalForm || open is AuantityCalForm || open is TempAuantityCalForm || open is LimitForm)
                    {
                        open.Dispose();
                    }
                }
            }
        }
    }
}
