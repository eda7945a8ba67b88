/*
 * A window for browsing recorded runs: the user picks a folder whose subfolders are runs, and each
 * selected run is loaded inside a modal progress dialog. The load reads the run's parameters,
 * builds the factor table and the time axis, reads the first spectrum file and the peak data into
 * the GlobalManager singleton, and then the UI redraws. The UI shows three charts: TIC/IC peak
 * heights over time, concentrations over time, and the mass spectrum of one chosen time point,
 * plus a grid of that point's concentrations ranked from highest to lowest. Clicking a time chart,
 * or pressing Left or Right in it, moves ICIndex and selectX, which redraw the spectrum, the
 * ranked list and the vertical marker. The shared state (walk, factorDic, xList, channelList,
 * mList, ICIndex, selectedIndex) has to be filled by LoadFileDatas before any of the drawing
 * methods are useful.
 */
using Fpi.Data.Config;
using Fpi.HB.Business.Common;
using Fpi.Log;
using Fpi.UI.Common;
using Fpi.UI.Common.Progress;
using Fpi.UI.PC.DockForms;
using Fpi.Users;
using Fpi.Util.MathUtil;
using Fpi.Xml;
using GCTOFMSDataCollector;
using Map;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using TOFMS.BuessinessApp;
using ZedGraph;

namespace TOFMS.UIApp.BussinessControl
{
    public partial class DataDealForm : BaseWindow
    {
        /// <summary>
        /// Names of the "*_1.tofms" files found directly in the chosen folder, set by
        /// btn_InputDatas_Click.
        /// </summary>
        private string[] fileNames = null;

        /// <summary>
        /// Zero-based position of the selected time point. It indexes xList and every factor's
        /// NodeValue list. ResetUI sets it to 0, and chart clicks and arrow keys move it.
        /// </summary>
        private int ICIndex = 0;

        /// <summary>
        /// Label of the spectrum curve; ZedControl_MouseClick finds that curve again by this label.
        /// </summary>
        string massLabel = "强度";

        /// <summary>
        /// The arrow-key handler counts the points of the curve with this label to find the last
        /// valid ICIndex.
        /// </summary>
        string tvocLabel = "TVOC";
        /// <summary>
        /// Name of the red vertical marker curve drawn on the time charts.
        /// </summary>
        string icIndexLabel = "ICIndex";

        /// <summary>
        /// Calibration forms opened from the toolbar. MassZedControl_MouseClick forwards clicked
        /// spectrum values to them while they are open and not disposed.
        /// </summary>
        private CurveCalForm cform;
        private DensityCurveCalForm dcform;

        /// <summary>
        /// Quantity forms. A click on a time chart hands each non-null one the NodeValues at the
        /// selected time point.
        /// </summary>
        private NewAuantityCalForm auantityform;
        private AuantityCalForm auantityform1;
        private TempAuantityCalForm tauantityform;

        /// <summary>
        /// m/z value for each spectrum channel, computed by GetEquationResults from walk.MZA, MZB
        /// and MZC. ShowExportMass recomputes it when a spectrum's length differs from its length,
        /// and it is also passed to GetICDatasFromFileNew.
        /// </summary>
        float[] mList = null;

        /// <summary>
        /// Zero-based number of the spectrum file held in MassDatasList. -1 makes ShowExportMass
        /// read the file again.
        /// </summary>
        int selectedIndex = -1;
        /// <summary>
        /// Taken from the lform of the clicked chart and filled with baseline data when present.
        /// </summary>
        LimitForm limitForm;

        /// <summary>
        /// Time of each point as an XDate (OLE automation date) value, read from datetime.txt.
        /// ShowTICDatasNew plots no more points per factor than this list holds.
        /// </summary>
        List<double> xList = new List<double>();

        /// <summary>
        /// Lines of channel.txt, parallel to xList and shown as the point tag in tooltips. It may
        /// be empty.
        /// </summary>
        List<string> channelList = new List<string>();

        DateTime dt = DateTime.Now;

        /// <summary>
        /// X value (a date) of the selected time point, where ShowICLabelLine draws the marker.
        /// </summary>
        double selectX = 0;
        /// <summary>
        /// 实际走航参数
        /// </summary>
        public walkParameter walk = null;
        /// <summary>
        /// tvoc因子类型
        /// </summary>
        factorInfoA tvocFac = null;
        /// <summary>
        /// 因子字典
        /// </summary>
        Dictionary<string, factorInfoA> factorDic = new Dictionary<string, factorInfoA>();

        /// <summary>
        /// Chooses the branch in LoadFileDatas. False reads the run's own parms.json; true applies
        /// an imported parameter file over the current walk and factorDic.
        /// </summary>
        bool recalculate = false;//是否重新计算

        public static List<string> selectedNodeList = new List<string>();

        public DataDealForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the saved unit and display option, syncs the export button with the current
        /// user, fills the working-area height, then sets up the charts before laying them out.
        /// </summary>
        private void DataDealForm_Load(object sender, EventArgs e)
        {
            // Setting the selection here fires cmbUnit_SelectedIndexChanged, which writes the
            // shown unit back to VarConfig.
            string unit = VarConfig.GetValue("Unit");
            if (string.IsNullOrEmpty(unit))
            {
                cmbUnit.SelectedIndex = 0;
            }
            else
            {
                cmbUnit.Text = unit;
            }


            // If this changes the box, cbSameM_CheckedChanged runs and saves TFYG again.
            cbSameM.Checked = VarConfig.GetValue("TFYG") == "true";

            //订阅用户登录状态改变事件
            Fpi.Users.UserManager.GetInstance().UserChangedEvent += UserManager_UserChangedEvent;
            // The handler is called once by hand, because the event fires only on later user
            // changes and the button must match the user already logged in.
            UserManager_UserChangedEvent(null, Fpi.Users.UserManager.GetInstance().GetCurrentUser());
            // Only the height is set from the screen's working area; the designer also asks for a
            // maximized window.
            Height = Screen.GetWorkingArea(this).Height;

            InitMassChart();
            InitICChart();
            InitDensityChart();
            MainFormSizeChanged();
        }


