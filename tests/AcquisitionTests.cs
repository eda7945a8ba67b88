/*
 * Runs the acquisition path end to end on the shared GlobalManager with a SpectrumSource of fixed
 * peaks, then reads back what each cycle left behind: the run folder named by
 * GlobalManager.FileName, its parameter, peak, concentration and spectrum files, and the rows of
 * fpi_new_cycle. Collect drives the collection action by hand after stopping the timer, so the
 * cycle count is exact. Setup.Start must come first in every path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Fpi.Data.Config;
using Fpi.DB;
using Fpi.Xml;
using TOFMS.BuessinessApp;
using Xunit;

namespace TOFMS.Tests
{
    public class AcquisitionTests
    {
        private static readonly GlobalManager manager = GlobalManager.GetInstance();

        /// <summary>Benzene (78) at 1000 and toluene (92) over a baseline of 100: per cycle of two spectra 2000 and 1000.</summary>
        private static void UseSpectra()
        {
            manager.dataManger = new SpectrumSource { Peaks = { { 78, 1000 }, { 92, 500 } } };
        }

        private static string[] Lines(string file)
        {
            // Blank lines are dropped, so a trailing newline does not count and each line stands
            // for one cycle.
            return File.ReadAllLines(file).Where(l => l.Length > 0).ToArray();
        }

        /// <summary>Collects the given number of cycles through the collection timer's action, without the timer.</summary>
        public static string Collect(int cycles, SpectrumSource source = null)
        {
            Setup.Start();
            // The timer's first tick, due at once, is posted to this thread, where it finds the timer stopped; on a worker it ran beside the ticks below.
            Setup.UiThread();
            UseSpectra();
            // A null source keeps the benzene and toluene spectra that UseSpectra just set.
            manager.dataManger = source ?? manager.dataManger;
            manager.InitCircleDatas(true);
            // FileName read after InitCircleDatas is taken as the run folder. The timer is stopped
            // at once so that only the calls below produce cycles.
            manager.StopTimer();
            manager.dataList.Clear();
            AutoGetDatasTimer action = new AutoGetDatasTimer();
            // This makes cycles * 2 + 1 calls. For cycles = 1 that is 3: the two spectra of one
            // cycle plus one more call.
            for (int i = 0; i < cycles * 2 + 1; i++)
            {
                action.OnTimer("");
            }
            return GlobalManager.FileName;
        }

        /// <summary>
        /// Read before and after a run; the difference is the number of cycles stored.
        /// </summary>
        private static long NewCycleRows()
        {
            return Convert.ToInt64(DbAccess.ExecuteQuery("select count(*) from fpi_new_cycle").Rows[0][0]);
        }

        /// <summary>
        /// Runs the real timer until datetime.txt holds two lines or 150 × 100 ms = 15 s have
        /// passed.
        /// </summary>
        [Fact]
        public void CollectionRunWritesTheRunFolder()
        {
            Setup.Start();
            UseSpectra();
            long rows = NewCycleRows();
            ValueNode acetone = manager.ReturnValueNodeByName("丙酮");
            string molwt = acetone.molwt;
            // With acetone's molwt emptied, the check on the newest row still expects "id 0.000
            // 0.000", so that factor must not stop the cycle. The molwt is put back only after the
            // timer has stopped.
            acetone.molwt = "";
            manager.InitCircleDatas(true);
            string run = GlobalManager.FileName;
            string dates = run + "\\浓度信息\\VOC\\datetime.txt";
            for (int i = 0; i < 150 && (!File.Exists(dates) || Lines(dates).Length < 2); i++)
            {
                Thread.Sleep(100);
            }
            manager.StopTimer();
            acetone.molwt = molwt;
            int cycles = Lines(dates).Length;
            // The count is taken after StopTimer. It must be the same 2.5 s later, so no cycle may
            // land after the stop.
            Thread.Sleep(2500);
            Assert.Equal(cycles, Lines(dates).Length);
            Assert.True(cycles >= 2);

            Assert.StartsWith("time:2;a:0.000003;", Lines(run + "\\参数\\parms.txt")[0]);
            walkParameter parameter = JsonHelper.StringToObject<walkParameter>(File.ReadAllText(run + "\\参数\\parms.json"));
            Assert.Equal(19000, parameter.pointCount);
            Assert.Contains(parameter.factorInfoList, f => f.name == "苯" && f.molecular == 78);

            Assert.Equal(cycles, Lines(run + "\\峰信息\\peak.txt").Length);
            // The 1000 peak summed over a cycle's two spectra gives 2000.00, and the position is
            // written as IndexOf(78) − 6000.
            Assert.Equal("2000.00;" + (Setup.IndexOf(78) - 6000), Lines(run + "\\峰信息\\78.txt")[0]);
            string[] benzene = Lines(run + "\\浓度信息\\VOC\\苯.txt")[0].Split(',');
            Assert.Equal(20d, double.Parse(benzene[0]), 3);
            // This is the ppb × molwt / 22.4 of TransUnitValue: 20 × 78.11 / 22.4 ≈ 69.74.
            Assert.Equal(20d * 78.11 / 22.4, double.Parse(benzene[1]), 3);
            Assert.Equal(10d, double.Parse(Lines(run + "\\浓度信息\\VOC\\甲苯.txt")[0].Split(',')[0]), 3);
            Assert.Equal("30.00", Lines(run + "\\浓度信息\\VOC\\ppb_tvoc.txt")[0].Split(',')[0]);
            // TVOC totals: 20 + 10 ppb gives 30, and (1562.2 + 921.4) / 22.4 = 110.875 in ug/m^3.
            // TIC 3000 is the 2000 + 1000 summed peaks.
            Assert.Equal((20d * 78.11 / 22.4 + 10d * 92.14 / 22.4).ToString("F2"), Lines(run + "\\浓度信息\\VOC\\ug_tvoc.txt")[0].Split(',')[0]);
            Assert.Equal("30.00", Lines(run + "\\浓度信息\\VOC\\tvoc.txt")[0].Split(',')[0]);
            Assert.Equal("3000.00", Lines(run + "\\浓度信息\\VOC\\tic.txt")[0].Split(',')[0]);
            Assert.Equal(cycles, Lines(run + "\\浓度信息\\常规因子\\SO2.txt").Length);
            // Each cycle adds 12 bytes plus 4 per point. For 2 cycles that is 2 × (12 + 76000) =
            // 152024 bytes.
            Assert.Equal(cycles * (12 + 4 * 19000), new FileInfo(run + "\\质谱图\\1.tofms").Length);
            Assert.Equal(rows + cycles, NewCycleRows());
            string content = DbAccess.ExecuteQuery("select content from fpi_new_cycle order by id desc limit 1").Rows[0][0].ToString();
            Assert.Contains(acetone.id + " 0.000 0.000", content.Split(';'));

            // A cycle that fails on a broken source leaves no datetime.txt and adds no database
            // row.
            string failed = Collect(1, new SpectrumSource { Broken = true });
            Assert.False(File.Exists(failed + "\\浓度信息\\VOC\\datetime.txt"));
            Assert.Equal(rows + cycles, NewCycleRows());
        }
    }
}
