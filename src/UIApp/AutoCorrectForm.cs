/*
 * Edits per-gas auto-correction settings and runs a calibration fit over a folder of measurement
 * results. On load, a JSON dictionary keyed by standard-gas name is read, or an empty one is
 * created. Choosing a gas in cmbName loads its entry into the shared field acp, creating a 14-step
 * default if needed; the batch, channel, "used" and node-list handlers then write edits straight
 * back into that same object. The calibrate button finds folders named after a gas and fits curves
 * per factor from their concentration sub-folders. It stores the coefficients on value nodes and
 * writes text copies. The save button serializes the whole dictionary and asks GlobalManager to
 * reload it.
 */
using Fpi.Log;
using Fpi.Operation;
using Fpi.Util.MathUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TOFMS.BuessinessApp;
using Fpi.Xml;
using Fpi.Data.Config;

namespace TOFMS.UIApp
{
    /// <summary>
    /// Window that edits the gas settings and starts the calibration; the 14 gradient rows are the
    /// designer controls gp1 to gp14.
    /// </summary>
    public class AutoCorrectForm : Form
    {
        /// <summary>
        /// Gas name to settings; stays null until Load runs. Calculate looks entries up by the gas
        /// folder's name, so that name must be a key here.
        /// </summary>
        private Dictionary<string, AutoCorrectParams> acpDic;

        private Panel panel1;
        private ComboBox cmbName;
        private Label label1;
        private Panel panel2;
        private Label label3;
        private ComboBox cmbChannel;
        private Label label2;
        private ComboBox cmbBatch;
        private CheckBox cbUsed;
        private Button btnNodeList;
        private Panel panel4;
        private Panel panel3;
        private GradsParamControl gp1;
        private GradsParamControl gp6;
        private GradsParamControl gp5;
        private GradsParamControl gp4;
        private GradsParamControl gp3;
        private GradsParamControl gp2;
        private GradsParamControl gp14;
        private GradsParamControl gp13;
        private GradsParamControl gp12;
        private GradsParamControl gp11;
        private GradsParamControl gp10;
        private GradsParamControl gp9;
        private GradsParamControl gp8;
        private GradsParamControl gp7;
        private Button button1;
        private Button btnSave;

        /// <summary>
        /// Entry currently shown; it is the same object stored in acpDic, so edits made by the
        /// handlers reach the dictionary at once but reach disk only through btnSave.
        /// </summary>
        private AutoCorrectParams acp = null;

        /// <summary>
        /// Settings file under the application's startup directory, read in Load and fully
        /// overwritten by btnSave.
        /// </summary>
        private string acpPath = Application.StartupPath + "\\params\\autoCorrectParams.txt";

        /// <summary>
        /// Folder names that count as gas folders when calibrating; Load fills it with the same
        /// eight names as the cmbName items.
        /// </summary>
        private List<string> nameList = new List<string>();

        private IContainer components = null;

        public AutoCorrectForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the dictionary first, because selecting index 0 fires
        /// cmbName_SelectedIndexChanged, which reads acpDic.
        /// </summary>
        private void AutoCorrectForm_Load(object sender, EventArgs e)
        {
            try
            {
                string text = string.Empty;
                if (File.Exists(this.acpPath))
                {
                    text = File.ReadAllText(this.acpPath);
                    this.acpDic = JsonHelper.StringToObject<Dictionary<string, AutoCorrectParams>>(text);
                }
                else
                {
                    this.acpDic = new Dictionary<string, AutoCorrectParams>();
                }
                // The items were added in InitializeComponent, so the index moves from -1 to 0 and
                // the selection handler fires once here.
                this.cmbName.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LogUtil.Error("AutoCorrectParams", ex.Message);
                LogUtil.Error("AutoCorrectParams", ex.StackTrace);
            }
            // Filled outside the try, so folder matching still works even if reading the settings
            // file failed.
            this.nameList.Add("BTX");
            this.nameList.Add("TO15");
            this.nameList.Add("PAMs");
            this.nameList.Add("有机胺");
            this.nameList.Add("有机硫");
            this.nameList.Add("OVOCs");
            this.nameList.Add("其他");
            this.nameList.Add("长三角因子");
            // Checked only once at load: while the auto-correct timer is alive, saving stays
            // disabled for the life of this window.
            this.btnSave.Enabled = !CustomTimerManager.GetInstance().autoCorrectTimer.timer.Alive;
        }

