/*
 * Checks how a run is stored and read back. Setting the start time or the collect index makes
 * GlobalManager move FileName into a suffixed folder by day or by hour. A collected run's spectra
 * and peak files load into the manager's lists and convert into concentrations per compound.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fpi.Xml;
using TOFMS.BuessinessApp;
using Xunit;

namespace TOFMS.Tests
{
    public class RecordTests
    {
        private static readonly GlobalManager manager = GlobalManager.GetInstance();

        [Fact]
        public void SaveTypeSplitsARunIntoDayAndHourFolders()
        {
            Setup.Start();
            string run = Setup.NewFolder() + "\\run";
            Directory.CreateDirectory(run);
            GlobalManager.FileName = run;
            VarConfig.SetValue("SaveType", "1");
            // Two days back under SaveType 1 gives the suffix _2. The switch resets CollectIndex
            // to 0 and writes the parameter file into the new folder.
            GlobalManager.StartCollectTime = DateTime.Now.AddDays(-2);
            GlobalManager.CollectIndex = 7;
            Assert.Equal(run + "_2", GlobalManager.FileName);
            Assert.Equal(0, GlobalManager.CollectIndex);
            Assert.True(File.Exists(run + "_2\\参数\\parms.json"));
            // A second assignment without a day change keeps the folder and the index of 7.
            GlobalManager.CollectIndex = 7;
            Assert.Equal(run + "_2", GlobalManager.FileName);
            Assert.Equal(7, GlobalManager.CollectIndex);

            VarConfig.SetValue("SaveType", "2");
            GlobalManager.StartCollectTime = DateTime.Now.AddDays(-1);
            // SaveType 2 counts hours, so one day back gives _24. A start ten minutes before
            // midnight gives the current hour plus one, for example _15 at 14:30.
            Assert.Equal(run + "_24", GlobalManager.FileName);
            Assert.Equal(0, GlobalManager.CollectIndex);
            Assert.True(File.Exists(run + "_24\\参数\\parms.txt"));
            GlobalManager.StartCollectTime = DateTime.Now.Date.AddMinutes(-10);
            Assert.Equal(run + "_" + (DateTime.Now.Hour + 1), GlobalManager.FileName);
        }

        [Fact]
        public void AStoredRunReadsBack()
        {
            string run = AcquisitionTests.Collect(3);
            manager.MassDatasList.Clear();
            manager.MassDatasIndexList.Clear();
            manager.GetMassDatasFromFile(run + "\\质谱图\\1.tofms");
            Assert.Equal(3, manager.MassDatasList.Count);
            // Each stored spectrum records three numbers, here 6001, 25000 and 19000, and its
            // values are indexed from 6000, so mass 78 sits at its full index minus 6000.
            Assert.Equal(new[] { 6001, 25000, 19000 }, manager.MassDatasIndexList[2]);
            Assert.Equal(2000d, manager.MassDatasList[2][Setup.IndexOf(78) - 6000]);

            // Every node gets a = 1 and b = ln 0.01, which makes benzene read 20 ppb and TVOC 30
            // ppb.
            Dictionary<string, factorInfoA> factors = manager.measurenodeSortList.ToDictionary(m => m.node.name, m => new factorInfoA
            {
                name = m.node.name, id = m.node.id, molecular = m.molecular, statue = "1", a = 1, b = Math.Log(0.01), vnode = m.node
            });
            float[] mList = manager.x_Deal_List.ToArray();
            manager.ClearValueList();
            manager.GetICDatasFromFileNew(run + "\\峰信息\\peak.txt", "ppb", factors, false, mList);
            Assert.Equal(3, manager.NodeValueListDic["苯"].Count);
            Assert.Equal(20d, manager.NodeValueListDic["苯"][2].value, 3);
            Assert.Equal(30d, manager.NodeValueListDic["TVOC"][2].value, 3);

            // Raising b to ln 0.02 doubles benzene to 40 ppb. In ug/m^3 that is 40 × 78.11 / 22.4
            // ≈ 139.48. TVOC adds toluene at 10 ppb: (3124.4 + 921.4) / 22.4 ≈ 180.62.
            factors["苯"].b = Math.Log(0.02);
            manager.ClearValueList();
            manager.GetICDatasFromFileNew(run + "\\峰信息\\peak.txt", "ug/m^3", factors, true, mList);
            Assert.Equal(40d * 78.11 / 22.4, manager.NodeValueListDic["苯"][0].value, 3);
            Assert.Equal(78d, manager.NodeValueListDic["苯"][0].currentMolecular, 1);
            Assert.Equal((40d * 78.11 + 10d * 92.14) / 22.4, manager.NodeValueListDic["TVOC"][0].value, 3);
        }
    }
}
