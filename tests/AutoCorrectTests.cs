/*
 * Works the two gas settings forms through Modal. Modal.Answer is always given the dialog handlers
 * before the Click that opens those dialogs. The saved params JSON and GlobalManager's
 * acpDic/acpDic1 are then checked. Correct feeds a correction timer action and a collection action
 * by hand with peaks computed from each gradient, which builds a run folder of gas and gradient
 * folders. The calibration and detection-limit buttons are then run on that folder and their
 * results checked. The params files are shared, so each test deletes its own file at the end.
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
using Xunit;

namespace TOFMS.Tests
{
    public class AutoCorrectTests
    {
        private static readonly GlobalManager manager = GlobalManager.GetInstance();
        private static readonly CustomTimerManager timers = CustomTimerManager.GetInstance();

        /// <summary>
        /// These are the files under the startup folder's params folder where the forms save; the
        /// asserts read them back from there.
        /// </summary>
        private static string ParamsFile(string name)
        {
            return Path.Combine(Application.StartupPath, "params", name);
        }

        /// <summary>因子列表: ticks the factors with their counts.</summary>
        private static Action<Form> Factors(Dictionary<string, int> counts)
        {
            // Column 1 holds the factor name, column 0 the tick and column 2 the count. With
            // counts {苯:1, 甲苯:2}, only those two rows are ticked and 甲苯 gets 2; every other row
            // gets 1 and is left unticked.
            return selector =>
            {
                foreach (DataGridViewRow row in Modal.Find<DataGridView>(selector).Single().Rows)
                {
                    string name = (string)row.Cells[1].Value;
                    row.Cells[0].Value = counts.ContainsKey(name);
                    row.Cells[2].Value = counts.ContainsKey(name) ? counts[name] : 1;
                }
                Modal.Click(selector, "确定");
            };
        }

        private static TextBox Row(Form form, string row, string field)
        {
            // This finds the row control named gp1, gp2 and so on, then its TextBox such as
            // txtGrad, txtTime or txtFlow.
            return Modal.Find<GradsParamControl>(form).Single(c => c.Name == row).Controls.OfType<TextBox>().Single(t => t.Name == field);
        }

        [Fact]
        public void AutoCorrectionSettingsAreEditedAndSaved()
        {
            Setup.Start();
            Setup.UiThread();
            File.Delete(ParamsFile("autoCorrectParams.txt"));
            // runImmediately is false so the started timer does not tick during the check. While
            // the timer runs, 保存 must be disabled.
            timers.autoCorrectTimer.timer.runImmediately = false;
            timers.autoCorrectTimer.timer.Start();
            using (AutoCorrectForm running = new AutoCorrectForm())
            {
                running.Show();
                Assert.False(Modal.Find<Button>(running).Single(b => b.Text == "保存").Enabled);
            }
            timers.autoCorrectTimer.timer.Stop();
            timers.autoCorrectTimer.timer.runImmediately = true;
            using (AutoCorrectForm form = new AutoCorrectForm())
            {
                form.Show();
                Modal.Find<ComboBox>(form).Single(c => c.Name == "cmbName").SelectedItem = "长三角因子";
                Assert.Equal(new[] { "0", "200", "160" }, new[] { "gp1", "gp2", "gp3" }.Select(gp => Row(form, gp, "txtGrad").Text));
                Assert.Equal("0.5", Row(form, "gp14", "txtGrad").Text);
                // Index 2 is saved as channelNo 3. In the same way gp2 becomes gradsParamList[1].
                Modal.Find<ComboBox>(form).Single(c => c.Name == "cmbChannel").SelectedIndex = 2;
                Modal.Find<CheckBox>(form).Single().Checked = true;
                Row(form, "gp2", "txtGrad").Text = "150";
                Row(form, "gp2", "txtTime").Text = "15";
                // The first handler answers the factor list that 因子列表 opens; the OK press answers
                // the dialog that follows 保存.
                Modal.Answer(Factors(new Dictionary<string, int> { { "苯", 1 }, { "甲苯", 2 } }));
                Modal.Click(form, "因子列表");
                Modal.Answer(Modal.Press("OK"));
                Modal.Click(form, "保存");
            }
            AutoCorrectParams saved = JsonHelper.StringToObject<Dictionary<string, AutoCorrectParams>>(File.ReadAllText(ParamsFile("autoCorrectParams.txt")))["长三角因子"];
            Assert.Equal(3, saved.channelNo);
            Assert.True(saved.isUsed);
            Assert.Equal(new[] { "苯", "甲苯" }, saved.nodeNameList);
            Assert.Equal(new[] { 1, 2 }, saved.nodeCountList);
            Assert.Equal(150d, saved.gradsParamList[1].grad);
            Assert.Equal(15d, saved.gradsParamList[1].time);
            Assert.Equal(14, saved.gradsParamList.Count);
            // Saving also updates acpDic in memory, not only the file.
            Assert.Equal(150d, manager.acpDic["长三角因子"].gradsParamList[1].grad);
            File.Delete(ParamsFile("autoCorrectParams.txt"));
        }

        /// <summary>
        /// A new auto-correction timer action steps through the gradients, each followed by the given cycles of
        /// spectra whose peak for each mass follows from the gradient and the cycle; returns the run folder.
        /// </summary>
        private static string Correct(Fpi.Timers.ITimerAction timer, Dictionary<double, Func<double, int, double>> peaks, int cycles)
        {
            SpectrumSource source = new SpectrumSource();
            manager.dataManger = source;
            GlobalManager.StartCollectTime = DateTime.Now;
            // The loop ends once the timer action turns autoCorrect off. The inner loop checks it
            // too, so no cycles run after the last gradient.
            GlobalManager.autoCorrect = true;
            manager.InitCircleDatas(false);
            manager.StopTimer();
            AutoGetDatasTimer collect = new AutoGetDatasTimer();
            while (GlobalManager.autoCorrect)
            {
                timer.OnTimer("");
                // The current folder's name is the gradient itself, which is why it parses as a
                // number.
                double grad = double.Parse(Path.GetFileName(GlobalManager.FileName));
                for (int cycle = 0; cycle < cycles && GlobalManager.autoCorrect; cycle++)
                {
                    foreach (KeyValuePair<double, Func<double, int, double>> peak in peaks)
                    {
                        // Half of the wanted peak is set because a cycle's two spectra add up, as
                        // 1000 became 2000 in AcquisitionTests.
                        source.Peaks[peak.Key] = peak.Value(grad, cycle) / 2;
                    }
                    manager.dataList.Clear();
                    // Three calls make one cycle, as in Collect with cycles = 1.
                    for (int i = 0; i < 3; i++)
                    {
                        collect.OnTimer("");
                    }
                }
            }
            // FileName is <run>\<gas>\<gradient>, so two levels up is the run folder, which holds
            // one folder per gas.
            return Path.GetDirectoryName(Path.GetDirectoryName(GlobalManager.FileName));
        }

        private static void WriteGas(string file, double[] grads, Dictionary<string, int> counts)
        {
            // One gas, BTX, on channel 1 and batch 1. Each gradient gets flow 1 and time 0.
            AutoCorrectParams gas = new AutoCorrectParams
            {
                name = "BTX", channelNo = 1, batchNo = 1, isUsed = true, nodeNameList = counts.Keys.ToList(), nodeCountList = counts.Values.ToList(),
                gradsParamList = grads.Select(g => new GradsParam { grad = g, flow = 1, time = 0 }).ToList()
            };
            File.WriteAllText(ParamsFile(file), JsonHelper.ObjectToString(new Dictionary<string, AutoCorrectParams> { { gas.name, gas } }));
        }

        /// <summary>Least-squares slope and intercept.</summary>
        private static double[] Line(double[] x, double[] y)
        {
            double mx = x.Average();
            double my = y.Average();
            double slope = x.Zip(y, (a, b) => (a - mx) * (b - my)).Sum() / x.Sum(a => (a - mx) * (a - mx));
            return new[] { slope, my - slope * mx };
        }

        [Fact]
        public void CalibrationFitsEveryGasFolderOfTheChosenRuns()
        {
            Setup.Start();
            Setup.UiThread();
            double[] grads = { 200, 100, 20, 5, 0 };
            WriteGas("autoCorrectParams.txt", grads, new Dictionary<string, int> { { "苯", 1 }, { "甲苯", 2 } });
            manager.acpDic = null;
            string run = Correct(new AutoCorrectTimer { timer = new Fpi.Timers.Timer() }, new Dictionary<double, Func<double, int, double>>
            {
                { 78, (grad, cycle) => 100 * Math.Pow(grad, 0.8) }, { 92, (grad, cycle) => 50 * grad * 2 }
            }, 2);
            using (AutoCorrectForm form = new AutoCorrectForm())
            {
                form.Show();
                // The chooser gets the folder above the run, and the OK press answers the message
                // after 校准.
                Modal.Answer(chooser =>
                {
                    Modal.Find<TextBox>(chooser).Single().Text = Path.GetDirectoryName(run);
                    Modal.Click(chooser, "确定");
                }, Modal.Press("OK"));
                Modal.Click(form, "校准");
            }
            ValueNode benzene = manager.ReturnValueNodeByName("苯");
            Func<string, double> value = name => double.Parse(benzene.GetPropertyValue(name));
            // With peak = 100·grad^0.8, ln(grad) = 1.25·ln(peak) − 1.25·ln 100. This gives a =
            // 1.25 and b ≈ −5.756, and the exact fit gives r = 1.
            Assert.Equal(1.25, value("a"), 4);
            Assert.Equal(-Math.Log(100) / 0.8, value("b"), 3);
            Assert.Equal(1, value("r"), 4);
            // Each line fits gradient against peak. The high range uses 200, 100 and 20, the low
            // range 20, 5 and 0, so 20 is in both.
            Func<double[], double[]> line = g => Line(g.Select(c => 100 * Math.Pow(c, 0.8)).ToArray(), g);
            Assert.Equal(line(new[] { 200d, 100, 20 })[0], value("a_h"), 4);
            Assert.Equal(line(new[] { 200d, 100, 20 })[1], value("b_h"), 2);
            // fdPeak_h is the peak at which the high line gives 20, where the two ranges meet.
            Assert.Equal((20 - value("b_h")) / value("a_h"), value("fdPeak_h"), 0);
            Assert.Equal(line(new[] { 20d, 5, 0 })[0], value("a_l"), 4);
            Assert.Equal(line(new[] { 20d, 5, 0 })[1], value("b_l"), 2);
            // 0.02 is 2 × 1/100: toluene's peak of 100·grad gives 1/100 per peak, and WriteGas
            // gave toluene a count of 2.
            Assert.Equal(0.02, double.Parse(manager.ReturnValueNodeByName("甲苯").GetPropertyValue("a_h")), 5);
            Assert.Equal(0, double.Parse(manager.ReturnValueNodeByName("甲苯").GetPropertyValue("b_h")), 3);
            Assert.NotEmpty(Directory.GetFiles(Application.StartupPath + "/NDJZXS/苯_l"));
            // Fitted values are kept as node properties, which saveXml writes as property elements
            // with a name and a value.
            Assert.Contains("\"a\" value=\"1.25000\"", File.ReadAllText(ConstConfig.XmlPath + "DataManager.xml"));
            File.Delete(ParamsFile("autoCorrectParams.txt"));
        }

        [Fact]
        public void DetectionLimitSettingsAreEditedAndSaved()
        {
            Setup.Start();
            Setup.UiThread();
            File.Delete(ParamsFile("autoCorrectParams1.txt"));
            using (AutoCorrectForm1 form = new AutoCorrectForm1())
            {
                form.Show();
                Modal.Find<ComboBox>(form).Single(c => c.Name == "cmbName").SelectedItem = "TO15";
                // TO15 has 17 gradient rows. cmbN index 2 is saved as batchNo 3, and gp17 becomes
                // gradsParamList[16].
                Assert.Equal(17, Modal.Find<GradsParamControl>(form).Count());
                Assert.Equal("8", Row(form, "gp2", "txtGrad").Text);
                Modal.Find<ComboBox>(form).Single(c => c.Name == "cmbN").SelectedIndex = 2;
                Row(form, "gp17", "txtFlow").Text = "12";
                Modal.Answer(Factors(new Dictionary<string, int> { { "乙苯", 1 } }));
                Modal.Click(form, "因子列表");
                Modal.Answer(Modal.Press("OK"));
                Modal.Click(form, "保存");
            }
            AutoCorrectParams saved = JsonHelper.StringToObject<Dictionary<string, AutoCorrectParams>>(File.ReadAllText(ParamsFile("autoCorrectParams1.txt")))["TO15"];
            Assert.Equal(3, saved.batchNo);
            Assert.Equal(12d, saved.gradsParamList[16].flow);
            Assert.Equal(new[] { "乙苯" }, saved.nodeNameList);
            Assert.Equal(12d, manager.acpDic1["TO15"].gradsParamList[16].flow);
            File.Delete(ParamsFile("autoCorrectParams1.txt"));
        }

        [Fact]
        public void DetectionLimitsComeFromTheNewestReadingsOfEachConcentration()
        {
            Setup.Start();
            Setup.UiThread();
            WriteGas("autoCorrectParams1.txt", new double[] { 8, 4 }, new Dictionary<string, int> { { "苯", 1 } });
            manager.acpDic1 = null;
            // The reading in each cycle is grad + noise[cycle], so cycle 7 at gradient 8 reads
            // 8.4.
            double[] noise = { 0.3, -0.1, 0.2, 0, -0.2, 0.1, -0.3, 0.4 };
            string run = Correct(new AutoCorrect1Timer { timer = new Fpi.Timers.Timer() }, new Dictionary<double, Func<double, int, double>>
            {
                { 78, (grad, cycle) => 100 * (grad + noise[cycle]) }
            }, 8);
            // Each call opens a fresh form, gives the chooser the folder, and copies the result
            // grid as strings before closing it. The result stays null if no result dialog opens.
            Func<string, string[][]> calculate = folder =>
            {
                string[][] found = null;
                using (AutoCorrectForm1 form = new AutoCorrectForm1())
                {
                    form.Show();
                    Modal.Answer(chooser =>
                    {
                        Modal.Find<TextBox>(chooser).Single().Text = folder;
                        Modal.Click(chooser, "确定");
                    }, result =>
                    {
                        found = Modal.Find<DataGridView>(result).Single().Rows.Cast<DataGridViewRow>()
                            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
                        Modal.Click(result, "确定");
                    });
                    Modal.Click(form, "检出限计算");
                }
                return found;
            };
            string[][] rows = calculate(Path.GetDirectoryName(run));
            string[] eight = rows.Single(r => r[0] == "苯" && r[1] == "8");
            // Cycles 7 down to 1 are taken newest first; cycle 0's 8.3 is not among them.
            double[] newest = Enumerable.Range(1, 7).Reverse().Select(cycle => 8 + noise[cycle]).ToArray();
            double mean = newest.Average();
            // This is the sample deviation over n − 1 = 6: the mean is ≈ 8.014 and s ≈ 0.241. The
            // limit is s × 3.143 ≈ 0.758, and the last column, mean / limit, is ≈ 10.58.
            double deviation = Math.Sqrt(newest.Sum(v => (v - mean) * (v - mean)) / 6);
            // The row's columns are name, concentration, n, t, the readings, the limit and mean /
            // limit.
            Assert.Equal(new[] { "7", "3.143" }, eight.Skip(2).Take(2));
            Assert.Equal("8.400;7.700;8.100;7.800;8.000;8.200;7.900", eight[4]);
            Assert.Equal((deviation * 3.143).ToString("F4"), eight[5]);
            Assert.Equal((mean / (deviation * 3.143)).ToString("F2"), eight[6]);
            Assert.Contains(rows, r => r[0] == "苯" && r[1] == "4");

            // The group folder chosen itself: a folder that is no concentration is passed over, and a file with
            // fewer readings than n averages the readings it has.
            Directory.CreateDirectory(run + "\\BTX\\备注");
            Directory.CreateDirectory(run + "\\BTX\\2\\浓度信息\\VOC");
            // For readings 2.2, 1.8 and 2.0 the mean is 2 and s = √((0.04 + 0.04 + 0) / 2) = 0.2.
            // The last column is therefore 2 / (0.2 × 3.143) ≈ 3.18.
            File.WriteAllText(run + "\\BTX\\2\\浓度信息\\VOC\\苯.txt", "2.2,0\r\n1.8,0\r\n2.0,0\r\n");
            rows = calculate(run + "\\BTX");
            Assert.Equal((2 / (0.2 * 3.143)).ToString("F2"), rows.Single(r => r[0] == "苯" && r[1] == "2")[6]);
            File.Delete(ParamsFile("autoCorrectParams1.txt"));
        }
    }
}