        /// <summary>
        /// Sets up the spectrum chart: m/z on X, intensity on Y, a tooltip and click handler, and
        /// its right-click menu entries, which are added by text.
        /// </summary>
        private void InitMassChart()
        {
            massChart.GraphPane.Title.Text = "Mass";
            massChart.GraphPane.Title.FontSpec.Size = 20;
            massChart.Name = "Mass";
            massChart.SetAxisPro("m/z", massChart.GraphPane.XAxis);
            massChart.SetAxisPro("强度", massChart.GraphPane.YAxis);

            massChart.SetAxisScalePro(0, 0, massChart.GraphPane.XAxis);
            massChart.SetAxisScalePro(0, 0, massChart.GraphPane.YAxis);

            //增加浓度监听事件
            massChart.PointValueEvent += MassZedControl_PointValueEvent;
            // A click forwards the nearest point to any open calibration form.
            massChart.MouseClick += MassZedControl_MouseClick;

            #region 右键菜单

            massChart.MenuItemList.Add("分辨率计算");

            massChart.MenuItemList.Add("导出空白");

            massChart.MenuItemList.Add("标注");
            massChart.MenuItemList.Add("擦除标记");
            massChart.MenuItemList.Add("画标注线");
            massChart.MenuItemList.Add("清除标注线");
            massChart.MenuItemList.Add("半定量分析");
            


            #endregion

            massChart.RefreshZedControl();
        }
        /// <summary>
        /// Sets up the peak-height-over-time chart; the date axis, handlers and menu come from
        /// SetChartInfo.
        /// </summary>
        private void InitICChart()
        {
            ICChart.GraphPane.Title.Text = "TIC/IC";

            ICChart.Name = "IC";

            ICChart.SetAxisPro("时间", ICChart.GraphPane.XAxis);
            ICChart.SetAxisPro("强度", ICChart.GraphPane.YAxis);

            SetChartInfo(ICChart);
        }
        /// <summary>
        /// Sets up the concentration chart. The Y title carries the unit stored in VarConfig when
        /// the form loads, and LoadFileDatas refreshes it on each load.
        /// </summary>
        private void InitDensityChart()
        {
            densityChart.GraphPane.Title.Text = "浓度";

            densityChart.Name = "浓度";

            densityChart.GraphPane.YAxis.Title.Text = string.Format("浓度({0})", Fpi.Xml.VarConfig.GetValue("Unit"));
            densityChart.SetAxisPro("时间", densityChart.GraphPane.XAxis);
            densityChart.SetAxisPro("浓度", densityChart.GraphPane.YAxis);
            SetChartInfo(densityChart);
        }
        /// <summary>
        /// Settings shared by both time charts: a date X axis labelled HH:mm, 20-point fonts, and
        /// an initial window that runs from the current minute to ten minutes later. Also the
        /// tooltip, click and arrow-key handlers that drive ICIndex, and the right-click menu
        /// entries.
        /// </summary>
        private void SetChartInfo(myZedControl chart)
        {
            chart.GraphPane.Title.FontSpec.Size = 20;

            //设置Y轴最大最小值
            chart.SetAxisScalePro(0, 0, chart.GraphPane.YAxis);
            chart.GraphPane.XAxis.Type = AxisType.Date;
            //修改时间轴坐标，按时间格式显示
            chart.GraphPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
            chart.GraphPane.XAxis.Scale.FontSpec.Angle = 0;
            chart.GraphPane.XAxis.Scale.Format = "HH:mm";
            chart.GraphPane.XAxis.Scale.FontSpec.Size = 20;

            chart.GraphPane.YAxis.Scale.FontSpec.Size = 20;

            // The initial X window is replaced by the run's first and last times once
            // ShowTICDatasNew has data.
            chart.GraphPane.XAxis.Scale.Min = new XDate(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);
            chart.GraphPane.XAxis.Scale.Max = new XDate(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute + 10, 0);


            //增加浓度监听事件
            chart.PointValueEvent += ZedControl_PointValueEvent;
            // A click picks the time point; see ZedControl_MouseClick.
            chart.MouseClick += ZedControl_MouseClick;
            // Arrow keys step the time point; see ZedControl_PreviewKeyDown.
            chart.PreviewKeyDown += ZedControl_PreviewKeyDown;

            #region 右键菜单

            chart.MenuItemList.Add("导出走航数据");

            chart.MenuItemList.Add("检出限计算");

            chart.MenuItemList.Add("标注");

            chart.MenuItemList.Add("擦除标记");
            chart.MenuItemList.Add("画标注线");
            chart.MenuItemList.Add("清除标注线");

            #endregion

            // Y scales automatically until ShowTICDatasNew assigns explicit limits.
            chart.GraphPane.YAxis.Scale.MaxAuto = true;
            chart.GraphPane.YAxis.Scale.MinAuto = true;

            chart.RefreshZedControl();
        }




        /// <summary>
        /// The arguments are ignored; the current user is read again, and the mass-number export
        /// button shows only when its prop is above 1.
        /// </summary>
        private void UserManager_UserChangedEvent(User oldUser, User newUser)
        {
            btnExport1.Visible = Fpi.Users.UserManager.GetInstance().GetCurrentUser().prop > 1;
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            MainFormSizeChanged();
        }
        /// <summary>
        /// 窗口大小改变时，调整内部控件大小
        /// </summary>
        private void MainFormSizeChanged()
        {
            massChart.Height = panel_Content.Height / 3 - 1;
            massChart.Width = panel_Content.Width - dgvList.Width - dgvFileList.Width - 2;
            massChart.Location = new Point(dgvFileList.Width + 1, 0);

            label1.Location = new Point(dgvFileList.Width + 2, 1);

            ICChart.Height = massChart.Height;
            ICChart.Width = massChart.Width;
            ICChart.Location = new Point(dgvFileList.Width + 1, massChart.Bottom + 1);

            densityChart.Width = massChart.Width;
            densityChart.Height = massChart.Height;
            densityChart.Location = new Point(dgvFileList.Width + 1, ICChart.Bottom + 1);
        }
        /// <summary>
        /// 选择数据路径
        /// </summary>
        private void btn_InputDatas_Click(object sender, EventArgs e)
        {
            // The dialog opens at GlobalManager.SavePath.
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            folderDlg.ShowNewFolderButton = true;
            folderDlg.SelectedPath = GlobalManager.SavePath;
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                string peakFileType = "*_1.tofms";

                // Only file names matching "*_1.tofms" are collected here; the run list below is
                // built from subfolders.
                fileNames = DirFileHelper.GetFileNames(folderDlg.SelectedPath, peakFileType, false);

                // Each subfolder of the chosen folder becomes one run row.
                RefershFileList(folderDlg.SelectedPath);
            }

