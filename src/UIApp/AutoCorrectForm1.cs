/*
 * Edits auto-correct parameter groups, one per standard gas name, and computes detection limits
 * from measurement folders. On load, the saved JSON file is read into acpDic and the first name is
 * selected; selecting a name loads or creates its group into acp, which the channel, count and
 * used handlers then update in place, and btnSave writes the whole dictionary back. The
 * detection-limit button asks for a folder, walks it until folder names match nameList, and
 * Calculate fills the shared dlDic by factor name before the result form shows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Fpi.Util;
using TOFMS.BuessinessApp;
using Lxsoft.Controls;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 当前检出限结果集
    /// </summary>
    public class AutoCorrectList
	{
        /// <summary>
        /// x轴集合
        /// </summary>
        public List<double> xList = new List<double>();
        /// <summary>
        /// y轴集合
        /// </summary>
        public List<double> yList = new List<double>();

        public AutoCorrectList()
        {

        }
    }

    public partial class AutoCorrectForm1 : Form
    {
        /// <summary>
        /// Keyed by the gas name shown in cmbName; it stays null until Load has run.
        /// </summary>
        private Dictionary<string, AutoCorrectParams> acpDic;

        /// <summary>
        /// The group currently on screen; it must be assigned before the controls are set, so their
        /// change handlers write into this group and not the previous one.
        /// </summary>
        private AutoCorrectParams acp = null;

        /// <summary>
        /// Factor name to one DetectionLimit per concentration folder; it is cleared on each
        /// calculation run and shared by all Calculate calls in that run.
        /// </summary>
        Dictionary<string, List<DetectionLimit>> dlDic = new Dictionary<string, List<DetectionLimit>>();

        /// <summary>
        /// File.WriteAllText in btnSave_Click throws if the params folder does not exist.
        /// </summary>
        string acpPath = Application.StartupPath + "\\params\\autoCorrectParams1.txt";

        /// <summary>
        /// Folder names that start a calculation in button1_Click and CheckDirInfo; they match the
        /// cmbName entries.
        /// </summary>
        List<string> nameList = new List<string>();

        public AutoCorrectForm1()
        {
            InitializeComponent();
        }

        private void AutoCorrectForm1_Load(object sender, EventArgs e)
        {
            try
            {
                string resStr = string.Empty;
                if (File.Exists(acpPath))
                {
                    resStr = File.ReadAllText(acpPath);
                    acpDic = JsonHelper.StringToObject<Dictionary<string, AutoCorrectParams>>(resStr);
                }
                else
                    acpDic = new Dictionary<string, AutoCorrectParams>();
                // Setting the index raises cmbName_SelectedIndexChanged, which reads acpDic, so
                // this must come after acpDic is assigned. At this point cmbN and cmbChannel have
                // no selection yet, so a group created here takes their first entries.
                cmbName.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                Fpi.Log.LogUtil.Error("AutoCorrectParams", exc.Message);
                Fpi.Log.LogUtil.Error("AutoCorrectParams", exc.StackTrace);
            }


            // Filled after the try block, so the names are present even if reading the file
            // failed.
            nameList.Add("BTX");
            nameList.Add("TO15");
            nameList.Add("PAMs");
            nameList.Add("有机胺");
            nameList.Add("有机硫");
            nameList.Add("OVOCs");
            nameList.Add("其他");
            nameList.Add("长三角因子");


            // Replaces the designer's plain strings with TN objects; each pairs a measurement
            // count n with the multiplier used for MDL, so Calculate can read both from
            // SelectedItem.
            cmbN.Items.Clear();
            cmbN.Items.Add(new TN() { n = 7, tn = 3.143 });
            cmbN.Items.Add(new TN() { n = 8, tn = 2.998 });
            cmbN.Items.Add(new TN() { n = 9, tn = 2.896 });
            cmbN.Items.Add(new TN() { n = 10, tn = 2.821 });
            cmbN.Items.Add(new TN() { n = 11, tn = 2.764 });
            cmbN.Items.Add(new TN() { n = 16, tn = 2.602 });
            cmbN.Items.Add(new TN() { n = 21, tn = 2.528 });
            cmbN.DisplayMember = "n";
            cmbN.ValueMember = "tn";
            cmbN.SelectedIndex = 0;

            // Checked only at load; if the timer starts or stops later, the button does not
            // change.
            btnSave.Enabled = !CustomTimerManager.GetInstance().autoCorrect1Timer.timer.Alive;
        }

        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = cmbName.Text;
            if (!acpDic.ContainsKey(name))
            {
                acp = new AutoCorrectParams();
                // SelectedIndex is -1 when nothing is selected, so Math.Max gives 1 instead of 0;
                // batchNo and channelNo are 1-based list positions, e.g. batchNo 4 means n = 10.
                acp.batchNo = Math.Max(cmbN.SelectedIndex, 0)+1;
                acp.channelNo = Math.Max(cmbChannel.SelectedIndex, 0)+1;
                acp.gradsParamList = new List<GradsParam>();
                acp.isUsed = cbUsed.Checked;
                acp.name = name;
                acp.nodeNameList = new List<string>();
                // The default group has 17 steps, matching gp1 to gp17; after the first step, grad
                // falls from 8 to 0.5 in steps of 0.5.
                acp.gradsParamList.Add(new GradsParam() { flow = 4, time = 30, grad = 0 });
                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 8 });
                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 7.5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 7 });
                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 6.5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 6 });
                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 5.5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 4, time = 20, grad = 4.5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 4, time = 20, grad = 4 });
                acp.gradsParamList.Add(new GradsParam() { flow = 4, time = 20, grad = 3.5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 4, time = 20, grad = 3 });
                acp.gradsParamList.Add(new GradsParam() { flow = 4, time = 20, grad = 2.5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 4, time = 20, grad = 2 });
                acp.gradsParamList.Add(new GradsParam() { flow = 8, time = 20, grad = 1.5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 8, time = 20, grad = 1 });
                acp.gradsParamList.Add(new GradsParam() { flow = 10, time = 20, grad = 0.5 });

                acpDic.Add(name, acp);
            }

            acp = acpDic[name];
            // Setting these raises their change handlers, which write the same values back into
            // acp.
            cmbN.SelectedIndex = acp.batchNo-1;
            cmbChannel.SelectedIndex = acp.channelNo-1;
            cbUsed.Checked = acp.isUsed;
            InitGradsParam();
        }

        private void InitGradsParam()
        {
            if (acp != null && acp.gradsParamList != null)
            {
                // Step i goes to the control named "gp" + i: steps 1 to 9 are in panel3 and 10 and
                // up in panel4. A list longer than 17 finds no control, gpControl is null, and the
                // call throws.
                for (int i = 1; i <= acp.gradsParamList.Count; i++)
                {
                    string itemName = "gp" + i.ToString();
                    GradsParamControl gpControl;
                    if (i < 10)
                        gpControl = panel3.Controls[itemName] as GradsParamControl;
                    else
                        gpControl = panel4.Controls[itemName] as GradsParamControl;
                    gpControl.InitGradsParam(acp.gradsParamList[i - 1]);
                }
            }
        }

        private void btnNodeList_Click(object sender, EventArgs e)
        {
            FormDataSelected2 fds = new FormDataSelected2();
            fds.LoadDatas(acp.nodeNameList, cmbName.Text);
            // The node names are replaced only on OK; nodeCountList is rebuilt from the dialog
            // each time.
            if (fds.ShowDialog() == DialogResult.OK)
            {
                acp.nodeNameList.Clear();
                acp.nodeNameList.AddRange(fds.nodeList);
                acp.nodeCountList = new List<int>();
                acp.nodeCountList.AddRange(fds.nodeCountList);
            }
        }

        private void cmbN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null guard covers change events raised before any group is selected.
            if (acp != null)
            {
                acp.batchNo = cmbN.SelectedIndex + 1;
            }
        }

        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (acp != null)
            {
                acp.channelNo = cmbChannel.SelectedIndex + 1;
            }
        }

        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            if (acp != null)
            {
                acp.isUsed = cbUsed.Checked;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            AutoCalculateParam folderForm = new AutoCalculateParam();
            if (folderForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DirectoryInfo dirInfo = new DirectoryInfo(folderForm.AutoCalculateParamPath);
                // Results from an earlier run are dropped, so the form shows only this folder.
                dlDic.Clear();
                if (nameList.Contains(dirInfo.Name))
                    Calculate(dirInfo);
                else
                    CheckDirInfo(dirInfo);
                DetectionLimitForm dlform = new DetectionLimitForm();
                dlform.LoadDatas(dlDic);
                if (dlform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                { 
                }
            }
          
        }

        /// <summary>
        /// Walks subfolders oldest first; a folder whose name is in nameList is calculated, and any
        /// other folder is searched again. An exception ends the walk at this level and is logged.
        /// </summary>
        private void CheckDirInfo(DirectoryInfo dirInfo)
        { 
            try
            {
                DirectoryInfo[] dirInfos = dirInfo.GetDirectories();
                List<DirectoryInfo> dirinfoList = new List<DirectoryInfo>();
                dirinfoList.AddRange(dirInfos);
                //按修改时间排序，必须
                dirinfoList.Sort(delegate(DirectoryInfo a, DirectoryInfo b)
                {
                    if (a.LastWriteTime == b.LastWriteTime)
                        return 0;
                    else return
                          a.LastWriteTime > b.LastWriteTime ? 1 : -1;
                });


                foreach (var info in dirinfoList)
                {
                    if (nameList.Contains(info.Name))
                        Calculate(info);
                    else
                        CheckDirInfo(info);
                }
            }
            catch (Exception ex)
            {
                Fpi.Log.LogUtil.Error("检出限计算", ex.StackTrace);
                Fpi.Log.LogUtil.Error("检出限计算", ex.Message);
            }
        }

        /// <summary>
        /// File reads here are outside any try, so a missing parms.json goes to the caller;
        /// CheckDirInfo logs it, but a direct call from button1_Click does not.
        /// </summary>
        private void Calculate(DirectoryInfo dirInfo)
        {
            DirectoryInfo[] dirInfos = dirInfo.GetDirectories();
            List<DirectoryInfo> dirinfoList = new List<DirectoryInfo>();
            dirinfoList.AddRange(dirInfos);
            //按修改时间排序，必须 
            dirinfoList.Sort(delegate(DirectoryInfo a, DirectoryInfo b)
            {
                if (a.LastWriteTime == b.LastWriteTime)
                    return 0;
                else return
                      a.LastWriteTime > b.LastWriteTime ? 1 : -1;
            });
            if (dirinfoList.Count > 0)
            {
                // After the sort, index 0 is the oldest subfolder; only its parms.json supplies
                // the factor list.
                string parmsFilePath = dirinfoList[0].FullName+"\\参数\\parms.json";
                string resStr = File.ReadAllText(parmsFilePath);
                walkParameter wp = JsonHelper.StringToObject<walkParameter>(resStr);
                foreach (var fi in wp.factorInfoList)
                {
                    // Only factors with statue "1" are kept; ContainsKey keeps a factor seen under
                    // an earlier gas folder from being added twice.
                    if (fi.statue == "1" && !dlDic.ContainsKey(fi.name))
                        dlDic.Add(fi.name, new List<DetectionLimit>());
                }
            }
            foreach (var info  in dirinfoList)
            {
                // Each folder name is parsed as the concentration. A name that is not a number,
                // and values of zero or below, are skipped.
                double concentration;
                if(!double.TryParse(info.Name, out concentration) || concentration <= 0)
                    continue;
                // Each factor file is handled alone; an error in one, such as a first field that
                // is not a number, skips only that factor at this concentration.
                foreach (var kv in dlDic)
                {
                    try
                    {
                        string path = info.FullName + "\\浓度信息\\VOC\\" + kv.Key + ".txt";
                        if (!File.Exists(path))
                            continue;
                        string[] lines = File.ReadAllLines(path);
                        DetectionLimit dl = new DetectionLimit() { tn = cmbN.SelectedItem as TN, value = concentration };
                        double aver = 0;
                        // Reads from the last line backwards, skipping empty lines and taking the
                        // first comma field, until n values are collected. With n = 7 and 10
                        // lines, the last 7 are used; with fewer lines, all are used.
                        for (int i = lines.Length - 1;i >= 0;i--)
                        {
                            string line = lines[i];
                            if (string.IsNullOrEmpty(line))
                                continue;
                            string[] fields = line.Split(',');
                            double value = double.Parse(fields[0]);
                            dl.values.Add(value);
                            aver += value;
                            if (dl.values.Count >= dl.tn.n)
                            {
                                break;
                            }
                        }
                        // If no value was read, Count is 0 and aver becomes NaN.
                        aver /= dl.values.Count;
                        double stdDev = Fpi.Util.MathUtil.MathTool.Warp(dl.values.ToArray());
                        // MDL is the Warp result times the multiplier for the chosen count, and
                        // multiple is the mean over MDL. Example: n = 7 gives 3.143; a Warp result
                        // of 0.2 gives MDL 0.6286, and a mean of 1.5 gives multiple about 2.39.
                        dl.MDL = stdDev * dl.tn.tn;
                        dl.multiple = aver /dl.MDL;
                        kv.Value.Add(dl);
                    }
                    catch (Exception)
                    { 
                    
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every group in acpDic is written, including ones only viewed, since selecting a name
            // adds a default group.
            string resStr = JsonHelper.ObjectToString(acpDic);
            File.WriteAllText(acpPath, resStr);
            // Asks GlobalManager to reload the saved parameters.
            GlobalManager.GetInstance().GetAutoCorrectParams1();
            MessageBox.Show("配置保存成功");
        }
    }

    /// <summary>
    /// One result per factor and concentration folder: value is the concentration parsed from the
    /// folder name, values are the readings used, and MDL and multiple are derived in Calculate.
    /// </summary>
    public class DetectionLimit
    {
        public TN tn;
        public double MDL;
        public double value;
        public double avgValue;
        public double multiple;
        public List<double> values = new List<double>();
    }

    /// <summary>
    /// n is the number of readings to use and tn is the multiplier applied for that count; cmbN
    /// shows n.
    /// </summary>
    public class TN
    {
        public double tn { get; set; }
        public int n { get; set; }
    }
}