        /// <summary>
        /// Switches the shown entry, creating a default one for a gas with no saved settings.
        /// </summary>
        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string gasName = this.cmbName.Text;
            if (!this.acpDic.ContainsKey(gasName))
            {
                // With no selection, SelectedIndex is -1 and Math.Max(-1, 0) + 1 gives 1, so a new
                // entry always starts at batch 1 and channel 1 or later.
                this.acp = new AutoCorrectParams
                {
                    batchNo = Math.Max(this.cmbBatch.SelectedIndex, 0) + 1,
                    channelNo = Math.Max(this.cmbChannel.SelectedIndex, 0) + 1,
                    gradsParamList = new List<GradsParam>(),
                    isUsed = this.cbUsed.Checked,
                    name = gasName,
                    nodeNameList = new List<string>()
                };

                // Fourteen default steps, one per gp control; after a flow-4, 60 s, grad-0 step
                // the grad falls 200, 160 ... 1, 0.5 while the flow rises from 0.2 to 10.
                acp.gradsParamList.Add(new GradsParam() { flow = 4, time = 60, grad = 0 });
                acp.gradsParamList.Add(new GradsParam() { flow = 0.2, time = 20, grad = 200 });
                acp.gradsParamList.Add(new GradsParam() { flow = 0.2, time = 20, grad = 160 });
                acp.gradsParamList.Add(new GradsParam() { flow = 0.5, time = 20, grad = 120 });
                acp.gradsParamList.Add(new GradsParam() { flow = 0.5, time = 20, grad = 80 });

                acp.gradsParamList.Add(new GradsParam() { flow = 1, time = 20, grad = 40 });
                acp.gradsParamList.Add(new GradsParam() { flow = 1, time = 20, grad = 20 });
                acp.gradsParamList.Add(new GradsParam() { flow = 1, time = 20, grad = 16 });
                acp.gradsParamList.Add(new GradsParam() { flow = 1, time = 20, grad = 12 });
                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 8 });

                acp.gradsParamList.Add(new GradsParam() { flow = 2, time = 20, grad = 5 });
                acp.gradsParamList.Add(new GradsParam() { flow = 5, time = 20, grad = 2 });
                acp.gradsParamList.Add(new GradsParam() { flow = 8, time = 20, grad = 1 });
                acp.gradsParamList.Add(new GradsParam() { flow = 10, time = 20, grad = 0.5 });

