/*
 * Drives time-of-flight mass spectrum collection through one shared GlobalManager. Spectra read
 * from the collector are buffered TimeCount at a time, then summed, trimmed, baseline-shifted and
 * searched for peaks, and each enabled measure node's peak becomes a concentration that adds to a
 * TVOC total. Each cycle's results are appended to files under the run folder built by FileName,
 * and other methods read such files back into MassDatasList and NodeValueListDic. x_Deal_List,
 * chanelDic, chanelInfoDic, peakIndexes and NodeValueRTList carry state between steps. Initialize
 * must build the measure node lists before InitCircleDatas builds the axis and starts the timer,
 * and most settings are re-read from VarConfig on use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fpi.Data;
using Fpi.Data.Config;
using Fpi.Log;
using Fpi.Timers;
using Fpi.Util.Interfaces.Initialize;
using Fpi.Xml;
using FPI.DataCollector;
using FPI.GCDCollector;
using System.Data;
using System.Drawing;
using System.IO;
using TOFMS.DBApp;
using Fpi.UI.PC;
using System.Threading;
using Fpi.UI.PC.CustomControl;


namespace TOFMS.BuessinessApp
{
    /// <summary>
    /// Only GetInstance creates the object, since the constructor is private. Initialize fills the
    /// parameter dictionaries, selects the collector and builds the measure node lists.
    /// </summary>
    public class GlobalManager : IInitialization
    {
        /// <summary>
        /// Set by InitCircleDatas. FileName puts it in the run folder name and measures the day or
        /// hour splits from it, and SaveParmData writes it as startTime.
        /// </summary>
        public static DateTime StartCollectTime;
        /// <summary>
        /// Created and registered with TimerManager on the first InitCircleDatas, then reused,
        /// stopped and restarted on each later call; StopTimer stops it.
        /// </summary>
        private Fpi.Timers.Timer timer;
        /// <summary>
        /// Loaded from tws.txt by Initialize and keyed by node name. SetSelectedPeakIndex uses each
        /// entry to test one related mass, and a node found here is not checked against twsDic1.
        /// </summary>
        public Dictionary<string, TWSInfo> twsDic = new Dictionary<string, TWSInfo>();
        /// <summary>
        /// Loaded from tws1.txt. Each entry can name up to four related masses, and every one with
        /// a non-zero fdb must fall in its ratio band before any is marked.
        /// </summary>
        public Dictionary<string, TWSInfo1> twsDic1 = new Dictionary<string, TWSInfo1>();
        /// <summary>
        /// Filled by GetAutoCorrectParams (acpDic1 by GetAutoCorrectParams1) and null until that
        /// call succeeds.
        /// </summary>
        public Dictionary<string, AutoCorrectParams> acpDic;
        public Dictionary<string, AutoCorrectParams> acpDic1;
        /// <summary>
        /// Built on the first read of NameCommand from VoltageSequence; nameNodeID and
        /// nameCommandName come from other fields of the same entries.
        /// </summary>
        private Dictionary<string, byte> nameCommand;
        private Dictionary<string, string> nameNodeID;
        private Dictionary<string, string> nameCommandName;
        private Dictionary<string, string> nameCode;
        /// <summary>
        /// Filled by InitChanelInfoDic and written back by SaveChanelInfoDic; keys are the channel
        /// Index as text.
        /// </summary>
        public Dictionary<string, ChanelParams> channelInfosDic;
        /// <summary>
        /// Keyed by integer m/z formatted with two decimals, such as "78.00". A key holding more
        /// than one node makes SetShowName add the other names.
        /// </summary>
        public Dictionary<string, List<MeasureNode>> sameMolecularNodeDic;

        #region 读取数据文件存贮的质谱数据
         /// <summary>
         /// Holds the factor list of the last GetICDatasFromFileNew call.
         /// </summary>
         Dictionary<string, factorInfoA> cfactorInfoList = new Dictionary<string, factorInfoA>();
        public DataTable[] ConcScatterData = new DataTable[2];
        public DataTable[] ResidualOutDataTables = new DataTable[3];
        /// <summary>
        /// MassDatasList and MassDatasIndexList grow in step, so entry k of one describes entry k
        /// of the other. GetMassDatasFromFile appends to them and never clears them.
        /// </summary>
        public List<double[]> MassDatasList = new List<double[]>();
        public List<int[]> MassDatasIndexList = new List<int[]>();
        //完成读取
        public delegate void CompletedEventHandler();

        /// <summary>
        /// Keyed by factor key, plus a TVOC entry when a TVOC factor is enabled.
        /// GetICDatasFromFileNew only adds missing keys, so ClearValueList must run before a full
        /// reload.
        /// </summary>
        public Dictionary<string, List<NodeValue>> NodeValueListDic = new Dictionary<string, List<NodeValue>>();
        //包括tvoc
        /// <summary>
        /// 从数据文件读取整体质谱数据
        /// </summary>
        /// <param name="filename"></param>
        public void GetMassDatasFromFile(string filename)
        {
            // A missing file leaves both lists as they were.
            if (File.Exists(filename))
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // The loop ends only when a read hits the end of the stream. A record cut
                        // short there throws before either Add, so a partial last record is
                        // dropped.
                        while (true)
                        {
                            try
                            {

                                // The record layout here (int start, int end, int count, then
                                // count floats) must match what SaveMassData writes. Values are
                                // widened from float to double.
                                int startIndex = br.ReadInt32();
                                int endIndex = br.ReadInt32();
                                int length = br.ReadInt32();
                                double[] datas = new double[length];
                                for (int i = 0; i < length; i++)
                                {
                                    datas[i] = br.ReadSingle();
                                }
                                // Each index triple is {first channel, last channel, count}. A
                                // zero start is rebuilt from the end: with RecordSize 20000 and
                                // 19900 values the start becomes 101, and a zero end becomes
                                // RecordSize.
                                int[] index = new int[3] { startIndex == 0 ? (int)RecordSize - length + 1 : startIndex, endIndex == 0 ? (int)RecordSize : endIndex, length };
                                MassDatasIndexList.Add(index);
                                MassDatasList.Add(datas);
                            }
                            catch (EndOfStreamException ex)
                            {
                                break;
                            }

                        }
                    }
                }
            }
        }
        #endregion

        #region 读取数据文件存贮的浓度数据

        /// <summary>
        /// Rebuilds NodeValueListDic for the past run that peakFile points to. With recalculate set, or
        /// when a factor has no stored concentration file, values are recalculated from the
        /// per-mass peak files using the calibration in factorInfoList.
        /// </summary>
        public void GetICDatasFromFileNew(string peakFile, string unit, Dictionary<string, factorInfoA> factorInfoList, bool recalculate, float[] mList)
        {
            // Each factor is handled in its own try, so a parse error or a bad index drops that
            // factor's whole list (the Add comes last) while the other factors still load. A
            // failure outside the loop is only logged.
            cfactorInfoList = factorInfoList;
            try
            {
                bool hasTvoc = false;
                int valueCount = 0;
                List<NodeValue> tvocList = new List<NodeValue>();
                foreach (KeyValuePair<string, factorInfoA> factor in factorInfoList)
                {
                    try
                    {
                        // TVOC is never loaded from a file; it is rebuilt from the other factors
                        // further down. A factor already in the dictionary is not reloaded, so a
                        // reload with recalculate does not replace existing lists unless ClearValueList
                        // runs first.
                        if (factor.Value.name == TVOC || factor.Value.statue == "0" || NodeValueListDic.ContainsKey(factor.Key))
                        {
                            // Only an enabled TVOC factor (statue "1") triggers the TVOC rebuild
                            // below. A disabled factor also loses any list loaded earlier.
                            if (factor.Value.name == TVOC && factor.Value.statue == "1")
                            {
                                hasTvoc = true;
                            }
                            if (factor.Value.statue == "0" && NodeValueListDic.ContainsKey(factor.Key))
                            {
                                NodeValueListDic.Remove(factor.Key);
                            }
                            continue;
                        }
                        List<NodeValue> valueList = new List<NodeValue>();
                        // The run folder path must not itself contain "peak", because Replace
                        // rewrites every match in the whole path. A peak.txt in the peakDi folder
                        // maps to <factor name>.txt in the vocDi folder, the file SaveDatas
                        // appends to.
                        string concFile = peakFile.Replace("peak", factor.Value.name).Replace("峰信息", "浓度信息\\VOC");
                        if (!File.Exists(concFile) || recalculate)
                        {
                            // The per-mass file uses the rounded integer molecular, so molecular
                            // 78.1 gives 78.txt. This is the same name SaveICDatas writes from the
                            // channel key "78.00".
                            string molecularPeakFile = peakFile.Replace("peak", Convert.ToInt32(factor.Value.molecular).ToString());
                            if (!File.Exists(molecularPeakFile))
                            {
                                continue;
                            }
                            foreach (string line in File.ReadAllLines(molecularPeakFile))
                            {
                                // Each usable line is "peak;index", as SaveICDatas writes it.
                                if (string.IsNullOrEmpty(line) || !line.Contains(";"))
                                {
                                    continue;
                                }
                                string[] parts = line.Split(';');
                                double peakValue = 0d;
                                // A peak that does not parse stays 0, and GetNodeHisValue returns
                                // 0 for it.
                                double.TryParse(parts[0], out peakValue);
                                NodeValue nodeValue = new NodeValue();
                                nodeValue.name = factor.Value.name;
                                // The value comes out in ppb. It is converted only when the
                                // factor's node has a molwt; otherwise the ppb figure is stored
                                // under the requested unit label.
                                double value = GetNodeHisValue(factor.Value, peakValue);
                                if (unit != "ppb" && !string.IsNullOrEmpty(factor.Value.vnode.molwt))
                                {
                                    value = UnitManager.GetInstance().TransUnitValue(factor.Value.vnode, value, "ppb", unit);
                                }
                                nodeValue.value = value;
                                nodeValue.peakValue = peakValue;
                                nodeValue.peakIndex = int.Parse(parts[1]);
                                // mList is indexed by the stored peak index, so it must be the m/z
                                // axis of that run. An index past its end throws and the factor is
                                // dropped.
                                nodeValue.currentMolecular = mList[nodeValue.peakIndex];
                                nodeValue.color = factor.Value.color;
                                nodeValue.statue = factor.Value.statue;
                                nodeValue.sMolecular = Convert.ToInt32(factor.Value.molecular).ToString("F2");
                                nodeValue.unit = unit;
                                SetShowName(nodeValue);
                                valueList.Add(nodeValue);
                            }
                        }
                        else
                        {
                            // Lines here follow the five-field layout SaveDatas writes: ppb value,
                            // ug value, m/z, peak height, peak index. An eight-field line keeps
                            // the height in field 7 and takes the index from the same line number
                            // of the per-mass peak file.
                            string[] concLines = File.ReadAllLines(concFile);
                            string molecularPeakFile = peakFile.Replace("peak", Convert.ToInt32(factor.Value.molecular).ToString());
                            if (!File.Exists(molecularPeakFile))
                            {
                                continue;
                            }
                            string[] peakLines = File.ReadAllLines(molecularPeakFile);
                            for (int i = 0; i < concLines.Length; i++)
                            {
                                if (string.IsNullOrEmpty(concLines[i]) || !concLines[i].Contains(","))
                                {
                                    continue;
                                }
                                string[] parts = concLines[i].Split(',');
                                NodeValue nodeValue = new NodeValue();
                                nodeValue.name = factor.Value.name;
                                double value;
                                // Column 0 holds ppb and column 1 holds the ug value. ppm is ppb /
                                // 1000, and any other unit without "ug" is column 1 / 1000. For
                                // "12.5,40.1,..." unit ppm gives 0.0125 and a unit containing ug
                                // gives 40.1.
                                if (unit == "ppb")
                                {
                                    value = double.Parse(parts[0]);
                                }
                                else if (unit == "ppm")
                                {
                                    value = double.Parse(parts[0]) / 1000d;
                                }
                                else if (unit.Contains("ug"))
                                {
                                    value = double.Parse(parts[1]);
                                }
                                else
                                {
                                    value = double.Parse(parts[1]) / 1000d;
                                }
                                nodeValue.value = value;
                                // Other field counts leave peakValue, peakIndex and
                                // currentMolecular at their defaults.
                                if (parts.Length == 5)
                                {
                                    nodeValue.peakValue = double.Parse(parts[3]);
                                    nodeValue.peakIndex = (int)double.Parse(parts[4]);
                                    nodeValue.currentMolecular = double.Parse(parts[2]);
                                }
                                if (parts.Length == 8)
                                {
                                    nodeValue.peakValue = double.Parse(parts[7]);
                                    // Conc lines and peak lines are paired by position, so a blank
                                    // conc line still uses up a peak line. Both files must hold
                                    // one line per cycle in the same order.
                                    nodeValue.peakIndex = int.Parse(peakLines[i].Split(';')[1]);
                                    nodeValue.currentMolecular = double.Parse(parts[2]);
                                }
                                nodeValue.color = factor.Value.color;
                                nodeValue.statue = factor.Value.statue;
                                nodeValue.sMolecular = Convert.ToInt32(factor.Value.molecular).ToString("F2");
                                nodeValue.unit = unit;
                                valueList.Add(nodeValue);
                            }
                        }
                        if (!NodeValueListDic.ContainsKey(factor.Key))
                        {
                            NodeValueListDic.Add(factor.Key, valueList);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // valueCount ends as the count of the list the dictionary yields last. For each
                // index i, the TVOC value and peak are sums over every non-TVOC list long enough
                // to have index i: lists [1,2,3] and [4,5,6] give TVOC values [5,7,9].
                if (hasTvoc)
                {
                    foreach (KeyValuePair<string, List<NodeValue>> entry in NodeValueListDic)
                    {
                        valueCount = entry.Value.Count;
                    }
                    for (int i = 0; i < valueCount; i++)
                    {
                        double sumValue = 0d;
                        double sumPeak = 0d;
                        foreach (KeyValuePair<string, List<NodeValue>> entry in NodeValueListDic)
                        {
                            if (entry.Key == TVOC || i >= entry.Value.Count)
                            {
                                continue;
                            }
                            sumValue += entry.Value[i].value;
                            sumPeak += entry.Value[i].peakValue;
                        }
                        tvocList.Add(new NodeValue() { name = TVOC, showName = TVOC, value = sumValue, peakValue = sumPeak, statue = "1" });
                    }
                    // An existing TVOC list is replaced, not extended.
                    if (NodeValueListDic.ContainsKey(TVOC))
                    {
                        NodeValueListDic[TVOC] = tvocList;
                    }
                    else
                    {
                        NodeValueListDic.Add(TVOC, tvocList);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error(ex.Message);
            }

        }

        /// <summary>
        /// Full m/z axis from channel 0 to RecordSize - 1, built by InitCircleDatas.
        /// </summary>
        public List<float> x_Sourc_List = new List<float>();

        /// <summary>
        /// m/z axis from channel startPoint - 1 on. DealData trims each summed spectrum to its
        /// length, so index i of the spectrum, of peakIndexes and of chanelInfoDic all refer to
        /// x_Deal_List[i].
        /// </summary>
        public List<float> x_Deal_List = new List<float>();

        public List<float> y_Deal_List = new List<float>();

        /// <summary>
        /// Peak positions from the last SeekPeak call; SetSelectedPeakIndex does nothing beyond
        /// resetting TIC while this is null.
        /// </summary>
        public int[] peakIndexes = null;

        /// <summary>
        /// Sum of the peak heights of the measure nodes found in the current cycle. It is written
        /// to tic.txt and peak.txt and used as the TVOC peak value.
        /// </summary>
        public float TIC = 0F;

        #endregion

        public string MN = "";
        public bool VacuumOK = false;
        public Dictionary<string, channelInfoValue> chanelInfoDic = new Dictionary<string, channelInfoValue>();
        public string CollectType = "1";
        /// <summary>
        /// Number of spectra summed per cycle; InitCircleDatas sets it from GetTimeSpan.
        /// </summary>
        public int TimeCount = 1;
        public int timeSpan = 100;
        /// <summary>
        /// dataList buffers the spectra of the running cycle; datasList holds a full buffer only
        /// while DealData reads datasList[0].
        /// </summary>
        public List<float[]> dataList = new List<float[]>();
        public List<List<float[]>> datasList = new List<List<float[]>>();
        /// <summary>
        /// Index 0 holds the summed, trimmed, baseline-shifted spectrum of the last cycle, which
        /// SaveDatas saves.
        /// </summary>
        public List<List<float>> dealDataList = new List<List<float>>();
        /// <summary>
        /// Per-cycle results rebuilt by SetSelectedPeakIndex, with the TVOC entry inserted at index
        /// 0.
        /// </summary>
        public List<NodeValue> NodeValueRTList = new List<NodeValue>();
        /// <summary>
        /// Set to false by InitCircleDatas once the timer has started.
        /// </summary>
        public bool stopFlage = true;

        private string twsPath = Application.StartupPath + "\\params\\tws.txt";
        private string tws1Path = Application.StartupPath + "\\params\\tws1.txt";

        public IDataCollectorManager dataManger = null;
        public bool IsInitOK = true;
        private Dictionary<string, string> codeName = null;
        private string channelInfosPath = Application.StartupPath + "\\params\\chanelInfos.txt";
        public List<ChanelParams> channelInfosList = new List<ChanelParams>();
        public List<ChanelParams> channelInfosJQLXList = new List<ChanelParams>();
        public bool JQLX = false;
        public DTDState CurrFlag = DTDState.Maintain;
        private int nodeMaxID = -1;
        public List<SameM> sameMList = new List<SameM>();
        public List<string> molecularKeyList = new List<string>();
        public List<MeasureNode> measurenodeSortList = new List<MeasureNode>();
        public Dictionary<string, channelInfo> chanelDic = new Dictionary<string, channelInfo>();
        public DateTime OpenPidTime = DateTime.MinValue;
        public int PID_ID = 0;
        public double PIDTotolTime = 0d;
        public int PID_DETAIL_ID = 0;
        public DateTime OpenMCPTime = DateTime.MinValue;
        public int MCP_ID = 0;
        public double MCPTotolTime = 0d;
        public int MCP_DETAIL_ID = 0;

        /// <summary>
        /// Subfolders appended to FileName: paramerDi for parameters, peakDi for peak files, vocDi
        /// and comDi for concentrations, massDi for binary spectra. Each starts and ends with a
        /// backslash, so callers TrimEnd it when they need the folder path alone.
        /// </summary>
        public static string paramerDi = "\\参数\\";
        public static string peakDi = "\\峰信息\\";
        public static string vocDi = "\\浓度信息\\VOC\\";
        public static string comDi = "\\浓度信息\\常规因子\\";
        public static string massDi = "\\质谱图\\";
        public static string TVOC = "TVOC";
        private static string savePath = string.Empty;
        /// <summary>
        /// When true, FileName returns fileName as set, with no folder creation and no day or hour
        /// split.
        /// </summary>
        public static bool autoCorrect = false;
        public static string fileName = string.Empty;
        /// <summary>
        /// CollectIndex counts finished cycles since the run or the current split folder began;
        /// SaveDatas derives SaveCount from it, and SaveCount names the mass file.
        /// </summary>
        public static long CollectIndex = 0L;
        public static long SaveCount = 0L;
        /// <summary>
        /// Guards creation of the single instance.
        /// </summary>
        private static object syncObj = new object();
        private static GlobalManager instance = null;
        public static string processMessage = string.Empty;
        public static bool ProcessRunning = false;

        /// <summary>
        /// Raised after each cycle's data are processed and saved, before the buffer is reset.
        /// </summary>
        public static event CompletedEventHandler CompletedGetDatas;

        private GlobalManager()
        {
        }

        /// <summary>
        /// The lock makes concurrent first calls share one instance.
        /// </summary>
        public static GlobalManager GetInstance()
        {
            lock (syncObj)
            {
                if (instance == null)
                {
                    instance = new GlobalManager();
                }
            }
            return instance;
        }

        /// <summary>
        /// Each step is independent: a bad channel file or tws file is ignored and leaves the
        /// defaults, and the collector and measure node lists are still set up. Because twsDic is
        /// assigned before tws1.txt is read, a bad tws1.txt keeps the newly read twsDic.
        /// </summary>
        public void Initialize()
        {
            try
            {
                InitChanelInfoDic();
            }
            catch (Exception)
            {
            }
            try
            {
                twsDic = JsonHelper.StringToObject<Dictionary<string, TWSInfo>>(File.ReadAllText(twsPath));
                twsDic1 = JsonHelper.StringToObject<Dictionary<string, TWSInfo1>>(File.ReadAllText(tws1Path));
            }
            catch (Exception)
            {
            }
            // dataManger must be set before GetKsDatas is called. The measure node lists built
            // next are needed by SetSelectedPeakIndex, SaveParmData and SetShowName.
            dataManger = KeysightU5309AManager.GetInstance();
            InitSameMolecularNodeDic();
        }

        #region ini文件
        /// <summary>
        /// Needed before reloading a run, since GetICDatasFromFileNew skips factor keys already
        /// present.
        /// </summary>
        public void ClearValueList()
        {
            NodeValueListDic.Clear();
        }
        #endregion

        /// <summary>
        /// Each of these properties looks its node up on every access, and the as cast yields null
        /// if the id is missing or is not a ValueNode. 230 receives the TVOC results. 056 and 057
        /// form the position pair and 041 and 042 the wind pair that SaveDatas appends.
        /// </summary>
        public static ValueNode nodeTVOC
        {
            get { return DataManager.GetInstance().FindVarNode("230") as ValueNode; }
        }

        public static ValueNode node056
        {
            get { return DataManager.GetInstance().FindVarNode("056") as ValueNode; }
        }

        public static ValueNode node057
        {
            get { return DataManager.GetInstance().FindVarNode("057") as ValueNode; }
        }

        public static ValueNode node041
        {
            get { return DataManager.GetInstance().FindVarNode("041") as ValueNode; }
        }

        public static ValueNode node042
        {
            get { return DataManager.GetInstance().FindVarNode("042") as ValueNode; }
        }

        public static string SavePath
        {
            get
            {
                // The getter re-reads the setting on each access, so a value given to the setter
                // lasts only until the next read.
                savePath = VarConfig.GetValue("SavePath");
                return savePath;
            }
            set
            {
                savePath = value;
            }
        }

        public static string FileName
        {
            get
            {
                try
                {
                    // Reading FileName has side effects: it can create folders, reset CollectIndex
                    // and SaveCount, and write parameter files. Each read within a cycle may
                    // therefore land in a new split folder.
                    if (autoCorrect)
                    {
                        return fileName;
                    }
                    if (string.IsNullOrEmpty(fileName))
                    {
                        // The base folder is built once per run, after InitCircleDatas clears
                        // fileName, as <SavePath>\<start
                        // time>_<TestAddress>_<Operator>_<TestName>.
                        fileName = string.Format("{0}\\{1}_{2}_{3}_{4}", SavePath, StartCollectTime.ToString("yyyy年MM月dd日HH时mm分ss秒"), VarConfig.GetValue("TestAddress"), VarConfig.GetValue("Operator"), VarConfig.GetValue("TestName"));
                        if (!DirFileHelper.IsExistDirectory(fileName))
                        {
                            DirFileHelper.CreateDir(fileName);
                        }
                    }
                    string saveType = VarConfig.GetValue("SaveType");
                    // SaveType "1" starts a new folder per calendar day: a run started on day D
                    // and read on day D + 2 uses fileName_2. The read that creates the folder
                    // resets the counters and saves the parameters there.
                    if (saveType == "1")
                    {
                        TimeSpan span = DateTime.Now.Date - StartCollectTime.Date;
                        if (span.Days > 0)
                        {
                            string dayFileName = fileName + "_" + span.Days.ToString();
                            if (!DirFileHelper.IsExistDirectory(dayFileName))
                            {
                                CollectIndex = 0L;
                                SaveCount = 0L;
                                DirFileHelper.CreateDir(dayFileName);
                                // SaveParmData reads FileName itself. The folder already exists by
                                // then, so that inner read returns it without creating it again.
                                GetInstance().SaveParmData(dayFileName);
                            }
                            return dayFileName;
                        }
                    }
                    if (saveType == "2")
                    {
                        TimeSpan span = DateTime.Now.Date - StartCollectTime.Date;
                        // The hour count uses calendar days plus the difference in clock hours, so it
                        // steps on each clock hour and not each 60 minutes after the start. For
                        // example, a start at 09:50 gives 1 at 10:00, and one at 23:50 gives 1 at 00:10.
                        int hours = span.Days * 24 + (DateTime.Now.Hour - StartCollectTime.Hour);
                        if (hours > 0)
                        {
                            string hourFileName = fileName + "_" + hours.ToString();
                            if (!DirFileHelper.IsExistDirectory(hourFileName))
                            {
                                DirFileHelper.CreateDir(hourFileName);
                                CollectIndex = 0L;
                                SaveCount = 0L;
                                GetInstance().SaveParmData(hourFileName);
                            }
                            return hourFileName;
                        }
                    }
                }
                catch (Exception)
                {
                }
                // On the first day or hour, with a SaveType other than "1" or "2", or after any
                // exception, the base folder is returned.
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public static long RecordSize
        {
            get
            {
                // With DataManger "1" the size is SampleLength * 1250 rounded down to a multiple
                // of 32: SampleLength 10 gives 12500, then 12480. Otherwise it is SampleRate * 1e9
                // * SampleLength * 1e-6, so SampleRate 2 and SampleLength 10 give 20000. Missing
                // or non-numeric settings throw.
                if (VarConfig.GetValue("DataManger") == "1")
                {
                    long size = long.Parse(VarConfig.GetValue("SampleLength")) * 1250L;
                    size = size / 32L * 32L;
                    return size;
                }
                long rate = (long)(double.Parse(VarConfig.GetValue("SampleRate")) * 1e+09);
                return (long)(rate * long.Parse(VarConfig.GetValue("SampleLength")) * 1e-06);
            }
        }

        public int startPoint
        {
            get
            {
                // int.TryParse writes 0 on failure, so a missing value falls into the point <= 0
                // branch and gives 1. The result is 1-based.
                int point = 1;
                int.TryParse(VarConfig.GetValue("startpoint"), out point);
                if (point <= 0)
                {
                    point = 1;
                }
                return point;
            }
        }

        public int PeakThreshold
        {
            get
            {
                // A missing, non-numeric or non-positive setting gives 10.
                int threshold = 0;
                int.TryParse(VarConfig.GetValue("threshold"), out threshold);
                if (threshold <= 0)
                {
                    threshold = 10;
                }
                return threshold;
            }
        }

        public static int GetTimeSpan()
        {
            // int.TryParse writes 0 on failure, so a missing or non-integer timeNum, such as 1.5,
            // returns 0 rather than 1.
            int timeNum = 1;
            int.TryParse(VarConfig.GetValue("timeNum"), out timeNum);
            return timeNum;
        }

        public static int GetTimeCount()
        {
            // spectrumNum times timeNum, truncated: 10 and 1.5 give 15. Either setting missing
            // throws.
            return (int)(int.Parse(VarConfig.GetValue("spectrumNum")) * double.Parse(VarConfig.GetValue("timeNum")));
        }

        public static double SampleRate
        {
            // GetEquationResults divides a channel index by this to get t; a missing setting
            // throws.
            get { return double.Parse(VarConfig.GetValue("SampleRate")); }
        }

        public static float MZA
        {
            // MZA, MZB and MZC are the coefficients of m/z = MZA t^2 + MZB t + MZC; each is 0 when
            // missing or non-numeric.
            get
            {
                float value = 0f;
                float.TryParse(VarConfig.GetValue("mza"), out value);
                return value;
            }
        }

        public static float MZB
        {
            get
            {
                float value = 0f;
                float.TryParse(VarConfig.GetValue("mzb"), out value);
                return value;
            }
        }

        public static float MZC
        {
            get
            {
                float value = 0f;
                float.TryParse(VarConfig.GetValue("mzc"), out value);
                return value;
            }
        }

        public void InitCircleDatas(bool saveParam)
        {
            try
            {
                // Clearing fileName before StartCollectTime is reset makes the next FileName read
                // build a new run folder named with the new start time.
                fileName = string.Empty;
                x_Deal_List.Clear();
                x_Sourc_List.Clear();
                // x_Sourc_List covers every channel. x_Deal_List skips the first startPoint - 1
                // channels and also rebuilds chanelDic, with channel numbers counted from that
                // start.
                x_Sourc_List.AddRange(GetEquationResults(0, (int)RecordSize, false));
                x_Deal_List.AddRange(GetEquationResults(startPoint - 1, (int)RecordSize, true));
                datasList.Clear();
                dataList.Clear();
                // The cycle length comes from GetTimeSpan, the plain timeNum setting.
                timeSpan = GetTimeSpan();
                TimeCount = timeSpan;
                CollectIndex = 0L;
                SaveCount = 0L;
                StartCollectTime = DateTime.Now;
                // Without saveParam, the run folder is created by the first FileName read at save
                // time.
                if (saveParam)
                {
                    SaveParmData(FileName);
                    string vocPath = FileName + vocDi.TrimEnd('\\');
                    if (!Directory.Exists(vocPath))
                    {
                        Directory.CreateDirectory(vocPath);
                    }
                }
                if (timer == null)
                {
                    timer = new Fpi.Timers.Timer();
                    // The timer is configured once, with AutoGetDatasTimer as its action. Each
                    // call to this method restarts it with a 1000 ms span.
                    timer.SetTimerAction(new AutoGetDatasTimer());
                    timer.autoStart = false;
                    timer.runImmediately = true;
                    timer.weight = 10;
                    timer.priority = 1;
                    TimerManager.GetInstance().RegisterTimer(timer);
                }
                timer.timespan = 1000;
                timer.timerTrigger = null;
                if (timer.Alive)
                {
                    timer.Stop();
                }
                timer.Start();
                // stopFlage turns false only when every step above succeeded; an exception leaves
                // it unchanged and is logged.
                stopFlage = false;
            }
            catch (Exception ex)
            {
                LogUtil.Error("InitCircleDatas", ex.StackTrace);
                LogUtil.Error("InitCircleDatas", ex.Message);
            }
        }

        /// <summary>
        /// Each call reads one spectrum. The first TimeCount calls only fill dataList; the next one
        /// processes that full buffer and starts a new buffer with its own spectrum. With TimeCount
        /// 3, calls 1 to 3 fill the buffer, and call 4 processes spectra 1 to 3 and keeps spectrum
        /// 4. A failed read throws before any list changes.
        /// </summary>
        private void TimerReportCount_Tick(object sender)
        {
            try
            {
                float[] datas = GetKsDatas();
                if (dataList.Count < TimeCount)
                {
                    dataList.Add(datas);
                }
                else
                {
                    // datasList gets the buffer itself, not a copy, so DealData must read it
                    // before dataList.Clear below.
                    datasList.Add(dataList);
                    // A fresh chanelInfoDic is needed because SeekPeak fills it, and
                    // SetSelectedPeakIndex and SaveICDatas read it for this cycle only.
                    chanelInfoDic = new Dictionary<string, channelInfoValue>();
                    DealData();
                    SaveDatas();
                    // CollectIndex rises after SaveDatas, so the SaveCount used in this save comes
                    // from the count before this cycle.
                    CollectIndex++;
                    if (CompletedGetDatas != null)
                    {
                        CompletedGetDatas();
                    }
                    // Removing the processed buffer keeps datasList from growing across cycles.
                    if (datasList.Count > 0)
                    {
                        datasList.RemoveAt(0);
                    }
                    dataList.Clear();
                    dataList.Add(datas);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("TimeClick", ex.StackTrace);
                LogUtil.Error("TimeClick", ex.Message);
            }
        }

        public void StopTimer()
        {
            try
            {
                // Before the first InitCircleDatas the timer is null; the catch absorbs the
                // resulting exception.
                timer.Stop();
            }
            catch (Exception)
            {
            }
        }

        public void DealData()
        {
            // Sums the buffered spectra point by point, trims the front so the sum lines up with
            // x_Deal_List, and shifts it so its minimum is 0. It then finds peaks and computes
            // node values. The sum takes the length of the first spectrum, and a longer later
            // spectrum throws.
            dealDataList.Clear();
            List<float[]> spectra = null;
            List<float> sum = new List<float>();
            try
            {
                if (datasList.Count > 0)
                {
                    try
                    {
                        spectra = datasList[0];
                        sum = new List<float>();
                        for (int i = 0; i < spectra[0].Length; i++)
                        {
                            sum.Add(0f);
                        }
                        foreach (float[] spectrum in spectra)
                        {
                            for (int i = 0; i < spectrum.Length; i++)
                            {
                                sum[i] += spectrum[i];
                            }
                        }
                        // Trims from the front: with RecordSize 20000 and startPoint 101,
                        // x_Deal_List has 19900 points and the first 100 summed points are
                        // dropped.
                        while (sum.Count > x_Deal_List.Count)
                        {
                            sum.RemoveAt(0);
                        }
                        // Subtracting the minimum makes the lowest point exactly 0 and every other
                        // point non-negative, so PeakThreshold applies to heights above that
                        // floor.
                        float min = float.MaxValue;
                        for (int i = 0; i < sum.Count; i++)
                        {
                            min = Math.Min(min, sum[i]);
                        }
                        for (int i = 0; i < sum.Count; i++)
                        {
                            sum[i] -= min;
                        }
                        // SeekPeak fills chanelInfoDic with a peak height and index per m/z key of
                        // chanelDic and returns the peak positions.
                        peakIndexes = TOFMSArithmetic.SeekPeak(sum, chanelDic, chanelInfoDic, PeakThreshold);
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Error("DealData", ex.StackTrace);
                        LogUtil.Error("DealData", ex.Message);
                    }
                    // This block runs even if the previous one threw, using whatever sum and
                    // peakIndexes then hold.
                    try
                    {
                        dealDataList.Add(sum);
                        SetSelectedPeakIndex(chanelInfoDic);
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Error("DealData", ex.StackTrace);
                        LogUtil.Error("DealData", ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("DealData", ex.StackTrace);
                LogUtil.Error("DealData", ex.Message);
            }
        }

        public void SetSelectedPeakIndex(Dictionary<string, channelInfoValue> chanelInfoDic)
        {
            // Works in four passes: build one entry per enabled measure node, mark related masses
            // with isTWS from twsDic or twsDic1, turn each peak into a value, then add up TIC and
            // TVOC. TIC is reset first, so a null peakIndexes leaves TIC at 0 and NodeValueRTList
            // as the previous cycle left it.
            TIC = 0f;
            double tvocUg = 0d;
            double tvocPpb = 0d;
            string unit = VarConfig.GetValue("Unit");
            if (peakIndexes == null)
            {
                return;
            }
            NodeValueRTList.Clear();
            foreach (MeasureNode measureNode in measurenodeSortList)
            {
                // Every node is reset to 0 first, so a disabled or missing one shows 0 this cycle.
                measureNode.node.SetValue(0d);
                // Only nodes with a non-zero molecular and statue "1" take part.
                if (measureNode.molecular == 0d || measureNode.node.GetPropertyValue("statue") != "1")
                {
                    continue;
                }
                NodeValueRTList.Add(new NodeValue() { name = measureNode.node.name, currentMolecular = measureNode.molecular, sMolecular = Convert.ToInt32(measureNode.molecular).ToString("F2"), color = measureNode.color, unit = unit });
            }
            foreach (NodeValue item in NodeValueRTList)
            {
                ValueNode node = ReturnValueNodeByName(item.name);
                if (node == null || !chanelInfoDic.ContainsKey(item.sMolecular))
                {
                    continue;
                }
                // For a twsDic entry whose main peak is above minStrength, the related mass tws is
                // marked when its peak divided by this peak is below fdb% raised by valueOffset%.
                // With main peak 1000, fdb 20 and valueOffset 10 the limit is 0.22, so a related
                // peak of 150 (ratio 0.15) is marked and one of 300 is not.
                if (twsDic.ContainsKey(item.name))
                {
                    TWSInfo info = twsDic[node.name];
                    double peakValue = chanelInfoDic[item.sMolecular].peakValue;
                    if (peakValue > (double)info.minStrength)
                    {
                        string key = Convert.ToInt32(info.tws).ToString("F2");
                        if (chanelInfoDic.ContainsKey(key))
                        {
                            double ratio = chanelInfoDic[key].peakValue / peakValue;
                            double limit = (double)info.fdb / 100d * (1d + (double)info.valueOffset / 100d);
                            if (ratio < limit)
                            {
                                foreach (NodeValue other in NodeValueRTList)
                                {
                                    if (other.sMolecular == key)
                                    {
                                        other.isTWS = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    continue;
                }
                if (twsDic1.ContainsKey(item.name))
                {
                    TWSInfo1 info = twsDic1[node.name];
                    double peakValue = chanelInfoDic[item.sMolecular].peakValue;
                    if (peakValue > (double)info.minStrength)
                    {
                        // An fdb of zero counts as already met; with all four zero, no mass is
                        // tested or marked.
                        bool ok1 = info.fdb1 == decimal.Zero;
                        bool ok2 = info.fdb2 == decimal.Zero;
                        bool ok3 = info.fdb3 == decimal.Zero;
                        bool ok4 = info.fdb4 == decimal.Zero;
                        if (!(ok1 && ok2 && ok3 && ok4))
                        {
                            // Each related mass with fdb above zero must have a ratio strictly
                            // inside fdb% +- valueOffset%: fdb1 30 and valueOffset 10 give the
                            // band 0.27 to 0.33. A related mass missing from chanelInfoDic stays
                            // unmet, so nothing is marked.
                            double offset = (double)info.valueOffset / 100d;
                            string key1 = Convert.ToInt32(info.tws1).ToString("F2");
                            if (chanelInfoDic.ContainsKey(key1) && !ok1 && info.fdb1 > decimal.Zero)
                            {
                                double ratio = chanelInfoDic[key1].peakValue / peakValue;
                                double upper = (double)info.fdb1 / 100d * (1d + offset);
                                double lower = (double)info.fdb1 / 100d * (1d - offset);
                                if (ratio < upper && ratio > lower)
                                {
                                    ok1 = true;
                                }
                            }
                            string key2 = Convert.ToInt32(info.tws2).ToString("F2");
                            if (chanelInfoDic.ContainsKey(key2) && !ok2 && info.fdb2 > decimal.Zero)
                            {
                                double ratio = chanelInfoDic[key2].peakValue / peakValue;
                                double upper = (double)info.fdb2 / 100d * (1d + offset);
                                double lower = (double)info.fdb2 / 100d * (1d - offset);
                                if (ratio < upper && ratio > lower)
                                {
                                    ok2 = true;
                                }
                            }
                            string key3 = Convert.ToInt32(info.tws3).ToString("F2");
                            if (chanelInfoDic.ContainsKey(key3) && !ok3 && info.fdb3 > decimal.Zero)
                            {
                                double ratio = chanelInfoDic[key3].peakValue / peakValue;
                                double upper = (double)info.fdb3 / 100d * (1d + offset);
                                double lower = (double)info.fdb3 / 100d * (1d - offset);
                                if (ratio < upper && ratio > lower)
                                {
                                    ok3 = true;
                                }
                            }
                            string key4 = Convert.ToInt32(info.tws4).ToString("F2");
                            if (chanelInfoDic.ContainsKey(key4) && !ok4 && info.fdb4 > decimal.Zero)
                            {
                                double ratio = chanelInfoDic[key4].peakValue / peakValue;
                                double upper = (double)info.fdb4 / 100d * (1d + offset);
                                double lower = (double)info.fdb4 / 100d * (1d - offset);
                                if (ratio < upper && ratio > lower)
                                {
                                    ok4 = true;
                                }
                            }
                            // All four must be met before any related mass with fdb above zero is
                            // marked, and every entry with that m/z key is marked.
                            if (ok1 && ok2 && ok3 && ok4)
                            {
                                foreach (NodeValue other in NodeValueRTList)
                                {
                                    if ((other.sMolecular == key1 && info.fdb1 > decimal.Zero)
                                        || (other.sMolecular == key2 && info.fdb2 > decimal.Zero)
                                        || (other.sMolecular == key3 && info.fdb3 > decimal.Zero)
                                        || (other.sMolecular == key4 && info.fdb4 > decimal.Zero))
                                    {
                                        other.isTWS = true;
                                    }
                                }
                            }
                        }
                    }
                    continue;
                }
            }
            foreach (NodeValue item in NodeValueRTList)
            {
                ValueNode node = ReturnValueNodeByName(item.name);
                if (node == null || !chanelInfoDic.ContainsKey(item.sMolecular))
                {
                    continue;
                }
                // Peaks below PeakThreshold are set to 0 in chanelInfoDic itself, so SaveICDatas
                // later writes 0 for them as well.
                if (chanelInfoDic[item.sMolecular].peakValue < PeakThreshold)
                {
                    chanelInfoDic[item.sMolecular].peakValue = 0d;
                }
                item.peakIndex = chanelInfoDic[item.sMolecular].peakIndex;
                item.peakValue = chanelInfoDic[item.sMolecular].peakValue;
                // currentMolecular is the axis value at the detected peak, which may differ from
                // the node's configured molecular.
                item.currentMolecular = x_Deal_List[item.peakIndex];
                // SetNodeValue also writes the value into the node, so a node marked isTWS keeps
                // that written value while its list entry shows 0.
                item.value = SetNodeValue(node, item.peakValue, true);
                // A marked mass shows 0 and adds 0 to both TVOC sums.
                if (item.isTWS)
                {
                    item.value = 0d;
                }
                try
                {
                    // value_ug = molwt * ppb / 22.4, so molwt 78 and 10 ppb give 34.82. A molwt
                    // that does not parse leaves value_ug unchanged.
                    item.value_ug = double.Parse(node.molwt) * item.value / 22.4;
                }
                catch (Exception)
                {
                }
                // TIC adds the peak height of every entry that has a channel, marked entries
                // included.
                TIC += (float)item.peakValue;
                tvocPpb += item.value;
                tvocUg += item.value_ug;
                SetShowName(item);
            }
            NodeValue tvoc = new NodeValue() { name = TVOC, showName = TVOC, color = Color.Red, peakValue = TIC, unit = unit, value = tvocPpb, value_ug = tvocUg };
            // The TVOC node takes the ppb sum only for unit "ppb", and the ug sum for any other
            // unit.
            nodeTVOC.SetValue(unit == "ppb" ? tvoc.value : tvoc.value_ug);
            nodeTVOC.SetProperty("tvoc_ppb", tvocPpb.ToString("F2"));
            nodeTVOC.SetProperty("tvoc_ug", tvocUg.ToString("F2"));
            // TVOC goes first, so the list begins with it after a full pass.
            NodeValueRTList.Insert(0, tvoc);
        }

        private void SetShowName(NodeValue item)
        {
            // When the node's m/z key holds more than one node, the other names are listed after
            // its own: A in a group with B and C shows as A(B,C).
            if (sameMolecularNodeDic.ContainsKey(item.sMolecular) && sameMolecularNodeDic[item.sMolecular].Count > 1)
            {
                item.showName = item.name + "(";
                foreach (MeasureNode measureNode in sameMolecularNodeDic[item.sMolecular])
                {
                    if (measureNode.node.name != item.name)
                    {
                        item.showName += string.Format("{0},", measureNode.node.name);
                    }
                }
                item.showName = item.showName.TrimEnd(',');
                item.showName += ")";
            }
            else
            {
                item.showName = item.name;
            }
        }

        public void SaveDatas()
        {
            // Writes one line per cycle into each result file. dealDataList[0] must exist; if
            // DealData did not add it, the exception is caught and nothing of this cycle is saved.
            try
            {
                // The value is 1 for cycles 0 to 99, 2 for cycles 100 to 199, and so on. It sets
                // which mass file SaveMassData appends to.
                SaveCount = CollectIndex / 100L + 1L;
                // SaveMass "1" adds the binary spectrum; the peak files follow either way.
                if (VarConfig.GetValue("SaveMass") == "1")
                {
                    SaveMassData(dealDataList[0]);
                }
                SaveICDatas(peakIndexes, dealDataList[0], chanelInfoDic);
                // datetime.txt gets the time stamp of each saved cycle.
                string file = FileName + vocDi + "datetime.txt";
                File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n");
                double value056 = node056.GetValue();
                double value057 = node057.GetValue();
                // The TVOC and TIC lines end in the 056 and 057 values and the 041 and 042 values,
                // as "value,056,057,041,042".
                string position = string.Format("{0},{1}", value056, value057);
                string wind = string.Format(",{0},{1}", node041.GetValue(), node042.GetValue());
                // The ppb and ug TVOC strings come from the properties SetSelectedPeakIndex wrote
                // this cycle.
                try
                {
                    file = FileName + vocDi + "ppb_tvoc.txt";
                    string tvocPpb = nodeTVOC.GetPropertyValue("tvoc_ppb");
                    File.AppendAllText(file, tvocPpb + "," + position + wind + "\r\n");
                    file = FileName + vocDi + "ug_tvoc.txt";
                    string tvocUg = nodeTVOC.GetPropertyValue("tvoc_ug");
                    File.AppendAllText(file, tvocUg + "," + position + wind + "\r\n");
                }
                catch (Exception)
                {
                }
                try
                {
                    file = FileName + vocDi + "tvoc.txt";
                    string tvoc = nodeTVOC.GetValue().ToString("F2") + "," + position + wind;
                    File.AppendAllText(file, tvoc + "\r\n");
                    file = FileName + vocDi + "tic.txt";
                    File.AppendAllText(file, TIC.ToString("F2") + "," + position + wind + "\r\n");
                }
                catch (Exception)
                {
                }
                foreach (NodeValue item in NodeValueRTList)
                {
                    if (item.name == TVOC)
                    {
                        continue;
                    }
                    // Each node file gets "value,value_ug,m/z,peak height,peak index", the
                    // five-field layout GetICDatasFromFileNew reads back. A node without a channel
                    // this cycle still gets a line with the entry's defaults.
                    file = FileName + vocDi + item.name + ".txt";
                    string line = string.Empty;
                    try
                    {
                        line = string.Format("{0},{1},{2},{3},{4}", item.value, item.value_ug, item.currentMolecular, item.peakValue, item.peakIndex);
                    }
                    catch (Exception)
                    {
                    }
                    File.AppendAllText(file, line + "\r\n");
                }
                try
                {
                    // normalID lists node ids separated by ';'. Each node's value goes to
                    // comDi\<name>.txt as "value,056,057", with NaN written as 0. An id with no
                    // node throws and stops the remaining ids.
                    string[] ids = VarConfig.GetValue("normalID").Split(';');
                    Directory.CreateDirectory(FileName + comDi.TrimEnd('\\'));
                    foreach (string id in ids)
                    {
                        if (string.IsNullOrEmpty(id))
                        {
                            continue;
                        }
                        ValueNode node = DataManager.GetInstance().FindVarNode(id) as ValueNode;
                        file = FileName + comDi + node.name + ".txt";
                        double value = node.GetValue();
                        if (double.IsNaN(value))
                        {
                            value = 0d;
                        }
                        File.AppendAllText(file, value.ToString("F2") + "," + position + "\r\n");
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.Error("SaveDatas", ex.StackTrace);
                    LogUtil.Error("SaveDatas", ex.Message);
                }
                DateTime now = DateTime.Now;
                // The database write is given DataNodeList and MN.
                if (VarConfig.GetValue("SaveToDB") == "1")
                {
                    SaveDataHelper.WriteCycleDataToDb1(now, DataNodeList, MN);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("SaveDatas", ex.StackTrace);
                LogUtil.Error("SaveDatas", ex.Message);
            }
        }

        public void SaveParmData(string newfileName)
        {
            // The vocDi folder is created under the current FileName, while both parameter files
            // go under newfileName.
            string vocPath = FileName + vocDi.TrimEnd('\\');
            if (!Directory.Exists(vocPath))
            {
                Directory.CreateDirectory(vocPath);
            }
            try
            {
                // parms.txt holds timeNum and the three coefficients as "time:..;a:..;b:..;c:..;",
                // written from the raw setting text.
                string parms = string.Format("time:{0};a:{1};b:{2};c:{3};", VarConfig.GetValue("timeNum"), VarConfig.GetValue("mza"), VarConfig.GetValue("mzb"), VarConfig.GetValue("mzc"));
                string parmsFile = newfileName + paramerDi + "parms.txt";
                FileOperateHelper.WriteFile(parmsFile, parms);
            }
            catch (Exception ex)
            {
                LogUtil.Error("SaveParmData", ex.StackTrace);
                LogUtil.Error("SaveParmData", ex.Message);
            }
            try
            {
                // walkParameter records what a reload needs to rebuild the axis and values: the
                // coefficients as numbers and as text, startPoint, RecordSize, the point count of
                // x_Deal_List, and each measure node's calibration. float.Parse on timeNum throws
                // when it is missing, which skips the JSON file.
                walkParameter parameter = new walkParameter()
                {
                    unit = VarConfig.GetValue("Unit"),
                    startTime = StartCollectTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    walkSpan = float.Parse(VarConfig.GetValue("timeNum")),
                    MZA = MZA,
                    MZB = MZB,
                    MZC = MZC,
                    startPoint = startPoint,
                    RecordSize = (int)RecordSize,
                    pointCount = x_Deal_List.Count,
                    CollectType = CollectType,
                    sameMList = sameMList,
                    factorInfoList = new List<factorInfo>()
                };
                parameter.MZA_str = VarConfig.GetValue("mza");
                parameter.MZB_str = VarConfig.GetValue("mzb");
                parameter.MZC_str = VarConfig.GetValue("mzc");
                foreach (MeasureNode measureNode in measurenodeSortList)
                {
                    factorInfo info = new factorInfo() { name = measureNode.node.name, id = measureNode.node.id, molecular = measureNode.molecular };
                    string a = measureNode.node.GetPropertyValue("a");
                    string b = measureNode.node.GetPropertyValue("b");
                    // Each coefficient pair is read only when its a value is set; a b that does
                    // not parse becomes 0.
                    if (!string.IsNullOrEmpty(a))
                    {
                        double.TryParse(a, out info.a);
                        double.TryParse(b, out info.b);
                    }
                    string aHigh = measureNode.node.GetPropertyValue("a_h");
                    string bHigh = measureNode.node.GetPropertyValue("b_h");
                    if (!string.IsNullOrEmpty(aHigh))
                    {
                        double.TryParse(aHigh, out info.a_h);
                        double.TryParse(bHigh, out info.b_h);
                    }
                    string aLow = measureNode.node.GetPropertyValue("a_l");
                    string bLow = measureNode.node.GetPropertyValue("b_l");
                    if (!string.IsNullOrEmpty(aLow))
                    {
                        double.TryParse(aLow, out info.a_l);
                        double.TryParse(bLow, out info.b_l);
                    }
                    info.fd = measureNode.node.GetPropertyValue("fd");
                    info.statue = measureNode.node.GetPropertyValue("statue");
                    parameter.factorInfoList.Add(info);
                }
                string json = JsonHelper.ObjectToString<walkParameter>(parameter);
                string jsonFile = newfileName + paramerDi + "parms.json";
                FileOperateHelper.WriteFile(jsonFile, json);
            }
            catch (Exception)
            {
            }
        }

        public void SaveMassData(List<float> datas)
        {
            try
            {
                // Writes one record: int startPoint, int RecordSize, int count, then count floats,
                // 12 + 4 * count bytes in all, so 19900 points give 79612 bytes.
                // GetMassDatasFromFile reads the same layout back.
                if (!Directory.Exists(FileName + massDi))
                {
                    Directory.CreateDirectory(FileName + massDi);
                }
                // SaveCount rises by one for every 100 cycles, so each .tofms file collects the
                // spectra of one block of 100 cycles, appended one after another.
                string file = FileName + massDi + string.Format("{0}", SaveCount) + ".tofms";
                List<byte> bytes = new List<byte>();
                bytes.AddRange(BitConverter.GetBytes(startPoint));
                bytes.AddRange(BitConverter.GetBytes((int)RecordSize));
                bytes.AddRange(BitConverter.GetBytes(datas.Count));
                for (int i = 0; i < datas.Count; i++)
                {
                    bytes.AddRange(BitConverter.GetBytes(datas[i]));
                }
                FileOperateHelper.CreateFile(file, bytes.ToArray());
            }
            catch (Exception ex)
            {
                LogUtil.Error("SaveMassData", ex.StackTrace);
                LogUtil.Error("SaveMassData", ex.Message);
            }
        }

        public void SaveICDatas(int[] peakIndexes, List<float> datas, Dictionary<string, channelInfoValue> chanelInfoDic)
        {
            try
            {
                // peak.txt holds TIC followed by "=index,height" for each peak, for example
                // "1234.50=120,56.20=340,12.00".
                string file = FileName + peakDi + "peak.txt";
                string text = TIC.ToString("F2");
                if (peakIndexes != null)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append(text);
                    for (int i = 0; i < peakIndexes.Length; i++)
                    {
                        int index = peakIndexes[i];
                        // Each peak index must lie within datas, the trimmed sum. One outside it
                        // throws, and peak.txt is not written.
                        text = string.Format("={0},{1}", index, datas[index].ToString("F2"));
                        builder.Append(text);
                    }
                    FileOperateHelper.WriteFile(file, builder.ToString());
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("SaveICDatas", ex.StackTrace);
                LogUtil.Error("SaveICDatas", ex.Message);
            }
            // This loop is outside the try, so an error here goes to SaveDatas. Key "78.00"
            // becomes 78.txt holding "height;index", the format GetICDatasFromFileNew parses.
            foreach (KeyValuePair<string, channelInfoValue> item in chanelInfoDic)
            {
                string molecular = ((int)double.Parse(item.Key)).ToString();
                string file = FileName + peakDi + molecular + ".txt";
                string text = item.Value.peakValue.ToString("F2") + ";" + item.Value.peakIndex.ToString();
                FileOperateHelper.WriteFile(file, text);
            }
        }

        public float[] GetKsDatas()
        {
            List<float> result = new List<float>();
            try
            {
                // GetChannelData is asked for RecordSize points, and each is narrowed to float.
                // The count the collector returns sets the spectrum length.
                List<double> datas = dataManger.GetChannelData(RecordSize);
                foreach (double data in datas)
                {
                    result.Add((float)data);
                }
            }
            catch (Exception ex)
            {
                // A failed read is logged and passed on, so the tick adds no spectrum.
                LogUtil.Error("GetKsDatas", ex.StackTrace);
                LogUtil.Error("GetKsDatas", ex.Message);
                throw;
            }
            return result.ToArray();
        }

        public double DeductBlank(string nodeId, double peakValue)
        {
            // Only the exact text "true" enables deduction. The blank file is re-read on each
            // call, and each line is "m/z;peak"; the first line within 0.3 of the node's molecular
            // is subtracted, with a floor at 0. Node molecular 78.05 and a line "78.1;15" turn
            // peak 100 into 85. Any error is logged and the peak is returned unchanged.
            if (VarConfig.GetValue("UseBlank") == "true")
            {
                try
                {
                    string[] lines = File.ReadAllLines(VarConfig.GetValue("Blank"));
                    string molecular = ReturnValueNodeById(nodeId).GetPropertyValue("molecular");
                    foreach (string line in lines)
                    {
                        if (string.IsNullOrEmpty(line))
                        {
                            continue;
                        }
                        string[] parts = line.Split(';');
                        if (Math.Abs(double.Parse(parts[0]) - double.Parse(molecular)) < 0.3)
                        {
                            peakValue -= double.Parse(parts[1]);
                            if (peakValue < 0d)
                            {
                                peakValue = 0d;
                            }
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.Error(ex.Message);
                }
            }
            return peakValue;
        }

        public double GetMaxValue(double[] vList)
        {
            // An empty array returns double.MinValue.
            double max = double.MinValue;
            foreach (double v in vList)
            {
                if (v > max)
                {
                    max = v;
                }
            }
            return max;
        }

        public Bitmap CreateImage(Color color, int width, int height)
        {
            // The bitmap is filled with one colour; the caller owns it and must dispose it.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(color))
            {
                graphics.FillRectangle(brush, 0, 0, width, height);
            }
            return bitmap;
        }

        public double CalculateRelativeCoefficient(double[] xList, double[] yList)
        {
            // Pearson correlation of the two series; fewer than two points or different lengths
            // return 0.
            if (xList == null || xList.Length <= 1 || yList == null || yList.Length != xList.Length)
            {
                return 0d;
            }
            int count = xList.Length;
            double sumX = 0d;
            double sumY = 0d;
            double sumXY = 0d;
            double sumXX = 0d;
            double sumYY = 0d;
            for (int i = 0; i < count; i++)
            {
                sumX += xList[i];
                sumY += yList[i];
                sumXY += xList[i] * yList[i];
                sumXX += xList[i] * xList[i];
                sumYY += yList[i] * yList[i];
            }
            // sumX and sumY become means here, which the formula below relies on. For x = [1,2,3]
            // and y = [2,4,6] the numerator is 28 - 24 = 4 and the denominator sqrt(2 * 8) = 4,
            // giving 1. A constant series makes the denominator 0.
            sumX /= count;
            sumY /= count;
            return (sumXY - count * sumX * sumY) / Math.Sqrt((sumXX - count * sumX * sumX) * (sumYY - count * sumY * sumY));
        }

        public float[] GetEquationResults(int start, int end, bool initChanel)
        {
            // Maps channels start to end - 1 to m/z with t = i / SampleRate and m/z = MZA t^2 +
            // MZB t + MZC, re-reading the settings at each channel. With initChanel, chanelDic is
            // replaced, and each rounded m/z key gets the first and last channel, counted from
            // start, that round to it.
            List<float> result = new List<float>();
            if (initChanel)
            {
                chanelDic = new Dictionary<string, channelInfo>();
            }
            for (int i = start; i < end; i++)
            {
                double t = i / SampleRate;
                double mz = Math.Pow(t, 2d) * MZA + MZB * t + MZC;
                result.Add((float)mz);
                if (initChanel)
                {
                    // Convert.ToInt32 rounds halves to even, so 78.5 maps to "78.00" and 79.5 to
                    // "80.00". A key met at only one channel keeps endChanel at its default.
                    string key = Convert.ToInt32(mz).ToString("F2");
                    if (chanelDic.ContainsKey(key))
                    {
                        chanelDic[key].endChanel = i - start;
                    }
                    else
                    {
                        chanelDic.Add(key, new channelInfo() { molecular = key, startChanel = i - start });
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same mapping with explicit coefficients instead of the MZA, MZB and MZC settings;
        /// initChanel still replaces the shared chanelDic.
        /// </summary>
        public float[] GetEquationResults(int start, int end, bool initChanel, double a, double b, double c)
        {
            List<float> result = new List<float>();
            if (initChanel)
            {
                chanelDic = new Dictionary<string, channelInfo>();
            }
            for (int i = start; i < end; i++)
            {
                double t = i / SampleRate;
                double mz = Math.Pow(t, 2d) * a + b * t + c;
                result.Add((float)mz);
                if (initChanel)
                {
                    string key = Convert.ToInt32(mz).ToString("F2");
                    if (chanelDic.ContainsKey(key))
                    {
                        chanelDic[key].endChanel = i - start;
                    }
                    else
                    {
                        chanelDic.Add(key, new channelInfo() { molecular = key, startChanel = i - start });
                    }
                }
            }
            return result.ToArray();
        }

        public double[] TranslateFloatToDouble(float[] fList)
        {
            // A null array gives an empty one; the values are widened to double.
            if (fList == null)
            {
                return new double[0];
            }
            double[] doubleList = new double[fList.Length];
            for (int i = 0; i < fList.Length; i++)
            {
                doubleList[i] = fList[i];
            }
            return doubleList;
        }

        public void GetAutoCorrectParams()
        {
            // A missing file gives an empty dictionary. A file that fails to read or parse is
            // logged and leaves acpDic as it was, null if never loaded.
            string file = Application.StartupPath + "\\params\\autoCorrectParams.txt";
            try
            {
                string text = string.Empty;
                if (File.Exists(file))
                {
                    text = File.ReadAllText(file);
                    acpDic = JsonHelper.StringToObject<Dictionary<string, AutoCorrectParams>>(text);
                }
                else
                {
                    acpDic = new Dictionary<string, AutoCorrectParams>();
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("AutoCorrectParams", ex.Message);
                LogUtil.Error("AutoCorrectParams", ex.StackTrace);
            }
        }

        public void GetAutoCorrectParams1()
        {
            // Same as GetAutoCorrectParams, for autoCorrectParams1.txt and acpDic1.
            string file = Application.StartupPath + "\\params\\autoCorrectParams1.txt";
            try
            {
                string text = string.Empty;
                if (File.Exists(file))
                {
                    text = File.ReadAllText(file);
                    acpDic1 = JsonHelper.StringToObject<Dictionary<string, AutoCorrectParams>>(text);
                }
                else
                {
                    acpDic1 = new Dictionary<string, AutoCorrectParams>();
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("AutoCorrectParams", ex.Message);
                LogUtil.Error("AutoCorrectParams", ex.StackTrace);
            }
        }

        public Dictionary<string, byte> NameCommand
        {
            get
            {
                // Rebuilt only while null, so an empty result stays cached; NameNodeID and
                // NameCommandName also rebuild while empty.
                if (nameCommand == null)
                {
                    GetVoltageSequenceNameCommand();
                }
                return nameCommand;
            }
        }

        public Dictionary<string, byte> GetVoltageSequenceNameCommand()
        {
            // VoltageSequence holds ';'-separated entries of ','-separated fields: node id,
            // command byte in hex, name, command name. An entry "101,0A,V1,X" adds V1 -> 0x0A
            // here, V1 -> "101" in nameNodeID and V1 -> "X" in nameCommandName. Entries with too
            // few fields, bad hex or a repeated name throw inside the try and are skipped, so the
            // first of a repeated name is kept.
            nameCommand = new Dictionary<string, byte>();
            string sequence = VarConfig.GetValue("VoltageSequence");
            if (!string.IsNullOrEmpty(sequence))
            {
                foreach (string item in sequence.Split(';'))
                {
                    string[] parts = item.Split(',');
                    try
                    {
                        nameCommand.Add(parts[2], byte.Parse(parts[1], System.Globalization.NumberStyles.HexNumber));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return nameCommand;
        }

        public Dictionary<string, string> NameNodeID
        {
            get
            {
                if (nameNodeID == null || nameNodeID.Count == 0)
                {
                    GetVoltageSequenceNameNodeID();
                }
                return nameNodeID;
            }
        }

        public Dictionary<string, string> GetVoltageSequenceNameNodeID()
        {
            // Uses fields 2 and 0 of each VoltageSequence entry, skipping entries that fail.
            nameNodeID = new Dictionary<string, string>();
            string sequence = VarConfig.GetValue("VoltageSequence");
            if (!string.IsNullOrEmpty(sequence))
            {
                foreach (string item in sequence.Split(';'))
                {
                    string[] parts = item.Split(',');
                    try
                    {
                        nameNodeID.Add(parts[2], parts[0]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return nameNodeID;
        }

        public Dictionary<string, string> NameCommandName
        {
            get
            {
                if (nameCommandName == null || nameCommandName.Count == 0)
                {
                    GetVoltageSequenceNameCommandName();
                }
                return nameCommandName;
            }
        }

        public Dictionary<string, string> GetVoltageSequenceNameCommandName()
        {
            // Uses fields 2 and 3, so an entry with only three fields is skipped here, though it
            // can still appear in the other two maps.
            nameCommandName = new Dictionary<string, string>();
            string sequence = VarConfig.GetValue("VoltageSequence");
            if (!string.IsNullOrEmpty(sequence))
            {
                foreach (string item in sequence.Split(';'))
                {
                    string[] parts = item.Split(',');
                    try
                    {
                        nameCommandName.Add(parts[2], parts[3]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return nameCommandName;
        }

        public Dictionary<string, string> NameCode
        {
            get
            {
                // NameCode and CodeName hold the same 13 pairs in opposite directions and must be
                // edited together.
                if (nameCode == null)
                {
                    nameCode = new Dictionary<string, string>();
                    nameCode.Add("中低压1", "09");
                    nameCode.Add("中低压2", "0a");
                    nameCode.Add("中低压3", "0b");
                    nameCode.Add("中低压4", "0c");
                    nameCode.Add("中低压5", "0d");
                    nameCode.Add("中低压6", "0e");
                    nameCode.Add("中低压7", "0f");
                    nameCode.Add("中低压8", "10");
                    nameCode.Add("中低压9", "11");
                    nameCode.Add("中低压10", "12");
                    nameCode.Add("中低压11", "13");
                    nameCode.Add("中低压12", "14");
                    nameCode.Add("中低压13", "15");
                }
                return nameCode;
            }
        }

        public Dictionary<string, string> CodeName
        {
            get
            {
                if (codeName == null)
                {
                    codeName = new Dictionary<string, string>();
                    codeName.Add("09", "中低压1");
                    codeName.Add("0a", "中低压2");
                    codeName.Add("0b", "中低压3");
                    codeName.Add("0c", "中低压4");
                    codeName.Add("0d", "中低压5");
                    codeName.Add("0e", "中低压6");
                    codeName.Add("0f", "中低压7");
                    codeName.Add("10", "中低压8");
                    codeName.Add("11", "中低压9");
                    codeName.Add("12", "中低压10");
                    codeName.Add("13", "中低压11");
                    codeName.Add("14", "中低压12");
                    codeName.Add("15", "中低压13");
                }
                return codeName;
            }
        }

        /// <summary>
        /// These helpers show a modal message box and return the button pressed; QuestionMessage
        /// offers Yes and No, the others only OK.
        /// </summary>
        public static DialogResult InfoMessage(string info)
        {
            return MessageBox.Show(info, "系统信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult WarnMessage(Exception ex)
        {
            return MessageBox.Show(ex.Message, "警告信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static DialogResult WarnMessage(string warning)
        {
            return MessageBox.Show(warning, "警告信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static DialogResult ErrorMessage(string error)
        {
            return MessageBox.Show(error, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public static DialogResult QuestionMessage(string askInfo)
        {
            return MessageBox.Show(askInfo, "系统信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public void WriteSystemLog(string message)
        {
            LogUtil.Info("TOFMS系统日志", message);
        }

        public void WriteSystemErrorLog(string message)
        {
            // Written at Info level like WriteSystemLog, and told apart only by the category text.
            LogUtil.Info("TOFMS错误日志", message);
        }

        public void BackupXml(string bakPath)
        {
            // Deletes and recreates the backup folder before copying, so an earlier backup there
            // is lost even if the copy then fails. Only top-level files of ConstConfig.XmlPath are
            // copied. Copy errors are rethrown with a prefixed message, while errors deleting or
            // creating bakPath are not wrapped.
            DirectoryInfo bakDir = new DirectoryInfo(bakPath);
            if (bakDir.Exists)
            {
                bakDir.Delete(true);
            }
            bakDir.Create();
            try
            {
                DirectoryInfo xmlDir = new DirectoryInfo(ConstConfig.XmlPath);
                if (!xmlDir.Exists)
                {
                    xmlDir.Create();
                }
                foreach (FileInfo file in xmlDir.GetFiles())
                {
                    file.CopyTo(bakPath + "\\" + file.Name, true);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("备份配置文件时异常：" + ex.Message);
            }
        }

        public void RestoreXml(string bakPath)
        {
            // With no backup folder nothing happens. Otherwise the config folder is deleted and
            // recreated before copying, and file names are appended to ConstConfig.XmlPath with no
            // separator, so that path must end in one.
            DirectoryInfo bakDir = new DirectoryInfo(bakPath);
            if (bakDir.Exists)
            {
                DirectoryInfo xmlDir = new DirectoryInfo(ConstConfig.XmlPath);
                if (xmlDir.Exists)
                {
                    xmlDir.Delete(true);
                }
                xmlDir.Create();
                try
                {
                    foreach (FileInfo file in bakDir.GetFiles())
                    {
                        file.CopyTo(ConstConfig.XmlPath + file.Name, true);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("还原配置文件时异常:" + ex.Message);
                }
            }
        }

        public bool CopyFolder(string sPath, string dPath)
        {
            // Copies files and subfolders recursively, overwriting existing files. Only an
            // exception at this level returns false, since the results of nested calls are not
            // checked; files copied before a failure stay in place.
            bool result = true;
            try
            {
                if (!Directory.Exists(dPath))
                {
                    Directory.CreateDirectory(dPath);
                }
                DirectoryInfo sourceDir = new DirectoryInfo(sPath);
                foreach (FileInfo file in sourceDir.GetFiles())
                {
                    file.CopyTo(dPath + "\\" + file.Name, true);
                }
                foreach (DirectoryInfo dir in sourceDir.GetDirectories())
                {
                    CopyFolder(dir.FullName, dPath + "//" + dir.Name);
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public void InitChanelInfoDic()
        {
            // Without chanelInfos.txt, 64 default channels keyed "1" to "64" are made with BTime
            // and STime 3 and Used false; they reach the file only through SaveChanelInfoDic.
            // channelInfosList is rebuilt with the used channels only.
            if (File.Exists(channelInfosPath))
            {
                string text = File.ReadAllText(channelInfosPath);
                channelInfosDic = JsonHelper.StringToObject<Dictionary<string, ChanelParams>>(text);
            }
            else
            {
                channelInfosDic = new Dictionary<string, ChanelParams>();
                for (int i = 1; i <= 64; i++)
                {
                    ChanelParams param = new ChanelParams() { Index = i, BTime = 3d, STime = 3d, Used = false };
                    channelInfosDic.Add(i.ToString(), param);
                }
            }
            channelInfosList.Clear();
            foreach (KeyValuePair<string, ChanelParams> item in channelInfosDic)
            {
                if (item.Value.Used)
                {
                    channelInfosList.Add(item.Value);
                }
            }
        }

        public void SaveChanelInfoDic()
        {
            string text = JsonHelper.ObjectToString<Dictionary<string, ChanelParams>>(channelInfosDic);
            File.WriteAllText(channelInfosPath, text);
        }

        /// <summary>
        /// The peaks above minint that span at least minlen points at half height, at most num of them,
        /// strongest first, each as m/z, height and resolution m/Δm with Δm the width at half height.
        /// </summary>
        public List<double[]> CalculateRes(double[] mzvals, double[] intensityVal, double minlen, double minint, int num)
        {
            List<double[]> result = new List<double[]>();
            for (int i = 1; i < intensityVal.Length - 1; i++)
            {
                double height = intensityVal[i];
                // A peak point must be above minint, strictly above its left neighbour and not
                // below its right one, so on a flat top the first point of the plateau is taken.
                if (height <= minint || height <= intensityVal[i - 1] || height < intensityVal[i + 1])
                {
                    continue;
                }
                double half = height / 2d;
                int left = i;
                // left and right walk out to the first points below half height. The peak is
                // dropped if either stops at the array edge still at or above half, or if the
                // count of points at or above half is below minlen.
                while (left > 0 && intensityVal[left] >= half)
                {
                    left--;
                }
                int right = i;
                while (right < intensityVal.Length - 1 && intensityVal[right] >= half)
                {
                    right++;
                }
                if (right - left - 1 < minlen || intensityVal[left] >= half || intensityVal[right] >= half)
                {
                    continue;
                }
                // The half-height crossings are interpolated between the points on either side.
                double mzLeft = mzvals[left] + (half - intensityVal[left]) / (intensityVal[left + 1] - intensityVal[left]) * (mzvals[left + 1] - mzvals[left]);
                // With left intensity 40 and next 120, half 50, and m/z 99.9 and 100.0, mzLeft is
                // 99.9 + 10 / 80 * 0.1 = 99.9125. A peak at m/z 100 with a half-height width of
                // 0.2 gets resolution 500.
                double mzRight = mzvals[right - 1] + (intensityVal[right - 1] - half) / (intensityVal[right - 1] - intensityVal[right]) * (mzvals[right] - mzvals[right - 1]);
                result.Add(new double[] { mzvals[i], height, mzvals[i] / (mzRight - mzLeft) });
            }
            // Sorted by height, highest first, then cut to num.
            return result.OrderByDescending(peak => peak[1]).Take(num).ToList();
        }

        public NodeList DataNodeList
        {
            get
            {
                // The fourth data group supplies the measurement nodes; a null node list becomes a
                // new empty NodeList.
                NodeList list = (DataManager.GetInstance().dataGroups[3] as DataGroup).varNodes;
                if (list == null)
                {
                    list = new NodeList();
                }
                return list;
            }
        }

        public int NodeMaxID
        {
            get
            {
                // nodeMaxID is a field that starts at -1 and is only raised, so the result is the
                // largest numeric id seen by any call; ids that do not parse are skipped.
                foreach (ValueNode node in DataNodeList)
                {
                    try
                    {
                        nodeMaxID = Math.Max(int.Parse(node.id), nodeMaxID);
                    }
                    catch (Exception)
                    {
                    }
                }
                return nodeMaxID;
            }
        }

        public void InitSameMolecularNodeDic()
        {
            try
            {
                // sameM is JSON for the SameM list, and a missing or bad value gives an empty
                // list. The lists below are rebuilt from scratch, so a second call does not
                // duplicate entries.
                string sameM = VarConfig.GetValue("sameM");
                sameMList = JsonHelper.StringToObject<List<SameM>>(sameM);
                if (sameMList == null)
                {
                    sameMList = new List<SameM>();
                }
            }
            catch (Exception)
            {
                sameMList = new List<SameM>();
            }
            sameMolecularNodeDic = new Dictionary<string, List<MeasureNode>>();
            molecularKeyList = new List<string>();
            measurenodeSortList = new List<MeasureNode>();
            List<string> names = new List<string>();
            foreach (ValueNode node in DataNodeList)
            {
                // Only the first node of each name is kept.
                if (names.Contains(node.name))
                {
                    continue;
                }
                names.Add(node.name);
                MeasureNode measureNode = GetMeasureNodeByValueNode(node);
                if (!measurenodeSortList.Contains(measureNode))
                {
                    measurenodeSortList.Add(measureNode);
                }
            }
            // Nodes with molecular 0 come first and the rest follow by ascending molecular.
            // SetSameMolecularNodeDic and FindNearestMolecularKey depend on that order.
            measurenodeSortList.Sort((a, b) =>
            {
                if (a.molecular == 0d && b.molecular > 0d)
                {
                    return -1;
                }
                return a.molecular >= b.molecular ? 1 : -1;
            });
            SetSameMolecularNodeDic();
        }

        private void SetSameMolecularNodeDic()
        {
            // Groups nodes by rounded integer m/z key, skipping molecular 0. A node whose key is
            // new is compared with earlier group keys using its own offset. If one is close
            // enough, the node gets its own key and is also added to that earlier group; otherwise
            // its key starts a new group. With offset 0.6, molecular 78.55 has key "79.00" and
            // lies 0.55 from "78.00", so it joins that group and also heads "79.00".
            foreach (MeasureNode measureNode in measurenodeSortList)
            {
                string key = Convert.ToInt32(measureNode.molecular).ToString("F2");
                if (measureNode.molecular == 0d)
                {
                    continue;
                }
                if (!sameMolecularNodeDic.ContainsKey(key))
                {
                    bool found = false;
                    foreach (string molecularKey in molecularKeyList)
                    {
                        // The distance is measured to the integer key, not to the other node's own
                        // molecular.
                        double diff = Math.Abs(double.Parse(molecularKey) - measureNode.molecular);
                        if (diff < measureNode.offset)
                        {
                            found = true;
                            if (!sameMolecularNodeDic.ContainsKey(key))
                            {
                                sameMolecularNodeDic.Add(key, new List<MeasureNode>());
                                sameMolecularNodeDic[key].Add(measureNode);
                            }
                            sameMolecularNodeDic[molecularKey].Add(measureNode);
                            break;
                        }
                    }
                    if (!found)
                    {
                        sameMolecularNodeDic.Add(key, new List<MeasureNode>());
                        sameMolecularNodeDic[key].Add(measureNode);
                        molecularKeyList.Add(key);
                    }
                }
                else
                {
                    sameMolecularNodeDic[key].Add(measureNode);
                }
            }
        }

        private MeasureNode GetMeasureNodeByValueNode(ValueNode valueNode)
        {
            MeasureNode measureNode = new MeasureNode();
            measureNode.ValueMember = valueNode.name;
            measureNode.node = valueNode;
            // A missing offset property becomes 0.3. A present one that does not parse becomes 0,
            // since TryParse overwrites the 0.2.
            double offset = 0.2;
            string offsetText = valueNode.GetPropertyValue("offset");
            if (string.IsNullOrEmpty(offsetText))
            {
                offsetText = "0.3";
            }
            double.TryParse(offsetText, out offset);
            measureNode.offset = offset;
            double molecular = 0d;
            double.TryParse(valueNode.GetPropertyValue("molecular"), out molecular);
            measureNode.molecular = molecular;
            try
            {
                // color is read as four comma-separated fields; the first is ignored and alpha is
                // fixed at 255. A bad value leaves the default colour.
                string[] parts = valueNode.GetPropertyValue("color").Split(',');
                measureNode.color = Color.FromArgb(255, int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]));
            }
            catch (Exception)
            {
            }
            return measureNode;
        }

        private int FindNearestMolecularKey(double molecular, int start, int end)
        {
            // Binary search over molecularKeyList, which must be ascending, for a key within 0.3
            // of molecular; it returns that key's index or -1. For ["18.00","28.00","78.00"] and
            // 78.2, the middle 28 is too low, so the search moves right and returns 2.
            if (start > end)
            {
                return -1;
            }
            int middle = (start + end) / 2;
            if (Math.Abs(double.Parse(molecularKeyList[middle]) - molecular) <= 0.3)
            {
                return middle;
            }
            if (double.Parse(molecularKeyList[middle]) > molecular)
            {
                return FindNearestMolecularKey(molecular, start, middle - 1);
            }
            return FindNearestMolecularKey(molecular, middle + 1, end);
        }

        private double SetNodeValue(ValueNode node, double peakValue, bool isSet)
        {
            // Blank is deducted first, and a result at or below 0 gives 0. With fdjz "0" a
            // two-line calibration applies: the low line below the lower calibration peak, the
            // high line above the upper one, and between them a straight line joining the two
            // lines' values at those peaks. Any other fdjz uses the power law e^(a ln p + b) when
            // property a is set, and gives 0 otherwise.
            peakValue = DeductBlank(node.id, peakValue);
            double value = 0d;
            if (peakValue <= 0d)
            {
                if (isSet)
                {
                    node.SetValue(0d);
                }
                return 0d;
            }
            if (VarConfig.GetValue("fdjz") == "0")
            {
                double aLow = 0d;
                double bLow = 0d;
                double peakLow = 0d;
                double.TryParse(node.GetPropertyValue("a_l"), out aLow);
                double.TryParse(node.GetPropertyValue("b_l"), out bLow);
                double.TryParse(node.GetPropertyValue("fdPeak_l"), out peakLow);
                double aHigh = 0d;
                double bHigh = 0d;
                double peakHigh = 0d;
                double.TryParse(node.GetPropertyValue("a_h"), out aHigh);
                double.TryParse(node.GetPropertyValue("b_h"), out bHigh);
                double.TryParse(node.GetPropertyValue("fdPeak_h"), out peakHigh);
                double maxPeak = Math.Max(peakLow, peakHigh);
                double minPeak = Math.Min(peakLow, peakHigh);
                if (peakValue < minPeak)
                {
                    // A line with both coefficients 0 borrows the other line's coefficients.
                    if (aLow == 0d && bLow == 0d)
                    {
                        aLow = aHigh;
                        bLow = bHigh;
                    }
                    value = aLow * peakValue + bLow;
                }
                else if (peakValue > maxPeak)
                {
                    if (aHigh == 0d && bHigh == 0d)
                    {
                        aHigh = aLow;
                        bHigh = bLow;
                    }
                    value = aHigh * peakValue + bHigh;
                }
                else
                {
                    // For a_l 0.1, b_l 0, fdPeak_l 100, a_h 0.12, b_h -2, fdPeak_h 1000 and peak
                    // 500: lowValue is 10, highValue 118, slope 108 / 900 = 0.12, intercept 118 -
                    // 120 = -2, and the value is 58.
                    double highValue = maxPeak * aHigh + bHigh;
                    double lowValue = minPeak * aLow + bLow;
                    double slope = (highValue - lowValue) / (maxPeak - minPeak);
                    double intercept = highValue - maxPeak * slope;
                    value = slope * peakValue + intercept;
                }
            }
            else if (!string.IsNullOrEmpty(node.GetPropertyValue("a")))
            {
                double a = 1d;
                double b = 0d;
                double.TryParse(node.GetPropertyValue("a"), out a);
                double.TryParse(node.GetPropertyValue("b"), out b);
                if (a == 0d && b == 0d)
                {
                    return value;
                }
                try
                {
                    // e^(a ln p + b) equals e^b * p^a, so a 1.1, b -1 and peak 100 give about
                    // 0.368 * 158.5 = 58.3.
                    double exponent = a * Math.Log(peakValue) + b;
                    value = Math.Pow(Math.E, exponent);
                }
                catch (Exception ex)
                {
                    LogUtil.Error(ex.Message);
                }
            }
            // Negative results are clamped to 0 before being written to the node.
            if (value < 0d)
            {
                value = 0d;
            }
            if (isSet)
            {
                node.SetValue(value);
            }
            return value;
        }

        public double GetNodeHisValue(factorInfoA factor, double peakValue)
        {
            // Mirrors SetNodeValue for stored runs. The coefficients come from the factorInfoA
            // saved with the run, but the calibration peaks fdPeak_l and fdPeak_h still come from
            // the node's current properties. It never writes a node, and the power law runs
            // whether or not a is set, with an infinite result turned into 0.
            double value = 0d;
            peakValue = DeductBlank(factor.id, peakValue);
            // Only an exact 0 returns early; blank deduction floors a matched peak at 0.
            if (peakValue == 0d)
            {
                return 0d;
            }
            if (VarConfig.GetValue("fdjz") != "0")
            {
                try
                {
                    double exponent = factor.a * Math.Log(peakValue) + factor.b;
                    value = Math.Pow(Math.E, exponent);
                    if (double.IsInfinity(value))
                    {
                        value = 0d;
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.Error(ex.Message);
                }
            }
            else
            {
                double aLow = factor.a_l;
                double bLow = factor.b_l;
                double peakLow = 0d;
                double.TryParse(factor.vnode.GetPropertyValue("fdPeak_l"), out peakLow);
                double aHigh = factor.a_h;
                double bHigh = factor.b_h;
                double peakHigh = 0d;
                double.TryParse(factor.vnode.GetPropertyValue("fdPeak_h"), out peakHigh);
                double maxPeak = Math.Max(peakLow, peakHigh);
                double minPeak = Math.Min(peakLow, peakHigh);
                if (peakValue < minPeak)
                {
                    if (aLow == 0d && bLow == 0d)
                    {
                        aLow = aHigh;
                        bLow = bHigh;
                    }
                    value = aLow * peakValue + bLow;
                }
                else if (peakValue > maxPeak)
                {
                    if (aHigh == 0d && bHigh == 0d)
                    {
                        aHigh = aLow;
                        bHigh = bLow;
                    }
                    value = aHigh * peakValue + bHigh;
                }
                else
                {
                    double highValue = maxPeak * aHigh + bHigh;
                    double lowValue = minPeak * aLow + bLow;
                    double slope = (highValue - lowValue) / (maxPeak - minPeak);
                    double intercept = highValue - maxPeak * slope;
                    value = slope * peakValue + intercept;
                }
            }
            if (value < 0d)
            {
                value = 0d;
            }
            return value;
        }

        public VarNode[] GetRealVarNodes()
        {
            // Scans every variable node in DataManager, not only DataNodeList, and keeps the
            // value-type ones.
            List<VarNode> list = new List<VarNode>();
            foreach (VarNode node in DataManager.GetInstance())
            {
                if (node.VarType == eVarType.Value)
                {
                    list.Add(node);
                }
            }
            VarNode[] nodes = new VarNode[list.Count];
            list.CopyTo(nodes);
            return nodes;
        }

        public ValueNode ReturnValueNodeByName(string name)
        {
            // Linear search of DataNodeList that returns the first match or null;
            // SetSelectedPeakIndex calls it twice per entry each cycle.
            foreach (ValueNode node in DataNodeList)
            {
                if (node.name == name)
                {
                    return node;
                }
            }
            return null;
        }

        public ValueNode ReturnValueNodeById(string id)
        {
            foreach (ValueNode node in DataNodeList)
            {
                if (node.id == id)
                {
                    return node;
                }
            }
            return null;
        }

    }
}
