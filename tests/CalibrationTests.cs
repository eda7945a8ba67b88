/*
 * Drives the calibration windows through their buttons and dialogs, then checks the fitted
 * coefficients in the factor or VarConfig settings and in the saved XML files. Each test starts
 * the shared setup and opens a form. It feeds readings built from a known function, so the
 * expected fit can be worked out by hand, and queues answers to the confirmation dialogs before
 * the click that raises them. Choose ticks a factor in the selector dialog, Read hands each
 * concentration row a reading and takes it, and Property reads a factor's stored value back
 * through the one GlobalManager instance held in a static field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fpi.Data.Config;
using Fpi.Xml;
using TOFMS.BuessinessApp;
using TOFMS.UIApp;
using TOFMS.UIApp.BussinessControl;
using Xunit;

namespace TOFMS.Tests
{
    public class CalibrationTests
    {
        private static readonly GlobalManager manager = GlobalManager.GetInstance();

        /// <summary>因子选择 in FormDataSelected1, ticking the factor.</summary>
        private static void Choose(Form form, string factor)
        {
            // The handler is registered before 因子选择 is clicked, because the selector opens modally
            // inside that click and the click does not return until the selector closes.
            Modal.Answer(selector =>
            {
                CheckedListBox list = Modal.Find<CheckedListBox>(selector).Single();
                list.SetItemChecked(list.Items.IndexOf(factor), true);
                Modal.Click(selector, "确定");
            });
            Modal.Click(form, "因子选择");
        }

        /// <summary>Each row takes a reading whose peak for the factor follows from the row's concentration.</summary>
        private static void Read(Control group, string factor, Func<double, double> peak, Action<List<NodeValue>> hand)
        {
            // ToList takes the rows once. For each row, hand sets the form's pending readings to
            // the single value peak(row.Y) before 选择 takes them, so the stored reading follows
            // from the row's own concentration: Y = 20 with 10y + 5 gives 205.
            foreach (CurveCalBox1 row in Modal.Find<CurveCalBox1>(group).ToList())
            {
                hand(new List<NodeValue> { new NodeValue { name = factor, peakValue = peak(row.Y) } });
                Modal.Click(row, "选择");
            }
        }

        private static string Property(string factor, string name)
        {
            return manager.ReturnValueNodeByName(factor).GetPropertyValue(name);
        }

        /// <summary>
        /// Readings follow peak = 10c + 5, so the fit c = a·peak + b must give a = 0.1 and b = -0.5
        /// with r = 1. For c = 200 the peak is 2005.
        /// </summary>
        [Fact]
        public void BatchCalibrationFitsTheHighLineOfEachChosenFactor()
        {
            Setup.Start();
            using (NewAuantityCalForm form = new NewAuantityCalForm())
            {
                form.Show();
                Choose(form, "甲苯");
                GroupBox high = Modal.Find<GroupBox>(form).Single(g => g.Name == "gb_h");
                Read(high, "甲苯", y => 10 * y + 5, list => form.NodeValueList = list);
                // The row named curveCalBox120 is looked up across the whole form, not only the
                // high group, and is expected to hold 205, the reading for a concentration of 20.
                CurveCalBox1 low20 = Modal.Find<CurveCalBox1>(form).Single(c => c.Name == "curveCalBox120");
                Assert.Equal(205f, low20.XList["甲苯"]);
                // One high row is given concentration 200 and has its reading removed, so that row
                // holds no peak for the factor when 校准 runs.
                CurveCalBox1 unread = Modal.Find<CurveCalBox1>(high).Single(c => c.Name == "curveCalBox13");
                unread.Y = 200;
                unread.XList.Clear();
                // Answers to a Yes/No question and then an OK message, in that order, are queued
                // before 校准 shows them.
                Modal.Answer(Modal.Press("Yes"), Modal.Press("OK"));
                Modal.Click(high, "校准");
            }
            Assert.Equal(new[] { "0.10000", "-0.50000", "1.00000" }, new[] { "a_h", "b_h", "r_h" }.Select(p => Property("甲苯", p)));
            Assert.Equal(205d, double.Parse(Property("甲苯", "fdPeak_h")), 6);
            // The curve string has one line per point, giving the peak, a space and the
            // concentration: 2005 for 200, then 1605 for 160.
            Assert.StartsWith("2005 200\r\n1605 160\r\n", Property("甲苯", "cstring_h"));
            Assert.NotEmpty(Directory.GetFiles(Application.StartupPath + "/NDJZXS/甲苯_h"));
            Assert.Contains("\"r_h\" value=\"1.00000\"", File.ReadAllText(ConstConfig.XmlPath + "DataManager.xml"));
        }

        /// <summary>
        /// Readings follow peak = 100·c^1.25, so ln c = 0.8·ln peak − 0.8·ln 100 = 0.8·ln peak −
        /// 3.68414, which gives the expected a and b.
        /// </summary>
        [Fact]
        public void LogLogCalibrationFitsTheCurveTheConcentrationsUse()
        {
            Setup.Start();
            using (AuantityCalForm form = new AuantityCalForm())
            {
                form.Show();
                Choose(form, "三甲苯");
                Read(form, "三甲苯", y => 100 * Math.Pow(y, 1.25), list => form.NodeValueList = list);
                Modal.Answer(Modal.Press("Yes"), Modal.Press("OK"));
                Modal.Click(form, "校准");
            }
            Assert.Equal(new[] { "0.80000", "-3.68414", "1.00000" }, new[] { "a", "b", "r" }.Select(p => Property("三甲苯", p)));
            // The first line pairs the float peak for a concentration of 200 with 200.
            Assert.StartsWith(((float)(100 * Math.Pow(200, 1.25))).ToString() + " 200\r\n", Property("三甲苯", "cstring"));
        }

        /// <summary>
        /// The stored temperatures 20, 30 and 40, with values 1000, 1100 and 1200, lie on y = 10x +
        /// 800. That gives tempA 10, tempB 800 and tempR 1.
        /// </summary>
        [Fact]
        public void TemperatureCompensationFitsAndSavesOnClosing()
        {
            Setup.Start();
            VarConfig.SetValue("tempX", "20;30;40");
            VarConfig.SetValue("tempY", "1000;1100;1200");
            VarConfig.SetValue("IsTempUsed", "0");
            TempAuantityCalForm form = new TempAuantityCalForm();
            form.Show();
            // Read from the end, the boxes show the three stored temperatures followed by an empty
            // row whose X is 0.
            Assert.Equal(new[] { 20d, 30d, 40d, 0d }, Modal.Find<CurveCalBox2>(form).Select(b => b.X).Reverse().Take(4));
            Modal.Click(form, "校准");
            // Ticking the box and answering Yes on close sets IsTempUsed to 1 and writes the fit.
            // tempX comes back in reverse order with two decimals.
            Modal.Find<CheckBox>(form).Single().Checked = true;
            Modal.Answer(Modal.Press("Yes"));
            form.Close();
            Assert.Equal(new[] { "1", "10.00000", "800.00000", "1.00000", "40.00;30.00;20.00" },
                new[] { "IsTempUsed", "tempA", "tempB", "tempR", "tempX" }.Select(VarConfig.GetValue));
            Assert.Contains("<property name=\"tempA\" value=\"10.00000\" />", File.ReadAllText(ConstConfig.XmlPath + "VarConfig.xml"));
        }

        /// <summary>
        /// Flight times follow t = (index + 6000) / 2.5, so index 3000 gives 3600. Each m/z is
        /// 3e-6·t² + 0.001·t + 0.5, the quadratic the fit must recover.
        /// </summary>
        [Fact]
        public void MassCalibrationFitsTheAxisFromClickedFlightTimes()
        {
            Setup.Start();
            using (CurveCalForm form = new CurveCalForm())
            {
                form.Show();
                DataGridView points = Modal.Find<DataGridView>(form).Single();
                foreach (int index in new[] { 3000, 5000, 7000, 9000 })
                {
                    form.AddFlyTimeValue(index.ToString());
                    double t = (index + 6000) / 2.5;
                    // The round-trip R format keeps every digit of the m/z, so the fitted
                    // coefficients can match to nine places.
                    points.Rows[points.Rows.Count - 1].Cells[2].Value = (3e-6 * t * t + 0.001 * t + 0.5).ToString("R");
                }
                Assert.Equal(3600d, Convert.ToDouble(points.Rows[0].Cells[1].Value));
                Modal.Click(form, "拟合");
                Modal.Answer(Modal.Press("OK"));
                Modal.Click(form, "保存");
            }
            Assert.Equal(3e-6, double.Parse(VarConfig.GetValue("mza")), 9);
            Assert.Equal(0.001, double.Parse(VarConfig.GetValue("mzb")), 6);
            Assert.Equal(0.5, double.Parse(VarConfig.GetValue("mzc")), 4);
            // Saving updates GlobalManager.MZA as well as the stored setting.
            Assert.Equal(3e-6, GlobalManager.MZA, 9);
        }

        /// <summary>
        /// Peaks are 5·c² for c = 10, 20 and 40, so ln c = 0.5·ln peak − 0.5·ln 5 = 0.5·ln peak −
        /// 0.80472.
        /// </summary>
        [Fact]
        public void ConcentrationCalibrationSavesTheCurveIntoTheFactor()
        {
            Setup.Start();
            using (DensityCurveCalForm form = new DensityCurveCalForm())
            {
                form.Show();
                DataGridView points = Modal.Find<DataGridView>(form).Single();
                foreach (double concentration in new[] { 10d, 20d, 40d })
                {
                    form.AddPeakValue((Math.Pow(concentration, 2) * 5).ToString("F3"));
                    points.Rows[points.Rows.Count - 1].Cells[1].Value = concentration.ToString();
                }
                // The curve is saved into whichever factor the combo box names.
                Modal.Find<ComboBox>(form).Single().Text = "二甲苯";
                Modal.Click(form, "拟合");
                Modal.Answer(Modal.Press("OK"));
                Modal.Click(form, "保存");
            }
            Assert.Equal(new[] { "0.50000", "-0.80472", "1.00000" }, new[] { "a", "b", "r" }.Select(p => Property("二甲苯", p)));
            Assert.Contains("\"b\" value=\"-0.80472\"", File.ReadAllText(ConstConfig.XmlPath + "DataManager.xml"));
        }
    }
}