                // Stored before the lookup below, so the default is kept in the dictionary and
                // written by btnSave even if nothing is edited.
                this.acpDic.Add(gasName, this.acp);
            }
            // acp must be reassigned before the controls are set: setting them fires their
            // handlers, which write into acp, and would otherwise overwrite the previous gas's
            // entry.
            this.acp = this.acpDic[gasName];
            // batchNo must be 1 or 2 and channelNo 1 to 8 to match the combo items; 0 gives index
            // -1 and clears the selection, and larger values are outside the item range.
            this.cmbBatch.SelectedIndex = this.acp.batchNo - 1;
            this.cmbChannel.SelectedIndex = this.acp.channelNo - 1;
            this.cbUsed.Checked = this.acp.isUsed;
            this.InitGradsParam();
        }

        /// <summary>
        /// Row i of gradsParamList goes to control "gp" + (i+1), looked up by its Name: rows 1 to 7
        /// in panel3, 8 to 14 in panel4. A list longer than 14 finds no control for the extra rows.
        /// </summary>
        private void InitGradsParam()
        {
            if (this.acp != null && this.acp.gradsParamList != null)
            {
                for (int i = 1; i <= this.acp.gradsParamList.Count; i++)
                {
                    string name = "gp" + i.ToString();
                    GradsParamControl gradsParamControl;
                    if (i < 8)
                    {
                        gradsParamControl = (this.panel3.Controls[name] as GradsParamControl);
                    }
                    else
                    {
                        gradsParamControl = (this.panel4.Controls[name] as GradsParamControl);
                    }
                    gradsParamControl.InitGradsParam(this.acp.gradsParamList[i - 1]);
                }
            }
        }

        /// <summary>
        /// Opens the factor picker seeded with the current names. On OK it refills nodeNameList in
        /// place and gives a fresh nodeCountList. Calculate treats the two lists as parallel,
        /// reading a factor's count at that factor's index in nodeNameList.
        /// </summary>
        private void btnNodeList_Click(object sender, EventArgs e)
        {
            FormDataSelected2 formDataSelected = new FormDataSelected2();
            formDataSelected.LoadDatas(this.acp.nodeNameList, this.cmbName.Text);
            if (formDataSelected.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.acp.nodeNameList.Clear();
                this.acp.nodeNameList.AddRange(formDataSelected.nodeList);
                this.acp.nodeCountList = new List<int>();
                this.acp.nodeCountList.AddRange(formDataSelected.nodeCountList);
            }
        }

        /// <summary>
        /// This handler and the next two turn the zero-based combo index or check state into the
        /// stored value, and do nothing until a gas entry has been selected.
        /// </summary>
        private void cmbBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.acp != null)
            {
                this.acp.batchNo = this.cmbBatch.SelectedIndex + 1;
            }
        }

        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.acp != null)
            {
                this.acp.channelNo = this.cmbChannel.SelectedIndex + 1;
            }
        }

        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            if (this.acp != null)
            {
                this.acp.isUsed = this.cbUsed.Checked;
            }
        }

        /// <summary>
        /// The chosen path is calculated directly if its own name is a gas name, otherwise searched
        /// below. DataManager saves and the message appears in both cases, since Calculate and
        /// CheckDirInfo log and swallow their exceptions.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            AutoCalculateParam autoCalculateParam = new AutoCalculateParam();
            if (autoCalculateParam.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DirectoryInfo dirInfo = new DirectoryInfo(autoCalculateParam.AutoCalculateParamPath);
                if (nameList.Contains(dirInfo.Name))
                {
                    Calculate(dirInfo);
                }
                else
                {
                    CheckDirInfo(dirInfo);
                }

                DataManager.GetInstance().Save();
                MessageBox.Show("校准完成");
            }
        }

        /// <summary>
        /// Depth-first search: subfolders named after a gas are calculated and not descended into,
        /// others are searched further. Calculate and nested calls catch their own errors, so one
        /// bad subfolder does not stop its siblings.
        /// </summary>
        private void CheckDirInfo(DirectoryInfo dirInfo)
        {
            try
            {
                DirectoryInfo[] dirs = dirInfo.GetDirectories();
                List<DirectoryInfo> dirList = new List<DirectoryInfo>();
                dirList.AddRange(dirs);
                // Sorts oldest first by LastWriteTime; Calculate uses the same order, so folders
                // written later are processed later.
                dirList.Sort(delegate (DirectoryInfo a, DirectoryInfo b)
                {
                    if (a.LastWriteTime == b.LastWriteTime)
                    {
                        return 0;
                    }
                    else if (a.LastWriteTime > b.LastWriteTime)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                });
                foreach (DirectoryInfo info in dirList)
                {
                    if (nameList.Contains(info.Name))
                    {
                        Calculate(info);
                    }
                    else
                    {
                        CheckDirInfo(info);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("自动校准", ex.StackTrace);
                LogUtil.Error("自动校准", ex.Message);
            }
        }
        /// <summary>
        /// dirInfo is a gas folder whose subfolders are named by nominal concentration. The set of
        /// factors comes from the oldest subfolder's 参数\parms.json, keeping those whose statue is
        /// "1". Each subfolder then adds one nominal/measured pair per factor, and each factor gets
        /// a log-log fit plus linear fits for the high and low ranges.
        /// </summary>
        private void Calculate(DirectoryInfo dirInfo)
        {
            try
            {
                DirectoryInfo[] dirs = dirInfo.GetDirectories();

                List<DirectoryInfo> dirList = new List<DirectoryInfo>();
                dirList.AddRange(dirs);
                dirList.Sort(delegate (DirectoryInfo a, DirectoryInfo b)
                {
                    if (a.LastWriteTime == b.LastWriteTime)
                    {
                        return 0;
                    }
                    else if (a.LastWriteTime > b.LastWriteTime)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                });

                Dictionary<string, AutoCorrectList> fieldAutoList = new Dictionary<string, AutoCorrectList>();

                // With no subfolders the factor map stays empty and nothing is fitted or written.
                if (dirList.Count > 0)
                {
                    string originParamPath = dirList[0].FullName + "\\参数\\parms.json";
                    string paramsStr = File.ReadAllText(originParamPath);
                    walkParameter mWalkParam = JsonHelper.StringToObject<walkParameter>(paramsStr);

                    foreach (var item in mWalkParam.factorInfoList)
                    {
                        if (item.statue == "1")
                        {
                            if (!fieldAutoList.ContainsKey(item.name))
                            {
                                fieldAutoList.Add(item.name, new AutoCorrectList());
                            }
                        }
                    }
                }

                // A subfolder whose name does not parse as a number throws here and is skipped as
                // a whole. A failure on a later factor leaves the earlier factors' pairs already
                // added for that folder.
                foreach (DirectoryInfo info in dirList)
                {
                    try
                    {
                        double concen = double.Parse(info.Name);
                        foreach (var kv in fieldAutoList)
                        {
                            var path = info.FullName + "\\浓度信息\\VOC\\" + kv.Key + ".txt";
                            string[] allLines = File.ReadAllLines(path);
                            int readCount = 0;
                            double allConcen = 0;
                            // Reads backwards, skips blank lines and averages the fourth comma
                            // field of up to the last 10 lines. For example, three lines with 2, 4
                            // and 6 give 12 / 3 = 4. A file with no non-blank lines gives 0 / 0,
                            // which is NaN.
                            for (int i = allLines.Length - 1; i >= 0; i--)
                            {
                                var line = allLines[i];
                                if (string.IsNullOrEmpty(line))
                                {
                                    continue;
                                }
                                string[] arr = line.Split(',');
                                allConcen += double.Parse(arr[3]);
                                readCount++;
                                if (readCount == 10)
                                    break;
                            }
                            // The nominal value goes in yList and the measured average in xList,
                            // added together so the two lists stay index-aligned.
                            kv.Value.yList.Add(concen);
                            var index = acpDic[dirInfo.Name].nodeNameList.IndexOf(kv.Key);
                            kv.Value.xList.Add(allConcen / readCount);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Error("自动校准1", ex.StackTrace);
                        LogUtil.Error("自动校准1", ex.Message);
                    }
                }

                foreach (var kv in fieldAutoList)
                {
                    try
                    {
                        // If the gas has no entry, or the factor is not in nodeNameList (IndexOf
                        // gives -1), the lookups throw and the catch below skips just this factor.
                        var index = acpDic[dirInfo.Name].nodeNameList.IndexOf(kv.Key);

                        var count = acpDic[dirInfo.Name].nodeCountList[index];
                        ValueNode node = GlobalManager.GetInstance().ReturnValueNodeByName(kv.Key);
                        if (node == null)
                        {
                            continue;
                        }
                        if (kv.Value.yList == null || kv.Value.yList.Count == 0)
                        {
                            continue;
                        }
                        // Output goes under NDJZXS in a folder named after the node with dots
                        // removed, with a file named to the second, so two runs in the same second
                        // write to the same file.
                        string fileSave = Application.StartupPath + "\\NDJZXS\\" + node.name.Replace(".", "") + "\\";
                        if (!Directory.Exists(fileSave)) Directory.CreateDirectory(fileSave);
                        string savepath = fileSave + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                        string cstring = string.Empty;
                        List<double> x = new List<double>();
                        List<double> y = new List<double>();
                        // Only positive nominal values are used, because both axes are logged.
                        // Example: nominal 10, count 2, measured 40 gives x = ln 20 ≈ 3.00 and y =
                        // ln 40 ≈ 3.69. Each text line holds the measured and then the nominal
                        // value.
                        for (int i = 0; i < kv.Value.xList.Count; i++)
                        {
                            if (kv.Value.yList[i] > 0)
                            {
                                x.Add(Math.Log(kv.Value.yList[i] * count));
                                y.Add(Math.Log(kv.Value.xList[i]));
                                cstring += string.Format("{0} {1}\r\n", kv.Value.xList[i], kv.Value.yList[i]);
                            }
                        }
                        // abr[0] and abr[1] are stored as a and b, the relative coefficient as r,
                        // all with five decimals.
                        double[] abr = MathTool.MLR(1, y.ToArray(), x.ToArray());
                        double r = GlobalManager.GetInstance().CalculateRelativeCoefficient(y.ToArray(), x.ToArray());
                        node.SetProperty("a", abr[0].ToString("F5"));
                        node.SetProperty("b", abr[1].ToString("F5"));
                        node.SetProperty("r", r.ToString("F5"));
                        node.SetProperty("cstring", cstring);
                        File.WriteAllText(savepath, cstring);
                        #region 高浓度

                        string cstring_h = string.Empty;
                        List<double> x_h = new List<double>();
                        List<double> y_h = new List<double>();
                        string cstring_l = string.Empty;
                        List<double> x_l = new List<double>();
                        List<double> y_l = new List<double>();

                        // Splits at nominal 20: values ≥ 20 are high and ≤ 20 are low, so exactly
                        // 20 lands in both. Nominal 200, 160, 40, 20, 16 gives high 200, 160, 40,
                        // 20 and low 20, 16. These fits use unlogged values.
                        for (int i = 0; i < kv.Value.xList.Count; i++)
                        {
                            if (kv.Value.yList[i] >= 20)
                            {
                                x_h.Add(kv.Value.yList[i] * count);
                                y_h.Add(kv.Value.xList[i]);
                                cstring_h += string.Format("{0} {1}\r\n", kv.Value.xList[i], kv.Value.yList[i]);
                            }
                            if (kv.Value.yList[i] <= 20)
                            {
                                x_l.Add(kv.Value.yList[i] * count);
                                y_l.Add(kv.Value.xList[i]);
                                cstring_l += string.Format("{0} {1}\r\n", kv.Value.xList[i], kv.Value.yList[i]);
                            }
                        }
                        double[] abr_h = MathTool.MLR(1, y_h.ToArray(), x_h.ToArray());
                        double r_h = GlobalManager.GetInstance().CalculateRelativeCoefficient(y_h.ToArray(), x_h.ToArray());
                        node.SetProperty("a_h", abr_h[0].ToString("F5"));
                        node.SetProperty("b_h", abr_h[1].ToString("F5"));
                        node.SetProperty("r_h", r_h.ToString("F5"));
                        node.SetProperty("cstring_h", cstring_h);
                        // Evaluated at 20 × count, the split point in scaled units, and only when
                        // both coefficients are nonzero. Example: count 1, a 2, b 4 gives (20 − 4)
                        // / 2 = 8. Unlike the coefficients, it is stored with default formatting.
                        if (abr_h[0] != 0 && abr_h[1] != 0)
                        { 
                            double peak = (20*count - abr_h[1])/ abr_h[0];
                            node.SetProperty("fdPeak_h", peak.ToString());
                        }

                        // The high and low pairs are written to sibling folders with _h and _l
                        // suffixes.
                        fileSave = Application.StartupPath + "\\NDJZXS\\" + node.name.Replace(".", "") + "_h" + "\\";
                        if (!Directory.Exists(fileSave)) Directory.CreateDirectory(fileSave);
                        savepath = fileSave + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                        File.WriteAllText(savepath, cstring_h);

                        double[] abr_l = MathTool.MLR(1, y_l.ToArray(), x_l.ToArray());
                        double r_l = GlobalManager.GetInstance().CalculateRelativeCoefficient(y_l.ToArray(), x_l.ToArray());
                        node.SetProperty("a_l", abr_l[0].ToString("F5"));
                        node.SetProperty("b_l", abr_l[1].ToString("F5"));
                        node.SetProperty("r_l", r_l.ToString("F5"));
                        node.SetProperty("cstring_l", cstring_l);
                        if (abr_l[0] != 0 && abr_l[1] != 0)
                        {
                            double peak = (20 * count - abr_l[1]) / abr_l[0];
                            node.SetProperty("fdPeak_l", peak.ToString());
                        }

                        fileSave = Application.StartupPath + "\\NDJZXS\\" + node.name.Replace(".", "") + "_l" + "\\";
                        if (!Directory.Exists(fileSave)) Directory.CreateDirectory(fileSave);
                        savepath = fileSave + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                        File.WriteAllText(savepath, cstring_l);


                        #endregion
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Error("自动校准2", ex.StackTrace);
                        LogUtil.Error("自动校准2", ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("自动校准3", ex.StackTrace);
                LogUtil.Error("自动校准3", ex.Message);
            }
        }

        /// <summary>
        /// Writes every entry in the dictionary, including defaults created just by browsing gases,
        /// then has GlobalManager reload the settings.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string acpStr = JsonHelper.ObjectToString(this.acpDic);
            File.WriteAllText(this.acpPath, acpStr);
            GlobalManager.GetInstance().GetAutoCorrectParams();
            MessageBox.Show("配置保存成功");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The gp controls' Name values must stay "gp1" to "gp14" because
        /// InitGradsParam finds them by name. The batch combo and its label are hidden, so batchNo
        /// only changes through loaded or default data. Each panel adds its rows in reverse, so gp1
        /// and gp8 dock at the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnSave = new Button();
            this.button1 = new Button();
            this.btnNodeList = new Button();
            this.cbUsed = new CheckBox();
            this.label3 = new Label();
            this.cmbChannel = new ComboBox();
            this.label2 = new Label();
            this.cmbBatch = new ComboBox();
            this.label1 = new Label();
            this.cmbName = new ComboBox();
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.panel3 = new Panel();
            this.gp14 = new GradsParamControl();
            this.gp13 = new GradsParamControl();
            this.gp12 = new GradsParamControl();
            this.gp11 = new GradsParamControl();
            this.gp10 = new GradsParamControl();
            this.gp9 = new GradsParamControl();
            this.gp8 = new GradsParamControl();
            this.gp7 = new GradsParamControl();
            this.gp6 = new GradsParamControl();
            this.gp5 = new GradsParamControl();
            this.gp4 = new GradsParamControl();
            this.gp3 = new GradsParamControl();
            this.gp2 = new GradsParamControl();
            this.gp1 = new GradsParamControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnNodeList);
            this.panel1.Controls.Add(this.cbUsed);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbChannel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbBatch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbName);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(762, 42);
            this.panel1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(601, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(67, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(674, 10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(67, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "校准";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btnNodeList
            // 
            this.btnNodeList.Location = new Point(387, 10);
            this.btnNodeList.Name = "btnNodeList";
            this.btnNodeList.Size = new Size(67, 23);
            this.btnNodeList.TabIndex = 7;
            this.btnNodeList.Text = "因子列表";
            this.btnNodeList.UseVisualStyleBackColor = true;
            this.btnNodeList.Click += new EventHandler(this.btnNodeList_Click);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Location = new Point(311, 13);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new Size(72, 16);
            this.cbUsed.TabIndex = 6;
            this.cbUsed.Text = "是否使用";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new EventHandler(this.cbUsed_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(199, 14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "通道";
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            this.cmbChannel.Location = new Point(234, 10);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new Size(50, 20);
            this.cmbChannel.TabIndex = 4;
            this.cmbChannel.SelectedIndexChanged += new EventHandler(this.cmbChannel_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(502, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "批次";
            this.label2.Visible = false;
            // 
            // cmbBatch
            // 
            this.cmbBatch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBatch.FormattingEnabled = true;
            this.cmbBatch.Items.AddRange(new object[] { "1", "2" });
            this.cmbBatch.Location = new Point(535, 11);
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.Size = new Size(50, 20);
            this.cmbBatch.TabIndex = 2;
            this.cmbBatch.Visible = false;
            this.cmbBatch.SelectedIndexChanged += new EventHandler(this.cmbBatch_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "标气名称";
            // 
            // cmbName
            // 
            this.cmbName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Items.AddRange(new object[] { "BTX", "TO15", "PAMs", "有机胺", "有机硫", "OVOCs", "其他", "长三角因子" });
            this.cmbName.Location = new Point(65, 10);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new Size(121, 20);
            this.cmbName.TabIndex = 0;
            this.cmbName.SelectedIndexChanged += new EventHandler(this.cmbName_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(762, 263);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gp14);
            this.panel4.Controls.Add(this.gp13);
            this.panel4.Controls.Add(this.gp12);
            this.panel4.Controls.Add(this.gp11);
            this.panel4.Controls.Add(this.gp10);
            this.panel4.Controls.Add(this.gp9);
            this.panel4.Controls.Add(this.gp8);
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(390, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(372, 263);
            this.panel4.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gp7);
            this.panel3.Controls.Add(this.gp6);
            this.panel3.Controls.Add(this.gp5);
            this.panel3.Controls.Add(this.gp4);
            this.panel3.Controls.Add(this.gp3);
            this.panel3.Controls.Add(this.gp2);
            this.panel3.Controls.Add(this.gp1);
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(390, 263);
            this.panel3.TabIndex = 0;
            // 
            // gp14
            // 
            this.gp14.Dock = DockStyle.Top;
            this.gp14.Location = new Point(0, 210);
            this.gp14.Name = "gp14";
            this.gp14.Size = new Size(372, 35);
            this.gp14.TabIndex = 13;
            // 
            // gp13
            // 
            this.gp13.Dock = DockStyle.Top;
            this.gp13.Location = new Point(0, 175);
            this.gp13.Name = "gp13";
            this.gp13.Size = new Size(372, 35);
            this.gp13.TabIndex = 12;
            // 
            // gp12
            // 
            this.gp12.Dock = DockStyle.Top;
            this.gp12.Location = new Point(0, 140);
            this.gp12.Name = "gp12";
            this.gp12.Size = new Size(372, 35);
            this.gp12.TabIndex = 11;
            // 
            // gp11
            // 
            this.gp11.Dock = DockStyle.Top;
            this.gp11.Location = new Point(0, 105);
            this.gp11.Name = "gp11";
            this.gp11.Size = new Size(372, 35);
            this.gp11.TabIndex = 10;
            // 
            // gp10
            // 
            this.gp10.Dock = DockStyle.Top;
            this.gp10.Location = new Point(0, 70);
            this.gp10.Name = "gp10";
            this.gp10.Size = new Size(372, 35);
            this.gp10.TabIndex = 9;
            // 
            // gp9
            // 
            this.gp9.Dock = DockStyle.Top;
            this.gp9.Location = new Point(0, 35);
            this.gp9.Name = "gp9";
            this.gp9.Size = new Size(372, 35);
            this.gp9.TabIndex = 8;
            // 
            // gp8
            // 
            this.gp8.Dock = DockStyle.Top;
            this.gp8.Location = new Point(0, 0);
            this.gp8.Name = "gp8";
            this.gp8.Size = new Size(372, 35);
            this.gp8.TabIndex = 7;
            // 
            // gp7
            // 
            this.gp7.Dock = DockStyle.Top;
            this.gp7.Location = new Point(0, 210);
            this.gp7.Name = "gp7";
            this.gp7.Size = new Size(390, 35);
            this.gp7.TabIndex = 6;
            // 
            // gp6
            // 
            this.gp6.Dock = DockStyle.Top;
            this.gp6.Location = new Point(0, 175);
            this.gp6.Name = "gp6";
            this.gp6.Size = new Size(390, 35);
            this.gp6.TabIndex = 5;
            // 
            // gp5
            // 
            this.gp5.Dock = DockStyle.Top;
            this.gp5.Location = new Point(0, 140);
            this.gp5.Name = "gp5";
            this.gp5.Size = new Size(390, 35);
            this.gp5.TabIndex = 4;
            // 
            // gp4
            // 
            this.gp4.Dock = DockStyle.Top;
            this.gp4.Location = new Point(0, 105);
            this.gp4.Name = "gp4";
            this.gp4.Size = new Size(390, 35);
            this.gp4.TabIndex = 3;
            // 
            // gp3
            // 
            this.gp3.Dock = DockStyle.Top;
            this.gp3.Location = new Point(0, 70);
            this.gp3.Name = "gp3";
            this.gp3.Size = new Size(390, 35);
            this.gp3.TabIndex = 2;
            // 
            // gp2
            // 
            this.gp2.Dock = DockStyle.Top;
            this.gp2.Location = new Point(0, 35);
            this.gp2.Name = "gp2";
            this.gp2.Size = new Size(390, 35);
            this.gp2.TabIndex = 1;
            // 
            // gp1
            // 
            this.gp1.Dock = DockStyle.Top;
            this.gp1.Location = new Point(0, 0);
            this.gp1.Name = "gp1";
            this.gp1.Size = new Size(390, 35);
            this.gp1.TabIndex = 0;
            // 
            // AutoCorrectForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(762, 305);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "AutoCorrectForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "自动校准";
            this.Load += new EventHandler(this.AutoCorrectForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
