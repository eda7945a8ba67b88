/*
 * Checks peak resolution in GlobalManager and the context-menu actions of the myZedControl chart,
 * using synthetic spectra whose peak positions and widths are known. Spectrum builds the curves,
 * and Menu opens the chart's menu and clicks an item by name. Each export is answered with a file
 * path before the click that asks for it, then read back from disk. Some steps write settings
 * through VarConfig or a factor's properties, and the detection-limit test reads the saved
 * DataManager.xml back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fpi.Data.Config;
using Fpi.Xml;
using NPOI.HSSF.UserModel;
using TOFMS.BuessinessApp;
using TOFMS.UIApp;
using TOFMS.UIApp.BussinessControl;
using Xunit;
using ZedGraph;

namespace TOFMS.Tests
{
    public class ChartTests
    {
        private static readonly GlobalManager manager = GlobalManager.GetInstance();

        /// <summary>m/z 50 to 150 in steps of 0.01 with Gaussian peaks (m/z, height, sigma).</summary>
        private static double[][] Spectrum(params double[][] peaks)
        {
            double[] x = Enumerable.Range(0, 10001).Select(i => 50 + i * 0.01).ToArray();
            double[] y = x.Select(m => peaks.Sum(p => p[1] * Math.Exp(-(m - p[0]) * (m - p[0]) / (2 * p[2] * p[2])))).ToArray();
            return new[] { x, y };
        }

        [Fact]
        public void ResolutionIsMassOverWidthAtHalfHeight()
        {
            // Peaks at 78 (σ 0.05) and 92 (σ 0.1) must be found. The peak of height 5 at 100 and
            // the lone spike of 800 set at m/z 120 must not.
            double[][] spectrum = Spectrum(new[] { 78d, 1000, 0.05 }, new[] { 92d, 500, 0.1 }, new[] { 100d, 5, 0.1 });
            spectrum[1][7000] = 800;
            List<double[]> peaks = manager.CalculateRes(spectrum[0], spectrum[1], 3, 10, 10);
            Assert.Equal(new[] { 78d, 92d }, peaks.Select(p => Math.Round(p[0], 2)));
            Assert.Equal(1000d, peaks[0][1], 3);
            // Resolution is m over the half-height width 2.3548·σ: 78 / 0.11774 ≈ 662 and 92 /
            // 0.23548 ≈ 391.
            Assert.Equal(78 / (2.3548 * 0.05), peaks[0][2], 0);
            Assert.Equal(92 / (2.3548 * 0.1), peaks[1][2], 0);
            // With the last argument lowered from 10 to 1, only one peak is returned.
            Assert.Single(manager.CalculateRes(spectrum[0], spectrum[1], 3, 10, 1));
        }

        private static void Menu(myZedControl chart, string name)
        {
            // The menu is shown first so its items exist. Then the last item with that name is
            // clicked and the menu closed again.
            chart.ContextMenuStrip.Show(chart, new Point(50, 50));
            ToolStripItem item = chart.ContextMenuStrip.Items.Cast<ToolStripItem>().Last(i => i.Name == name);
            item.PerformClick();
            chart.ContextMenuStrip.Close();
        }

        [Fact]
        public void ChartMenuItemsDoTheirJobs()
        {
            Setup.Start();
            string folder = Setup.NewFolder();
            using (Form form = new Form { Width = 900, Height = 500 })
            {
                myZedControl chart = new myZedControl { Dock = DockStyle.Fill, Name = "Mass" };
                form.Controls.Add(chart);
                form.Show();
                double[][] spectrum = Spectrum(new[] { 78d, 1000, 0.05 }, new[] { 92d, 500, 0.1 });
                chart.ShowDatas(spectrum[0], spectrum[1], "Mass", Color.Blue, true);
                // Adds the optional menu entries that later steps click, then refreshes the chart.
                chart.MenuItemList.AddRange(new[] { "分辨率计算", "导出空白", "标注", "擦除标记", "画标注线", "清除标注线", "检出限计算" });
                chart.RefreshZedControl();

                // The save dialog is answered with a path before the menu click that opens it.
                Modal.Answer(Modal.File(folder + "/chart.txt"));
                Menu(chart, "导出TXT");
                string[] text = File.ReadAllLines(folder + "/chart.txt").Where(l => l.Length > 0).ToArray();
                Assert.Equal("Mass", text[0].Trim());
                Assert.Equal(10002, text.Length);
                Assert.Equal("78,1000", text[2801].Trim());

                Modal.Answer(Modal.File(folder + "/chart.xls"));
                Menu(chart, "导出EXCEL");
                using (FileStream stream = File.OpenRead(folder + "/chart.xls"))
                {
                    NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    // In the workbook, row 2800 holds the point at m/z 78 and its height of 1000.
                    Assert.Equal(78d, sheet.GetRow(2800).GetCell(0).NumericCellValue, 6);
                    Assert.Equal(1000d, sheet.GetRow(2800).GetCell(1).NumericCellValue, 6);
                }

                chart.GraphPane.XAxis.Scale.Max = 60;
                // A tag of "120:70" restores the axis to a maximum of 120 and a minimum of 70.
                // With no tag, the scale goes back to automatic.
                chart.GraphPane.XAxis.Tag = "120:70";
                Menu(chart, "默认大小");
                Assert.Equal(120d, chart.GraphPane.XAxis.Scale.Max);
                Assert.Equal(70d, chart.GraphPane.XAxis.Scale.Min);
                chart.GraphPane.XAxis.Tag = null;
                Menu(chart, "默认大小");
                Assert.True(chart.GraphPane.XAxis.Scale.MaxAuto);

                Menu(chart, "分辨率计算");
                // Each found peak is labelled with its m/z to two places and its rounded
                // resolution, the same 662 and 391 worked out for the resolution test.
                Assert.Equal(new[] { "78.00\nR=662", "92.00\nR=391" }, chart.GraphPane.GraphObjList.OfType<TextObj>().Select(t => t.Text));
                Menu(chart, "擦除标记");
                Assert.Empty(chart.GraphPane.GraphObjList);
                Menu(chart, "标注");
                // The label prompt is a text box inside the chart, and its text becomes the only
                // TextObj left after the erase.
                Modal.Find<TextBox>(chart).First().Text = "样品A";
                Modal.Click(chart, "确定");
                Assert.Equal("样品A", chart.GraphPane.GraphObjList.OfType<TextObj>().Single().Text);

                Menu(chart, "画标注线");
                // Drawing mode is on and horizontal zoom is off. A curve whose label holds DL
                // counts as a drawn line, which 清除标注线 removes.
                Assert.True(chart.StartDrawLine);
                Assert.False(chart.IsEnableHZoom);
                chart.AddNewPointAtLineEnd("DL_1", 80, 100, Color.Red, false, 1f);
                Menu(chart, "清除标注线");
                Assert.DoesNotContain(chart.GraphPane.CurveList, c => c.Label.Text.Contains("DL"));

                Modal.Answer(Modal.File(folder + "/blank.txt"));
                Menu(chart, "导出空白");
                // The blank file has one m/z;height line per found peak, two here.
                string[] blank = File.ReadAllLines(folder + "/blank.txt");
                Assert.Equal(2, blank.Length);
                Assert.Equal("78;1000", blank[0]);
                VarConfig.SetValue("Blank", folder + "/blank.txt");
                VarConfig.SetValue("UseBlank", "true");
                // With the blank file set and UseBlank on, DeductBlank returns 1500 − 1000 = 500.
                Assert.Equal(500d, manager.DeductBlank("232", 1500));

                Menu(chart, "检出限计算");
                // 检出限计算 shows the chart's lform, which is closed again here.
                Assert.True(chart.lform.Visible);
                chart.lform.Close();
            }
        }

        [Fact]
        public void SurveyDataExportTakesPositionsFromTheTvocFile()
        {
            // The tvoc file has one comma-separated line per cycle. Its second and third fields
            // are copied beside each concentration, in cycle order.
            string folder = Setup.NewFolder() + "\\浓度信息\\VOC\\";
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "tvoc.txt", "30.00,120.1,30.2,0,0\r\n31.00,120.2,30.3,0,0\r\n");
            using (Form form = new Form())
            {
                myZedControl chart = new myZedControl { Dock = DockStyle.Fill, ZHPath = folder };
                form.Controls.Add(chart);
                form.Show();
                DateTime time = new DateTime(2026, 12, 14, 10, 0, 0);
                // The test adds two 苯 points two seconds apart. The TIC/IC point gets no file of
                // its own, so the export holds only 苯.txt.
                chart.AddNewPointAtLineEnd("苯", new XDate(time), 20.12345, Color.Red, true);
                chart.AddNewPointAtLineEnd("苯", new XDate(time.AddSeconds(2)), 21, Color.Red, true);
                chart.AddNewPointAtLineEnd("TIC/IC", new XDate(time), 1, Color.Red, true);
                chart.MenuItemList.Add("导出走航数据");
                Menu(chart, "导出走航数据");
            }
            // The export is written to a single new subfolder of ZHPath.
            string export = Directory.GetDirectories(folder).Single();
            // Each line is the concentration to three decimals, then the two fields from the
            // matching tvoc line, then the point's time.
            Assert.Equal(new[] { "20.123,120.1,30.2,2026-12-14 10:00:00", "21.000,120.2,30.3,2026-12-14 10:00:02" },
                File.ReadAllLines(export + "\\苯.txt").Where(l => l.Length > 0));
            Assert.Single(Directory.GetFiles(export));
        }

        [Fact]
        public void DetectionLimitsAreAveragedAndSaved()
        {
            Setup.Start();
            using (LimitForm form = new LimitForm())
            {
                form.Show();
                // Readings for 苯 at 600 and 甲苯 at 300 are handed in. The first save runs before
                // any limit is calculated, and DialogResult is reset afterwards so the final check
                // shows that the second save set OK.
                form.NodeValueList = new List<NodeValue> { new NodeValue { name = "苯", peakValue = 600 }, new NodeValue { name = "甲苯", peakValue = 300 } };
                Modal.Answer(Modal.Press("OK"));
                Modal.Click(form, "保存");
                form.DialogResult = DialogResult.None;
                // The first row is taken before the factors are chosen, so it holds no factor peaks.
                List<LimitControl> rows = Modal.Find<LimitControl>(form).ToList();
                // Peak and noise are set on the form before each row's 选择 takes them. The first
                // row gets noise 1, and later rows get 2, 3 and so on.
                form.PeakValue = 600;
                form.NoiceValue = 1;
                Modal.Click(rows[0], "选择");
                Modal.Answer(selector =>
                {
                    CheckedListBox list = Modal.Find<CheckedListBox>(selector).Single();
                    list.SetItemChecked(list.Items.IndexOf("苯"), true);
                    list.SetItemChecked(list.Items.IndexOf("甲苯"), true);
                    Modal.Click(selector, "确定");
                });
                Modal.Click(form, "因子选择");
                int noise = 2;
                foreach (LimitControl row in rows.Skip(1))
                {
                    form.PeakValue = 600;
                    form.NoiceValue = noise++;
                    Modal.Click(row, "选择");
                }
                Modal.Answer(Modal.Press("OK"));
                Modal.Click(form, "计算");
                // The calculated limit shown in the box is 1.000.
                Assert.Equal(1.000m, Modal.Find<NumericUpDown>(form).Single().Value);
                Modal.Answer(Modal.Press("OK"));
                Modal.Click(form, "保存");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("1.000", manager.ReturnValueNodeByName("苯").GetPropertyValue("limit"));
            // 甲苯 had half the peak of 苯 with the same noise readings, and its saved limit is
            // expected to be twice as large.
            Assert.Equal("2.000", manager.ReturnValueNodeByName("甲苯").GetPropertyValue("limit"));
            Assert.Contains("\"limit\" value=\"2.000\"", File.ReadAllText(Fpi.Xml.ConstConfig.XmlPath + "DataManager.xml"));
        }
    }
}