            // This runs even when the dialog is cancelled, so the selected run is reloaded. With
            // no rows, LoadFileDatas finds no selection and loads nothing.
            dgvFileList_SelectionChanged(dgvFileList, null);


        }
        /// <summary>
        /// 刷新文件列表
        /// </summary>
        /// <param name="selectedPath"></param>
        private void RefershFileList(string selectedPath)
        {
            // The handler is detached so that clearing and adding rows does not start one load per
            // row; it is attached again at the end.
            dgvFileList.SelectionChanged -= dgvFileList_SelectionChanged;

            int index = 1;
            dgvFileList.Rows.Clear();
            DirectoryInfo[] dirs = new DirectoryInfo(selectedPath).GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.CreateCells(dgvFileList);
                dgvr.Cells[0].Value = index;
                dgvr.Cells[0].Tag = "new";
                dgvr.Cells[1].Value = dir.Name;
                dgvr.Cells[1].Tag = dgvr.Cells[1].Value;
                // The row Tag holds the run folder's full path, which every loader reads back from
                // SelectedRows[0].Tag.
                dgvr.Tag = dir.FullName;
                dgvFileList.Rows.Add(dgvr);
                index++;
            }

            dgvFileList.SelectionChanged += dgvFileList_SelectionChanged;
        }
        /// <summary>
        /// 展示详细
        /// </summary>
        /// <param name="index"></param>
        private void ShowExportMass(int index)
        {
            // Redraws the spectrum panel for one time point: spectrum or peak sticks, m/z labels,
            // the marker line and the ranked concentration list.
            try
            {
                massChart.ClearLines();
                massChart.ClearTexts();
                dgvList.Rows.Clear();
                // The label shows the one-based time point, so ICIndex 0 reads "Mass:1".
                label1.Text = "Mass:" + (ICIndex + 1).ToString();
                label1.Refresh();

                // Each spectrum file holds 100 entries. Index 250 gives fileIndex 2, so "3.tofms"
                // is read, and massListIndex 50 selects the entry within it.
                int fileIndex = index / 100;//实际序列为fileIndex+1
                // The file is read only when the file number changes, so stepping within a file of
                // 100 reuses MassDatasList.
                if (selectedIndex != fileIndex)
                {
                    GlobalManager.GetInstance().MassDatasList = new List<double[]>();
                    GlobalManager.GetInstance().MassDatasIndexList = new List<int[]>();

                    //文件夹位置
                    string fileName = dgvFileList.SelectedRows[0].Tag.ToString();
                    fileName += string.Format("\\质谱图\\{0}.tofms", fileIndex + 1);
                    GlobalManager.GetInstance().GetMassDatasFromFile(fileName);
                }
                selectedIndex = fileIndex;
                int massListIndex = index % 100;

                bool isBlank = false;

                try
                {
                    // When the file has fewer entries than the position, no spectrum is drawn;
                    // isBlank makes the factor loop below draw each peak as a stick.
                    if (massListIndex >= GlobalManager.GetInstance().MassDatasList.Count)
                    {
                        isBlank = true;
                    }
                    else
                    {
                        int massLength = GlobalManager.GetInstance().MassDatasList[massListIndex].Length;
                        // mList is rebuilt only when the spectrum length changes. Its range starts
                        // at the entry's first stored index minus 1 and spans the spectrum length,
                        // and the X scale is set from its last and first values.
                        if (mList == null || mList.Length != massLength)
                        {
                            mList = GlobalManager.GetInstance().GetEquationResults(GlobalManager.GetInstance().MassDatasIndexList[massListIndex][0] - 1, massLength + GlobalManager.GetInstance().MassDatasIndexList[massListIndex][0] - 1, false, walk.MZA, walk.MZB, walk.MZC);
                            massChart.SetAxisScalePro(mList[mList.Length - 1], mList[0], massChart.GraphPane.XAxis);
                        }
                        double[] massList = GlobalManager.GetInstance().MassDatasList[massListIndex];

                        double[] mzList = GlobalManager.GetInstance().TranslateFloatToDouble(mList);

                        massChart.ShowDatas(mzList, massList, massLabel, Color.Blue, true);
                    }
                }
                catch (Exception)
                {

                }

                try
                {
                    massChart.ClearTexts();

                    // Labels each factor's peak at the selected point with its m/z to four
                    // decimals.
                    foreach (var item in GlobalManager.GetInstance().NodeValueListDic)
                    {
                        // A factor is skipped when it has no value at this point, when its peak
                        // height or peak index is not positive, or when the peak index lies beyond
                        // mList.
                        if (ICIndex >= item.Value.Count || item.Value[ICIndex].peakValue <= 0 || item.Value[ICIndex].peakIndex <= 0 || item.Value[ICIndex].peakIndex >= mList.Length) continue;

                        string molecular = item.Value[ICIndex].currentMolecular.ToString("F4");







                        massChart.AddText(molecular, item.Value[ICIndex].currentMolecular, item.Value[ICIndex].peakValue, CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom, Color.Red);


                        if (isBlank)
                        {
                            string name = item.Value[ICIndex].name;
                            // With no spectrum, two points at the same m/z, at the peak height and
                            // at 0, are added under the factor's name so the peak shows as a
                            // vertical stick.
                            massChart.AddNewPointAtLineEnd(name, item.Value[ICIndex].currentMolecular, item.Value[ICIndex].peakValue, Color.Black, true);
                            massChart.AddNewPointAtLineEnd(name, item.Value[ICIndex].currentMolecular, 0, Color.Black, true);
                        }
                    }

                    // Only at the first time point are the spectrum axis limits stored in the axis
                    // Tags, as "max:min" strings.
                    if (ICIndex == 0)
                    {
                        massChart.RefreshZedControl();
                        massChart.GraphPane.XAxis.Tag = string.Format("{0}:{1}", massChart.GraphPane.XAxis.Scale.Max, massChart.GraphPane.XAxis.Scale.Min);
                        massChart.GraphPane.YAxis.Tag = string.Format("{0}:{1}", massChart.GraphPane.YAxis.Scale.Max, massChart.GraphPane.YAxis.Scale.Min);
                    }
                }
                catch (Exception)
                {

                }


                // The marker and the ranked list follow the same ICIndex; dgvList was cleared
                // above, so ShowDensityListNew can add rows freely.
                DrawICIndexLine(ICIndex);
                ShowDensityListNew(ICIndex);
                massChart.RefreshZedControl();
            }
            catch (Exception ee)
            {
                LogUtil.Error(ee.ToString());
            }
        }
        /// <summary>
        /// 因子选择
        /// </summary>
        private void btn_ChoseItems_Click(object sender, EventArgs e)
        {
            // The dialog is handed factorDic, the factor table used by the peak reader.
            FormDataSelected f = new FormDataSelected(factorDic);
            // The choice is applied to the selected run; with no run selected there is nothing to
            // reload.
            if (f.ShowDialog() == DialogResult.OK && dgvFileList.SelectedRows.Count > 0)
            {
                // The peak file of the selected run is read again with the new factor choice.
                string ticPath = dgvFileList.SelectedRows[0].Tag.ToString() + "\\峰信息\\peak.txt";

                string title = "数据加载中……";
                // The current recalculate and mList are reused. Only the factor selection changes what is
                // read.
                ProgressDialog PDialog = new ProgressDialog(new Action<object>(ReChooseItem), ticPath, title, true, false, ProgressBarType.Marquee_Text, 1, 100);
                PDialog.FormBorderStyle = FormBorderStyle.None;
                PDialog.ShowInTaskbar = false;
                PDialog.BackColor = Color.Gainsboro;
                PDialog.StartPosition = FormStartPosition.CenterScreen;
                PDialog.TopMost = true;
                PDialog.SetInfo(title);
                // Redraws the time charts once the worker has finished.
                PDialog.ActionCompleted += new ProgressDialog.ActionCompletedEventHandler(ShowTICDatasNew);
                PDialog.ShowDialog();
            }
        }
        /// <summary>
        /// Runs inside the progress dialog. It refills NodeValueListDic from the given peak file
        /// using the stored unit and the current factorDic, recalculate and mList.
        /// </summary>
        private void ReChooseItem(object obj)
        {
            GlobalManager.GetInstance().GetICDatasFromFileNew(obj.ToString(), Fpi.Xml.VarConfig.GetValue("Unit"), factorDic, recalculate,mList);
        }
        /// <summary>
        /// 谱图提示: m/z and height of the point under the mouse.
        /// </summary>
        private string MassZedControl_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            // Shows the hovered spectrum point's m/z to four decimals and its intensity to two.
            return string.Format("m/z: {0:F4}\n强度: {1:F2}", curve[iPt].X, curve[iPt].Y);
        }

        /// <summary>
        /// 曲线图提示: curve, time, value and channel of the point under the mouse.
        /// </summary>
        private string ZedControl_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            PointPair point = curve[iPt];
            // The X value is converted from an XDate to a date-time, and the point Tag is the
            // channel text set in ShowTICDatasNew.
            return string.Format("{0}\n{1}\n{2:F2}\n{3}", curve.Label.Text, new XDate(point.X).DateTime.ToString("yyyy-MM-dd HH:mm:ss"), point.Y, point.Tag);
        }

        /// <summary>
        /// Sends the clicked spectrum point to the open calibration forms: its index as a fly-time
        /// value and its height to three decimals as a peak value.
        /// </summary>
        private void MassZedControl_MouseClick(object sender, MouseEventArgs e)
        {
            int index = massChart.NearestIndex;

            // A negative index means no point was hit.
            if (index < 0) return;

            if (cform != null && !cform.IsDisposed)
            {
                cform.AddFlyTimeValue(index.ToString());
            }
            if (dcform != null && !dcform.IsDisposed)
            {
                dcform.AddPeakValue(massChart.NearestCurve[index].Y.ToString("F3"));
            }
        }

        /// <summary>
        /// 在其他图中绘制图形
        /// </summary>
        public void DrawICIndexLine(int index)
        {
            // Draws the marker at selectX on both time charts; ICIndex must already point at the
            // chosen time point.
            try
            {
                if (ICIndex < 0) return;

                ShowICLabelLine(this.ICChart);
                ShowICLabelLine(this.densityChart);
            }
            catch (Exception ee)
            {
                LogUtil.Error(ee.ToString());
            }
        }
        /// <summary>
        /// 显示二级质谱图标注
        /// </summary>
        /// <param name="chart"></param>
        private void ShowICLabelLine(myZedControl chart)
        {
            // The marker curve is looked up by its label and created on first use, so each chart
            // keeps a single marker.
            LineItem myCurve = chart.GraphPane.CurveList[icIndexLabel] as LineItem;

            if (myCurve == null)
            {
                myCurve = chart.GraphPane.AddCurve(icIndexLabel, new PointPairList(), Color.Red, SymbolType.None);
            }
            else
            {
                myCurve.Clear();

            }
            myCurve.Tag = myCurve.Label.Text;
            myCurve.IsVisible = true;
            // Two points at selectX, at 0 and at the current Y maximum, give a vertical line as
            // tall as the axis at drawing time.
            myCurve.AddPoint(selectX, 0);
            myCurve.AddPoint(selectX, chart.GraphPane.YAxis.Scale.Max);

            chart.Refresh();
        }

        /// <summary>
        /// 展示二维图
        /// </summary>
        private void ShowTICDatasNew(object sender, Exception ex1)
        {
            // The progress dialog can raise its completion away from the UI thread, so the call is
            // sent back through Invoke.
            if (this.InvokeRequired)
            {
                Invoke(new ProgressDialog.ActionCompletedEventHandler(ShowTICDatasNew), new object[] { sender, ex1 });
            }
            else
            {
                try
                {
                    // Rebuilds both time charts from NodeValueListDic: peak heights on ICChart and
                    // concentrations on densityChart, one curve per factor key.
                    ICChart.ClearLines();
                    densityChart.ClearLines();

                    double valueMax = 0;
                    double peakValueMax = 0;

                    foreach (var item in GlobalManager.GetInstance().NodeValueListDic)
                    {
                        for (int index = 0; index < item.Value.Count; index++)
                        {
                            // Points beyond the known times are dropped, because they have no X
                            // value.
                            if (index >= xList.Count) break;

                            valueMax = Math.Max(item.Value[index].value, valueMax);
                            peakValueMax = Math.Max(item.Value[index].peakValue, peakValueMax);
                            // The channel is null when channel.txt has fewer lines than there are
                            // points.
                            string channel = channelList.Count > index ? channelList[index] : null;
                            ICChart.AddNewPointAtLineEnd(item.Key, xList[index], item.Value[index].peakValue, item.Value[index].color, true, channel);
                            densityChart.AddNewPointAtLineEnd(item.Key, xList[index], item.Value[index].value, item.Value[index].color, true, channel);
                        }
                    }


                    // Fits X to the first and last time and Y from 0 to 1.2 times the largest
                    // value seen. A largest peak height of 500 gives an IC maximum of 600. Without
                    // times, the scales are left as they were.
                    if (xList.Count > 0)
                    {
                        ICChart.GraphPane.XAxis.Scale.Min = xList[0];
                        ICChart.GraphPane.XAxis.Scale.Max = xList[xList.Count - 1];
                        ICChart.GraphPane.YAxis.Scale.Min = 0;
                        ICChart.GraphPane.YAxis.Scale.Max = peakValueMax * 1.2;
                        densityChart.GraphPane.XAxis.Scale.Min = xList[0];
                        densityChart.GraphPane.XAxis.Scale.Max = xList[xList.Count - 1];
                        densityChart.GraphPane.YAxis.Scale.Min = 0;
                        densityChart.GraphPane.YAxis.Scale.Max = valueMax * 1.2;
                    }

                    ICChart.RefreshZedControl();
                    densityChart.RefreshZedControl();
                }
                catch (Exception)
                {

                }

            }
        }


        /// <summary>
        /// Fills dgvList with every factor's value at the given time point, highest concentration
        /// first. It adds rows only, so the caller must clear the grid first.
        /// </summary>
        private void ShowDensityListNew(int index)
        {
            List<NodeValue> nodeVList = new List<NodeValue>();

            foreach (var item in GlobalManager.GetInstance().NodeValueListDic)
            {
                // Factors with too few values for this index are left out.
                if (item.Value.Count > index)
                {
                    nodeVList.Add(item.Value[index]);
                }
                else
                {
                    continue;
                }
            }

            // Sorts in descending order of value; equal values compare as 0.
            nodeVList.Sort(delegate (NodeValue a, NodeValue b)
            {
                if (a.value == b.value) return 0;
                return a.value > b.value ? -1 : 1;
            });

            int number = 1;
            string[] showString = new string[2] { "", "" };
            foreach (NodeValue nv in nodeVList)
            {
                // Entries whose value or peak height is not positive are skipped and take no
                // number. Values 3.2, 0 and 1.5 give rows 1: 3.2 and 2: 1.5.
                if (nv.value <= 0 || nv.peakValue <= 0)
                {
                    continue;
                }
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.CreateCells(dgvList);
                dgvr.Cells[0].Value = number;
                // When TFYG is "true", the display name is used if it is set; otherwise the factor
                // name is shown.
                dgvr.Cells[1].Value = VarConfig.GetValue("TFYG") == "true" ? (string.IsNullOrEmpty(nv.showName) ? nv.name : nv.showName) : nv.name;

                dgvr.Cells[2].Value = nv.value.ToString("F2");

                dgvList.Rows.Add(dgvr);
                number++;
            }

            dgvList.Refresh();
        }

        /// <summary>
        /// ic离子聚焦右击弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZedControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // NearestIndex is the index of the clicked point on its curve, and it becomes the
                // selected time point.
                var index = (sender as myZedControl).NearestIndex;

                if (index < 0) return;

                ICIndex = index;
                // Under Mono a click does not focus the chart, and the arrow keys reach the focused control only;
                // its + and - buttons are no tab stops, so the focus stays with the chart itself.
                (sender as myZedControl).Focus();
                // The marker X is read from the clicked curve at that index, before the spectrum
                // is redrawn.
                selectX = (sender as myZedControl).NearestCurve[ICIndex].X;
                ShowExportMass(ICIndex);
                DrawICIndexLine(ICIndex);

                List<NodeValue> nlist = new List<NodeValue>();

                // Each open quantity form gets the NodeValue at ICIndex for every factor, in
                // dictionary order.
                if (auantityform != null)
                {
                    foreach (var item in GlobalManager.GetInstance().NodeValueListDic)
                    {
                        nlist.Add(item.Value[ICIndex]);
                    }
                    auantityform.NodeValueList = nlist;
                }
                if (auantityform1 != null)
                {
                    nlist = new List<NodeValue>();
                    foreach (var item in GlobalManager.GetInstance().NodeValueListDic)
                    {
                        nlist.Add(item.Value[ICIndex]);
                    }
                    auantityform1.NodeValueList = nlist;
                }
                limitForm = (sender as myZedControl).lform;

                if (limitForm != null)
                {
                    #region 生成基线数据

                    nlist = new List<NodeValue>();
                    foreach (var item in GlobalManager.GetInstance().NodeValueListDic)
                    {
                        nlist.Add(item.Value[ICIndex]);
                    }

                    // The detection-limit form gets the peak height of the factor keyed "甲苯". If
                    // that key is missing, an exception is thrown and the catch below logs it.
                    limitForm.PeakValue = GlobalManager.GetInstance().NodeValueListDic["甲苯"][ICIndex].peakValue;
                    limitForm.NodeValueList = nlist;

                    List<double> noiseList = new List<double>();

                    // Noise values are taken from the spectrum points with m/z strictly between
                    // 270 and 300.
                    LineItem myCurve = massChart.GraphPane.CurveList[massLabel] as LineItem;

                    Random r = new Random();
                    for (int i = 0; i < myCurve.Points.Count; i++)
                    {
                        if (myCurve.Points[i].X > 270 && myCurve.Points[i].X < 300)
                        {
                            double noiseValue = myCurve.Points[i].Y;

                            if (noiseValue <= 0.5)
                            {
                                noiseValue = r.NextDouble();

                                if (i % 2 == 0)
                                {
                                    noiseValue = noiseValue * 10;
                                }
                                else
                                {
                                    noiseValue = r.Next(1, 25);
                                }
                            }

                            noiseList.Add(noiseValue);
                        }
                    }

                    limitForm.NoiceValue = MathTool.Warp(noiseList.ToArray());
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged.
                LogUtil.Error(ex.StackTrace);
            }

        }
        /// <summary>
        /// ic离子聚焦键盘方向键事件
        /// </summary>
        private void ZedControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                //最大的点数
                int imax = (sender as ZedGraphControl).GraphPane.CurveList[tvocLabel].Points.Count;

                // As input keys the Left and Right arrows stay with the chart instead of moving the focus on.
                e.IsInputKey = e.KeyCode == Keys.Left || e.KeyCode == Keys.Right;
                if (e.KeyCode == Keys.Right)
                {  //向右
                    // At the right end the index is clamped and nothing is redrawn. With 120
                    // points and ICIndex 119, Right leaves it at 119.
                    if (ICIndex >= imax - 1)
                    {
                        ICIndex = imax - 1;
                        return;
                    }
                    ICIndex += 1;
                }
                else if (e.KeyCode == Keys.Left)
                {
                    // At index 0, Left does nothing.
                    if (ICIndex <= 0)
                    {
                        return;
                    }
                    ICIndex -= 1;
                }



                // sender is the chart itself, a myZedControl, which holds NearestCurve.
                selectX = ((myZedControl)sender).NearestCurve[ICIndex].X;
                ShowExportMass(ICIndex);
                DrawICIndexLine(ICIndex);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        private void tsmItem_SavaData_Click(object sender, EventArgs e)
        {
            // The default target is a "query" folder under the application directory, created if
            // missing. The suggested name carries the time point, for example "浓度_5.xls".
            string savePath = System.Windows.Forms.Application.StartupPath + "\\query\\";

            if (!System.IO.Directory.Exists(savePath))
            {
                System.IO.Directory.CreateDirectory(savePath);
            }

            string fileName = savePath + "浓度" + "_" + ICIndex.ToString() + ".xls";

            saveFileDialog1.FileName = fileName;
            saveFileDialog1.InitialDirectory = savePath;
            saveFileDialog1.Filter = "Excel(*.xls)|*.xls";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<ExcelColumnType> columns = new List<ExcelColumnType>();
                // The first column is exported as numbers and the rest as text. Both grids share
                // this menu, but only dgvList is exported.
                for (int i = 0; i < dgvList.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        columns.Add(ExcelColumnType.NUMBER);
                    }
                    else if (i == 1)
                    {
                        columns.Add(ExcelColumnType.TEXT);
                    }
                    else
                    {
                        columns.Add(ExcelColumnType.TEXT);

                    }
                }
                FileHelper.SaveListViewToExcelFile(dgvList, columns, saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// 文件列表选中的行发生变化
        /// </summary>
        private void dgvFileList_SelectionChanged(object sender, EventArgs e)
        {
            // Disposing the grid clears its selection. A load then would show its modal dialog in the
            // middle of closing, and that dialog's message loop takes the quit message of the main window.
            if (Disposing) return;
            string title = "数据加载中……";
            // A row change always reloads from the folder's own parms.json. Only the
            // import-parameters button sets recalculate to true.
            recalculate = false;
            // The worker gets an empty argument; ResetUI then redraws from the new data.
            ProgressDialog PDialog = new ProgressDialog(new Action<object>(LoadFileDatas), "", title, false, false, ProgressBarType.Marquee_Text, 1, 100);
            PDialog.FormBorderStyle = FormBorderStyle.None;
            PDialog.ShowInTaskbar = false;
            PDialog.BackColor = Color.Gainsboro;
            PDialog.StartPosition = FormStartPosition.CenterScreen;
            PDialog.TopMost = true;
            PDialog.SetInfo(title);
            PDialog.ActionCompleted += new ProgressDialog.ActionCompletedEventHandler(ResetUI);
            PDialog.ShowDialog();
        }
        /// <summary>
        /// Runs after a run load; like ShowTICDatasNew, it moves onto the UI thread first.
        /// </summary>
        private void ResetUI(object sender, Exception ex)
        {
            if (this.InvokeRequired)
            {
                Invoke(new ProgressDialog.ActionCompletedEventHandler(ResetUI), new object[] { sender, ex });
            }
            else
            {
                try
                {
                    ICChart.RefreshZedControl();
                    densityChart.RefreshZedControl();
                    //恢复默认显示Mass：0
                    selectedIndex = -1;
                    // Setting selectedIndex to -1 makes ShowExportMass(0) read the first spectrum
                    // file again and show time point 0.
                    ICIndex = 0;
                    ShowExportMass(0);

                    ShowTICDatasNew(sender, ex);
                }
                catch (Exception e2)
                {
                    LogUtil.Error("LoadError", e2.ToString());
                    LogUtil.Error("LoadError", e2.StackTrace);
                    // After a failed redraw the error is logged and a full collection is forced.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }
        /// <summary>
        /// 加载文件夹数据
        /// </summary>
        /// <param name="obj"></param>
        private void LoadFileDatas(object obj)
        {
            // Worker for the progress dialog; obj is the imported parms.json path when recalculate
            // is true and is otherwise unused.
            try
            {
                // Values from the previous run are dropped first, so a failed load leaves the
                // charts empty instead of stale.
                GlobalManager.GetInstance().ClearValueList();
                string folderName = string.Empty;
                // Without a selected run nothing is read.
                if (dgvFileList.SelectedRows.Count != 0)
                {


                    var item = dgvFileList.SelectedRows[0];
                    densityChart.GraphPane.YAxis.Title.Text = string.Format("浓度({0})", Fpi.Xml.VarConfig.GetValue("Unit"));
                    dgvList.Columns[2].HeaderText = string.Format("浓度({0})", Fpi.Xml.VarConfig.GetValue("Unit"));
                    folderName = dgvFileList.SelectedRows[0].Tag.ToString();
                    // Both time charts are pointed at the run's VOC concentration folder.
                    ICChart.ZHPath = folderName + "\\浓度信息\\VOC\\";
                    densityChart.ZHPath = folderName + "\\浓度信息\\VOC\\";



                    #region 子线程

                    if (!recalculate)
                    {
                        string file1Name = folderName + "\\参数\\parms.json";
                        string par1 = File.ReadAllText(file1Name);


                        walk = JsonHelper.StringToObject<walkParameter>(par1);
                        // Older parameter files lack the string coefficients; they are filled from
                        // the doubles at 15 decimals.
                        if (string.IsNullOrEmpty(walk.MZA_str))
                        {
                            walk.MZA_str = walk.MZA.ToString("F15");
                            walk.MZB_str = walk.MZB.ToString("F15");
                            walk.MZC_str = walk.MZC.ToString("F15");
                        }
                        try
                        {

                            // The strings are parsed back into the doubles, so the string form
                            // decides the coefficients. If parsing fails, the doubles stay as
                            // read.
                            walk.MZA = double.Parse(walk.MZA_str);
                            walk.MZB = double.Parse(walk.MZB_str);
                            walk.MZC = double.Parse(walk.MZC_str);
                        }
                        catch (Exception)
                        {
                        }

                        // The factor table, the time axis and mList are all rebuilt for this run,
                        // in that order, because SetfactorInfoList reads walk.
                        factorDic.Clear();
                        SetfactorInfoList();

                        SetXList();


                        // mList is first computed over a fixed channel range; ShowExportMass
                        // recomputes it if a spectrum's length differs.
                        mList = GlobalManager.GetInstance().GetEquationResults(6000, 25000, false, walk.MZA, walk.MZB, walk.MZC);

                    }
                    // The imported file's coefficients and factor values are applied over the walk
                    // and factorDic left by the last normal load. Any failure leaves them
                    // unchanged.
                    if (recalculate)
                    {
                        //读取历史参数
                        try
                        {
                            string par1 = File.ReadAllText(obj.ToString());
                            walkParameter hisWPar = JsonHelper.StringToObject<walkParameter>(par1);

                            if (string.IsNullOrEmpty(hisWPar.MZA_str))
                            {
                                hisWPar.MZA_str = hisWPar.MZA.ToString("F15");
                                hisWPar.MZB_str = hisWPar.MZB.ToString("F15");
                                hisWPar.MZC_str = hisWPar.MZC.ToString("F15");
                            }
                            try
                            {
                                hisWPar.MZA = double.Parse(hisWPar.MZA_str);
                                hisWPar.MZB = double.Parse(hisWPar.MZB_str);
                                hisWPar.MZC = double.Parse(hisWPar.MZC_str);
                            }
                            catch (Exception)
                            {
                            }

                            SetFacInfoByHis(hisWPar);

                        }
                        catch (Exception)
                        {

                        }
                    }


                    //获取第一张质谱图
                    GlobalManager.GetInstance().MassDatasList = new List<double[]>();
                    GlobalManager.GetInstance().MassDatasIndexList = new List<int[]>();
                    GlobalManager.GetInstance().GetMassDatasFromFile(folderName + "\\质谱图\\1.tofms");


                    // Peak data is read last, so it uses the factor table and mList prepared
                    // above.
                    GlobalManager.GetInstance().ClearValueList();
                    GlobalManager.GetInstance().GetICDatasFromFileNew(folderName + "\\峰信息\\peak.txt", Fpi.Xml.VarConfig.GetValue("Unit"), factorDic, recalculate,mList);

                    #endregion

                }
            }
            catch (Exception ex)
            {

                LogUtil.Error("LoadError", ex.ToString());
                LogUtil.Error("LoadError", ex.StackTrace);
            }
        }
        /// <summary>
        /// Reads the run's time axis from datetime.txt, one date-time per line, and the matching
        /// channels from channel.txt.
        /// </summary>
        private void SetXList()
        {
            xList.Clear();
            channelList.Clear();
            string datetimePath = dgvFileList.SelectedRows[0].Tag.ToString() + "\\浓度信息\\VOC\\datetime.txt";
            // Without datetime.txt, both lists stay empty and the time charts get no points.
            if (!File.Exists(datetimePath))
            {

            }
            else
            {
                string[] datetimes = File.ReadAllLines(datetimePath);

                foreach (var item in datetimes)
                {
                    // Blank lines and lines that do not parse as a date-time are skipped.
                    if (string.IsNullOrEmpty(item))
                    {
                        continue;
                    }
                    try
                    {
                        DateTime dt = DateTime.Parse(item);
                        XDate xdate = new XDate(dt);
                        xList.Add(xdate.XLDate);
                    }
                    catch (Exception)
                    {

                    }
                }

                datetimePath = dgvFileList.SelectedRows[0].Tag.ToString() + "\\浓度信息\\VOC\\channel.txt";
                if (!File.Exists(datetimePath))
                {
                    return;
                }
                // Channel lines are taken as they are, blanks included. A missing file leaves
                // channelList empty.
                string[] channels = File.ReadAllLines(datetimePath);

                foreach (var item in channels)
                {
                    channelList.Add(item);
                }
            }
        }
        private void button1_Click_1(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each click opens a new form, and the field keeps only the latest one for click
        /// forwarding.
        /// </summary>
        private void btnDensityCalibrator_Click(object sender, EventArgs e)
        {
            dcform = new DensityCurveCalForm();
            dcform.Show();
        }
        /// <summary>
        /// 校准
        /// </summary>
        private void btnCalibrator_Click(object sender, EventArgs e)
        {
            cform = new CurveCalForm();
            cform.Show();
        }

        private void btnExport1_Click(object sender, EventArgs e)
        {

            // Writes one column per factor whose statue is "1", TVOC excluded. A header of names
            // is padded to 20 characters, followed by one row per time point with each factor's
            // currentMolecular to two decimals.
            string content = string.Empty;

            SaveFileDialog sd = new SaveFileDialog();
            sd.FileName = string.Format("{0}.txt", "质量数");
            sd.InitialDirectory = Application.StartupPath;
            sd.Filter = "TXT(*.txt)|*.txt";
            string fileName = string.Empty;
            StringBuilder sb = new StringBuilder();
            string fileContent = string.Empty;
            if (sd.ShowDialog() == DialogResult.OK)
            {
                fileName = sd.FileNames[0];


                int rowCount = 0;
                List<string> colnames = new List<string>();

                foreach (var item in factorDic)
                {
                    if (item.Value.statue == "1" && item.Key != "TVOC")
                    {
                        content += item.Key.PadRight(20);
                        // The row count is taken from the longest exported factor. Shorter factors
                        // are padded with blanks in the loop below.
                        rowCount = Math.Max(rowCount, GlobalManager.GetInstance().NodeValueListDic[item.Key].Count);
                        colnames.Add(item.Key);
                    }
                }
                fileContent += content + "\r\n";

                // With factors holding 3 and 5 values, five rows are written, and the first
                // factor's cells in rows 4 and 5 are blank.
                for (int i = 0; i < rowCount; i++)
                {
                    content = string.Empty;
                    foreach (var item in colnames)
                    {
                        if (i < GlobalManager.GetInstance().NodeValueListDic[item].Count)
                        {
                            content += GlobalManager.GetInstance().NodeValueListDic[item][i].currentMolecular.ToString("F2").PadRight(20);
                        }
                        else
                        {
                            content += string.Empty.PadRight(20);
                        }
                    }
                    sb.Append(content + "\r\n");
                }

            }

            // If the dialog was cancelled, no file is written.
            if (string.IsNullOrEmpty(fileName)) return;

            fileContent += sb.ToString();
            File.WriteAllText(fileName, fileContent);
        }

        /// <summary>
        /// 定量分析
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The "fdjz" setting picks the form: "0" opens NewAuantityCalForm, and any other value
            // opens AuantityCalForm.
            if (Fpi.Xml.VarConfig.GetValue("fdjz") == "0")
            {
                auantityform = new NewAuantityCalForm();
                auantityform.Show();
            }
            else
            {
                auantityform1 = new AuantityCalForm();
                auantityform1.Show();
            }
        }

        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new unit is stored for the next run load, which uses it for headers and for
            // reading peak data.
            VarConfig.SetValue("Unit", cmbUnit.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Only one temperature-compensation form is open at a time; a click while one is open
            // does nothing.
            if (tauantityform == null || tauantityform.IsDisposed)
            {
                tauantityform = new TempAuantityCalForm();
                tauantityform.Show();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            MapDemoForm map = new MapDemoForm();
            map.Show();
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;//该值确定是否可以选择多个文件
            dialog.Filter = "历史参数(parms.json)|parms.json";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // recalculate stays true until the next row change in the run list resets it.
                recalculate = true;
                string fileName = dialog.FileName;

                string title = "数据加载中……";
                // The chosen file path goes to LoadFileDatas. Completion redraws only the time
                // charts, not the spectrum.
                ProgressDialog PDialog = new ProgressDialog(new Action<object>(LoadFileDatas), fileName, title, true, false, ProgressBarType.Marquee_Text, 1, 100);
                PDialog.FormBorderStyle = FormBorderStyle.None;
                PDialog.ShowInTaskbar = false;
                PDialog.BackColor = Color.Gainsboro;
                PDialog.StartPosition = FormStartPosition.CenterScreen;
                PDialog.TopMost = true;
                PDialog.SetInfo(title);
                PDialog.ActionCompleted += new ProgressDialog.ActionCompletedEventHandler(ShowTICDatasNew);
                PDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the imported m/z coefficients into walk and the calibration values into the
        /// matching factors.
        /// </summary>
        private void SetFacInfoByHis(walkParameter hisW)
        {
            // Without a factor list, nothing is applied, the coefficients included.
            if(hisW.factorInfoList==null)return;
            walk.MZA = hisW.MZA;
            walk.MZB = hisW.MZB;
            walk.MZC = hisW.MZC;

            foreach (var item in factorDic)
            {
                // Factors whose statue is "0" keep their values; the first imported factor with
                // the same name supplies the rest.
                if (item.Value.statue == "0") continue;

                foreach (var item1 in hisW.factorInfoList)
                {

                    if (item.Value.name == item1.name)
                    {
                        item.Value.a = item1.a;
                        item.Value.b = item1.b;
                        item.Value.a_h = item1.a_h;
                        item.Value.b_h = item1.b_h;
                        item.Value.a_l = item1.a_l;
                        item.Value.b_l = item1.b_l;
                        item.Value.fd = item1.fd;

                        // Any non-zero high or low coefficient forces fd to "fd". For example, a_h
                        // = 0.5 with the others 0 gives "fd".
                        if (!(item.Value.a_h == 0 && item.Value.b_h == 0 && item.Value.a_l == 0 && item.Value.b_l == 0))
                        {
                            item.Value.fd = "fd";
                        }
                        
                        break;
                    }
                }

                
            }
        }


        private void SetfactorInfoList()
        {
            // Builds factorDic from walk.factorInfoList. Each factor is joined with its ValueNode,
            // which supplies the class and the colour.
            foreach (var item1 in walk.factorInfoList)
            {
                ValueNode vn = GlobalManager.GetInstance().ReturnValueNodeByName(item1.name);
                // Factors without a ValueNode are left out.
                if (vn == null) continue;
                Color tagColor = Color.Black;
                try
                {
                    //颜色
                    string color = vn.GetPropertyValue("color");
                    string[] colorstrs = color.Split(',');

                    // The colour property is read as four comma-separated integers for alpha, red,
                    // green and blue. A missing or malformed value leaves black.
                    tagColor = Color.FromArgb(int.Parse(colorstrs[0]), int.Parse(colorstrs[1]), int.Parse(colorstrs[2]), int.Parse(colorstrs[3]));
                }
                catch
                {
                }

                factorInfoA fInfo = new factorInfoA()
                {
                    a = item1.a,
                    b = item1.b,
                    id = item1.id,
                    molecular = item1.molecular,
                    name = item1.name,
                    statue = item1.statue,
                    type = vn.GetPropertyValue("class"),
                    color = tagColor,
                    vnode = vn
                };

                if (item1.name == "TVOC") tvocFac = fInfo;

                // If a name appears twice, the first entry is kept.
                if (!factorDic.ContainsKey(fInfo.name)) factorDic.Add(fInfo.name, fInfo);
            }
        }

        private void cbSameM_CheckedChanged(object sender, EventArgs e)
        {
            // Saved at once; ShowDensityListNew reads TFYG again on every redraw.
            VarConfig.SetValue("TFYG", cbSameM.Checked ? "true" : "false");
            VarConfig.Save();
        }
    }
}
