/*
 * Checks the scripts the map control builds from a run's TVOC files. WriteRun lays out a run
 * folder holding ppb and ug/m^3 files, two points each; every line holds a value, latitude,
 * longitude and two more fields. The control's browser records each script in order, so tests
 * compare the exact calls, including the switch to the day-split folder and the map window's file
 * opening.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fpi.Xml;
using Map;
using TOFMS.BuessinessApp;
using TOFMS.UIApp;
using Xunit;

namespace TOFMS.Tests
{
    public class MapTests
    {
        /// <summary>
        /// Fixes the start time and the FileName together, so that the run folder and the split
        /// folders derived from it are predictable.
        /// </summary>
        private static string WriteRun()
        {
            GlobalManager.StartCollectTime = new DateTime(2026, 12, 14, 9, 0, 0);
            GlobalManager.FileName = VarConfig.GetValue("SavePath") + "\\2026年12月14日09时00分00秒_站点1_admin_test";
            string voc = GlobalManager.FileName + "\\浓度信息\\VOC\\";
            Directory.CreateDirectory(voc);
            File.WriteAllText(voc + "ppb_tvoc.txt", "30.00,30.1,120.1,0,0\r\n31.50,30.2,120.2,0,0\r\n");
            File.WriteAllText(voc + "ug_tvoc.txt", "100.00,30.1,120.1,0,0\r\n110.00,30.2,120.2,0,0\r\n");
            return voc;
        }

        [Fact]
        public void MapScriptsComeFromTheRunsTvocFile()
        {
            Setup.Start();
            string voc = WriteRun();
            using (Form form = new Form())
            {
                cefsharpControl map = new cefsharpControl(null);
                form.Controls.Add(map);
                form.Show();
                map.RefershValue();
                map.showCurrentValue("10:00:00", 1);
                map.showFileValue(voc + "ppb_tvoc.txt");
                VarConfig.SetValue("Unit", "ug/m^3");
                map.RefershValue();
                map.showCurrentValue("10:00:00", 0);
                map.hasDevice(2);
                string[] lines = map.ChromiumWebBrowser.Lines;
                Assert.Equal(Application.StartupPath + "\\gaoDe.html", lines[0]);
                // Translate gets the minimum and maximum corner of the points, the latest value
                // and the unit flag: '31.5','0' for ppb and '110','1' for ug/m^3. showCurrentValue
                // picks a point by index, and showFileValue joins the file's lines with ';'.
                Assert.Equal(new[]
                {
                    "Translate('30.1','120.1','30.2','120.2','31.5','0')",
                    "showCurrentValue('10:00:00','31.5 ppb' ,'30.2',120.2)",
                    "showFileValue('30.00,30.1,120.1,0,0;31.50,30.2,120.2,0,0')",
                    "Translate('30.1','120.1','30.2','120.2','110','1')",
                    "showCurrentValue('10:00:00','100 ug/m^3' ,'30.1',120.1)",
                    "hasDevice(2)"
                }, lines.Skip(1));
                // Loading a URL starts the record again, so only the file path is left in Lines.
                map.LoadUrl(voc + "ppb_tvoc.txt");
                Assert.Equal(new[] { voc + "ppb_tvoc.txt" }, map.ChromiumWebBrowser.Lines);

                // Split by day (SaveType 1), the run goes on in <run>_1, and so does the map.
                string split = GlobalManager.FileName + "_1\\浓度信息\\VOC\\";
                VarConfig.SetValue("SaveType", "1");
                // SaveType 1 with a start time one day back moves FileName on to <run>_1, and the
                // map reads 55 from the TVOC file there.
                GlobalManager.StartCollectTime = DateTime.Now.AddDays(-1);
                Directory.CreateDirectory(split);
                File.WriteAllText(split + "ug_tvoc.txt", "50.00,31.1,121.1,0,0\r\n55.00,31.2,121.2,0,0\r\n");
                map.RefershValue();
                Assert.Equal("Translate('31.1','121.1','31.2','121.2','55','1')", map.ChromiumWebBrowser.Lines.Last());
            }
        }

        [Fact]
        public void MapWindowOpensAStoredTvocFile()
        {
            Setup.Start();
            string voc = WriteRun();
            using (MapDemoForm form = new MapDemoForm())
            {
                form.Show();
                // Queues the TVOC file as the answer to the open-file dialog that the button
                // shows.
                Modal.Answer(Modal.File(voc + "ug_tvoc.txt"));
                Modal.Click(form, "打开TVOC文件");
                Assert.Equal("showFileValue('100.00,30.1,120.1,0,0;110.00,30.2,120.2,0,0')", Modal.Find<TextBox>(form).Single().Lines.Last());
            }
        }
    }
}
