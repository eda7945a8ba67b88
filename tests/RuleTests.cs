/*
 * These tests check how GlobalManager turns one cycle's peak heights into factor values. They
 * cover both calibration modes, blank deduction, the two kinds of interference rule, factors that
 * share a mass, and the settings that size a record and build the mass axis. All tests share the
 * one GlobalManager singleton and settings that other tests change, so each test calls Setup.Start
 * first. Evaluate is the common path: it rebuilds the axis, passes the peaks to
 * SetSelectedPeakIndex and reads NodeValueRTList back by factor name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fpi.Data.Config;
using Fpi.Xml;
using TOFMS.BuessinessApp;
using Xunit;

namespace TOFMS.Tests
{
    public class RuleTests
    {
        private static readonly GlobalManager manager = GlobalManager.GetInstance();

        /// <summary>One cycle's peaks (mass → height) turned into values by SetSelectedPeakIndex.</summary>
        private static Dictionary<string, NodeValue> Evaluate(Dictionary<double, double> peaks)
        {
            manager.x_Deal_List.Clear();
            // The axis is rebuilt on every call because a test may have changed SampleRate. It
            // spans sample indexes 6000 to 25000, which gives 19000 points.
            manager.x_Deal_List.AddRange(manager.GetEquationResults(6000, 25000, true));
            manager.peakIndexes = new int[0];
            // Keys use two decimals to match the "78.00" keys of chanelDic. Each peakIndex is
            // relative to the axis start, so mass 78 gives IndexOf 12748 and peakIndex 6748.
            Dictionary<string, channelInfoValue> channels = peaks.ToDictionary(p => p.Key.ToString("F2"),
                p => new channelInfoValue { peakValue = p.Value, peakIndex = Setup.IndexOf(p.Key) - 6000 });
            manager.SetSelectedPeakIndex(channels);
            // If two values share a name, ToDictionary throws instead of keeping one.
            return manager.NodeValueRTList.ToDictionary(v => v.name);
        }

        [Fact]
        public void PeaksBecomeConcentrationsByEitherCalibration()
        {
            Setup.Start();
            // Setup.Start sets a = 1 and b = -4.60517, so a 2000 peak for 苯 is expected to read
            // 20, which is 2000 × 0.01.
            Assert.Equal(20d, Evaluate(new Dictionary<double, double> { { 78, 2000 } })["苯"].value, 3);
            ValueNode acetone = manager.ReturnValueNodeByName("丙酮");
            // The history path gets a factor that holds both calibration sets, and it must give
            // the same 20 as the live path.
            factorInfoA factor = new factorInfoA { id = acetone.id, a = 1, b = Math.Log(0.01), a_l = 0.02, b_l = 0, a_h = 0.01, b_h = 10, vnode = acetone };
            Assert.Equal(20d, manager.GetNodeHisValue(factor, 2000), 3);

            // With fdjz at 0 the two-segment coefficients apply. A height of 500, below fdPeak_l,
            // gives 500 × 0.02 + 0 = 10. A height of 3000, above fdPeak_h, gives 3000 × 0.01 + 10
            // = 40. A height of 1250 lies between the bounds and is expected to give 22.5.
            VarConfig.SetValue("fdjz", "0");
            foreach (string[] property in new[] { new[] { "a_l", "0.02" }, new[] { "b_l", "0" }, new[] { "fdPeak_l", "1000" },
                new[] { "a_h", "0.01" }, new[] { "b_h", "10" }, new[] { "fdPeak_h", "1500" } })
            {
                acetone.SetProperty(property[0], property[1]);
            }
            foreach (double[] expected in new[] { new[] { 500d, 10d }, new[] { 1250d, 22.5 }, new[] { 3000d, 40d } })
            {
                // The live calculation and GetNodeHisValue must agree for each height.
                Assert.Equal(expected[1], Evaluate(new Dictionary<double, double> { { 58, expected[0] } })["丙酮"].value, 3);
                Assert.Equal(expected[1], manager.GetNodeHisValue(factor, expected[0]), 3);
            }
        }

        [Fact]
        public void BlankPeaksAreDeducted()
        {
            Setup.Start();
            string blank = Setup.NewFolder() + "\\blank.txt";
            // Each blank line holds a mass and a height separated by ';'.
            File.WriteAllText(blank, "78.1;500\r\n120.5;100\r\n");
            VarConfig.SetValue("Blank", blank);
            VarConfig.SetValue("UseBlank", "true");
            // The 500 blank at 78.1 is expected to come off the 2000 peak at 78 before
            // calibration: (2000 − 500) × 0.01 = 15.
            Assert.Equal(15d, Evaluate(new Dictionary<double, double> { { 78, 2000 } })["苯"].value, 3);
            Assert.Equal(50d, manager.DeductBlank("235", 50));
            Assert.Equal(0d, manager.DeductBlank("232", 300));
        }

        [Fact]
        public void InterferenceRulesMarkFragmentsForEveryFactor()
        {
            Setup.Start();
            // Each rule ties a factor's own peak to a mass where it leaves a fragment. Here 丙酮 is
            // tied to 78 and 甲苯 to 106, each with fdb 50 and minStrength 100.
            manager.twsDic["丙酮"] = new TWSInfo { name = "丙酮", tws = 78, fdb = 50, minStrength = 100 };
            manager.twsDic["甲苯"] = new TWSInfo { name = "甲苯", tws = 106, fdb = 50, minStrength = 100 };
            // The 78 peak (500) is a quarter of the 2000 at 58. The 106 peak (300) is 30% of the
            // 1000 at 92.
            Dictionary<string, NodeValue> values = Evaluate(new Dictionary<double, double> { { 58, 2000 }, { 78, 500 }, { 92, 1000 }, { 106, 300 } });
            // 苯 is expected to be flagged as a fragment and zeroed in both units. Exactly one of
            // the two factors at 106 is expected to be flagged.
            Assert.True(values["苯"].isTWS);
            Assert.Equal(0d, values["苯"].value);
            Assert.Equal(0d, values["苯"].value_ug);
            Assert.Single(new[] { values["二甲苯"], values["乙苯"] }, v => v.isTWS);
            // TVOC is 20 from 丙酮 plus 10 from 甲苯 plus 3 from the unflagged factor at 106, which is
            // 33. Flagged factors add nothing.
            Assert.Equal(33d, values["TVOC"].value, 3);
            Assert.Equal(values.Values.Where(v => v.name != "TVOC").Sum(v => v.value_ug), values["TVOC"].value_ug, 6);
            // The µg value weights each value by its molecular mass and divides by 22.4.
            Assert.Equal((20d * 58.08 + 10d * 92.14 + 3d * 106.17) / 22.4, values["TVOC"].value_ug, 3);

            manager.twsDic.Clear();
            // This rule involves two masses. 甲苯 is expected to be flagged when 92 is 1000 against
            // 2000 at 120, but not when 92 is 1500.
            manager.twsDic1["三甲苯"] = new TWSInfo1 { name = "三甲苯", tws1 = 58, fdb1 = 0, tws2 = 92, fdb2 = 50, valueOffset = 20, minStrength = 100 };
            Assert.True(Evaluate(new Dictionary<double, double> { { 120, 2000 }, { 92, 1000 } })["甲苯"].isTWS);
            Assert.False(Evaluate(new Dictionary<double, double> { { 120, 2000 }, { 92, 1500 } })["甲苯"].isTWS);

            string rules = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "params", "tws.txt");
            // Renaming the rule file means the new instance initializes without it. The finally
            // block puts the file back even if Initialize throws.
            File.Move(rules, rules + ".bak");
            // The non-public constructor gives a separate manager, so the shared singleton keeps
            // its own rules.
            GlobalManager withoutRules = (GlobalManager)Activator.CreateInstance(typeof(GlobalManager), true);
            try
            {
                withoutRules.Initialize();
            }
            finally
            {
                File.Move(rules + ".bak", rules);
            }
            // The new instance reuses the axis built by the earlier Evaluate calls.
            withoutRules.x_Deal_List.AddRange(manager.x_Deal_List);
            withoutRules.peakIndexes = new int[0];
            withoutRules.SetSelectedPeakIndex(new Dictionary<string, channelInfoValue> { { "78.00", new channelInfoValue { peakValue = 2000 } } });
            Assert.Equal(20d, withoutRules.NodeValueRTList.Single(v => v.name == "苯").value, 3);
        }

        [Fact]
        public void FactorsOfTheSameMassShowEachOther()
        {
            Setup.Start();
            // The same-mass table is rebuilt from the current nodes before evaluating.
            manager.InitSameMolecularNodeDic();
            Dictionary<string, NodeValue> values = Evaluate(new Dictionary<double, double> { { 78, 2000 }, { 106, 1000 } });
            // Factors sharing 106 show each other's name in parentheses, while 苯 has no partner
            // and keeps its plain name.
            Assert.Equal("二甲苯(乙苯)", values["二甲苯"].showName);
            Assert.Equal("乙苯(二甲苯)", values["乙苯"].showName);
            Assert.Equal("苯", values["苯"].showName);
        }

        [Fact]
        public void RecordSizeAndMassAxisFollowTheSettings()
        {
            Setup.Start();
            VarConfig.SetValue("DataManger", "1");
            VarConfig.SetValue("SampleLength", "7");
            // With DataManger at 1, the record size is expected to come from SampleLength alone.
            Assert.Equal(8736L, GlobalManager.RecordSize);
            VarConfig.SetValue("DataManger", "0");
            VarConfig.SetValue("SampleRate", "1.25");
            VarConfig.SetValue("SampleLength", "10");
            // With DataManger at 0, 1.25 × 10 × 1000 gives 12500.
            Assert.Equal(12500L, GlobalManager.RecordSize);

            VarConfig.SetValue("SampleRate", "2.5");
            float[] axis = manager.GetEquationResults(6000, 25000, true);
            Assert.Equal(19000, axis.Length);
            // IndexOf(78) is 12748, and 12748 − 6000 = 6748 must hold an m/z within 0.1 of 78.
            Assert.Equal(78d, axis[Setup.IndexOf(78) - 6000], 1);
            channelInfo window = manager.chanelDic["78.00"];
            // The window for "78.00" must start at the first point at or above 77.5 and end at the
            // last point below 78.5.
            Assert.True(axis[window.startChanel] >= 77.5 && axis[window.startChanel - 1] < 77.5);
            Assert.True(axis[window.endChanel] < 78.5 && axis[window.endChanel + 1] >= 78.5);
        }
    }
}
