/*
 * Drives the live acquisition view: charts, a concentration grid, run-time and distance LEDs, and
 * an embedded map. Load subscribes CompletedGetDatas to AutoGetDatasTimer and builds the charts,
 * layout, grid and colour legend. 开始 runs keysightWorker to start the digitizer, and its
 * completion resets the charts and enables 停止 and 浓度调谐. Each CompletedGetDatas call redraws the
 * spectrum, appends one time point per NodeValueRTList entry to both the density and TIC/IC charts
 * under the same curve name, and rewrites the grid by row position. refersh_timer updates the LEDs
 * and GPS distance, and logoutTimer drops to the least-privileged user after idle time.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using Fpi;
using Fpi.Data.Config;
using Fpi.Log;
using Fpi.Operations.Config;
using Fpi.UI.Common;
using Fpi.UI.PC.DockForms;
using Fpi.Users;
using Fpi.Util.Convert;
using Fpi.Xml;
using GCTOFMSDataCollector;
using Map;
using TOFMS.BuessinessApp;
using TOFMS.UIApp.BussinessControl;
using ZedGraph;
using Axis = ZedGraph.Axis;
using Button = System.Windows.Forms.Button;
using ColorModelControl = Map.ColorModelControl;
using CurveItem = ZedGraph.CurveItem;
using Form = System.Windows.Forms.Form;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using PictureBox = System.Windows.Forms.PictureBox;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace TOFMS.UIApp
{
    /// <summary>
    /// 实时谱图、浓度、TIC\IC
    /// </summary>
    public partial class DataStatForm : BaseMainView
    {
        #region 全局变量

        /// <summary>
        /// 调谐窗体
        /// </summary>
        private RegulateForm regulateForm;

        /// <summary>
        /// Previous GPS fix; -1 means no fix since the run was started.
        /// keysightWorker_RunWorkerCompleted resets them, and refersh_timer_Tick only stores
        /// positive readings.
        /// </summary>
        private double lastLat = -1;
        private double lastLng = -1;
        /// <summary>
        /// Kilometre total shown in ledDistance and logged to distance.txt, built from
        /// Util.GetDistance steps between successive fixes while stopFlage is false.
        /// </summary>
        private double totalDistance = 0.0;

        /// <summary>
        /// Used both as the name of massChart's ZedControl and as the curve label handed to
        /// ShowDatasFloat for every spectrum update.
        /// </summary>
        private string massLabel = "Mass";

        private long Rcount = 0;

        // 记录浓度图X坐标最大值与最小值
        private double dchart_maxX = 0;

        private double dchart_minX = 0;

        /// <summary>
        /// Holds the bare config value after InitChartControl, but CompletedGetDatas overwrites it
        /// with the full header text "浓度(...)". SortValue tests unit.Contains("ppb"), which matches
        /// either form.
        /// </summary>
        private string unit = "";

        /// <summary>
        /// When ShowDensityList last started the "CBLY" operation. MinValue lets the first
        /// exceedance trigger at once; after that starts are at least three minutes apart.
        /// </summary>
        private DateTime lastLYTime = DateTime.MinValue;

        #endregion

        /// <summary>
        /// Index of the chart point last reported by ZedControl_PointValueEvent; -1 until a point
        /// is hovered. ZedControl_MouseClick uses it together with datetime.
        /// </summary>
        private int ICIndex = -1;

        private string datetime = string.Empty;

        /// <summary>
        /// True between MouseDown and MouseUp on dgvList; dgvList_MouseMove moves or resizes the
        /// grid only while it is set.
        /// </summary>
        private bool isMouseDown = false;

        /// <summary>
        /// Grid-relative pointer position from the last MouseMove, used as the origin for move and
        /// resize deltas; reset to -1 when the pointer leaves.
        /// </summary>
        private int lastX = -1;
        private int lastY = -1;
        /// <summary>
        /// Height in pixels of the bands at the top and bottom of dgvList that act as resize
        /// handles.
        /// </summary>
        private int offset = 10;

        /// <summary>
        /// Colour scale read from maps\colorJs.txt by InitColor; each entry's value is the lower
        /// bound of a band that ends at the next entry's value.
        /// </summary>
        private List<ValueToColor> colorList = new List<ValueToColor>();

        /// <summary>
        /// The grid cells are addressed by position: 0 number, 1 name, 2 concentration, 3
        /// intensity. InitList and ShowDensityList depend on this column order.
        /// </summary>
        private DataGridViewTextBoxColumn colIndex;

        private DataGridViewTextBoxColumn colName;

        private DataGridViewTextBoxColumn colDensity;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Panel topPanel;
        private Button btnStart;

        private Button btnEnd;
        private Button btnRegulate;

        private myZedControl densityChart;

        private myZedControl ICChart;

        private myZedControl massChart;

        private Timer logoutTimer;

        /// <summary>
        /// Start of the idle interval measured by logoutTimer_Tick. It is set at construction and
        /// reset only in UserManager_UserChangedEvent.
        /// </summary>
        private long oldTick = DateTime.Now.Ticks;

        /// <summary>
        /// Set by RegulateForm's StartRegulateEvent and cleared by UpdateRegulate once an entry has
        /// enough samples. While true, each data batch feeds UpdateRegulate.
        /// </summary>
        private bool startRegulate = false;
        private DataGridView dgvList;
        private Timer refersh_timer;
        private PictureBox pictureBox2;

        /// <summary>
        /// Its DoWork and RunWorkerCompleted handlers are attached in DataStatForm_Load rather than
        /// in the designer code.
        /// </summary>
        private BackgroundWorker keysightWorker;
        private Panel panel3;
        private Button btn_autoCorect;
        private BackgroundWorker bgkAuto;
        private Panel panel1;
        private LxControl.LxLedControl ledDistance;
        private Label label5;
        private LxControl.LxLedControl ledS;
        private LxControl.LxLedControl ledM;
        private LxControl.LxLedControl ledH;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        private LxControl.LxLedControl ledD;
        private Label label6;

        int lastChanel = 0;
        /// <summary>
        /// Both are created in InitControlLocal rather than in the designer code;
        /// refersh_timer_Tick checks tofMap for null before using it.
        /// </summary>
        private TempertureParamsControl tempertureParamsControl = null;
        private cefsharpControl tofMap = null;

        /// <summary>
        /// Builds only the designer controls; charts, grid, map and event subscriptions are set up
        /// in DataStatForm_Load.
        /// </summary>
        public DataStatForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. InitChartControl reads Unit before the grid header and density axis
        /// title use it. InitControlLocal creates tofMap, which the map scripts in btnStart_Click
        /// need. InitList must build the rows that ShowDensityList later rewrites by position.
        /// InitColor positions panel3 from the form height.
        /// </summary>
        private void DataStatForm_Load(object sender, EventArgs e)
        {
            // Every acquisition batch then calls CompletedGetDatas, which redraws all three charts
            // and the grid.
            AutoGetDatasTimer.CompletedGetDatas += CompletedGetDatas;
            keysightWorker.DoWork += keysightWorker_DoWork;
            keysightWorker.RunWorkerCompleted += keysightWorker_RunWorkerCompleted;
            //队列图控件初始化
            InitChartControl();
            InitControlLocal();
            InitList();

            //走航车特殊处理
            InitColor();
            Util.InitControls(this);
            // Each user change restarts the idle clock used by logoutTimer_Tick.
            UserManager.GetInstance().UserChangedEvent += UserManager_UserChangedEvent;
        }

        /// <summary>
        /// mosue事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_MouseDown(object sender, MouseEventArgs e)
        {
            // lastX and lastY are not set here; they keep the position from the last MouseMove
            // before the press.
            isMouseDown = true;
        }

        private void dgvList_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            dgvList.Cursor = Cursors.Default;
        }

        private void dgvList_MouseMove(object sender, MouseEventArgs e)
        {
            // Pointer is within offset pixels of the top or bottom edge. For example, with Height
            // 124, Y below 10 or above 114 falls in a resize band.
            if (e.Y < offset || e.Y > dgvList.Height - offset)
            {
                dgvList.Cursor = Cursors.SizeNS;
                if (isMouseDown)
                {
                    //往下拉
                    if (e.Y > dgvList.Height / 2)
                    {
                        // Lower band: the height grows by the vertical delta since the last event.
                        // For example, lastY 118 and e.Y 121 add 3 pixels.
                        dgvList.Height += e.Y - lastY;
                        lastX = e.X;
                        lastY = e.Y;
                    }
                    else //往上拉
                    {
                        // Upper band: the height shrinks and the top moves by the same delta, so
                        // the bottom edge stays put. lastY is kept because the grid moves with the
                        // pointer, which keeps the grid-relative Y near lastY.
                        dgvList.Height -= e.Y - lastY;
                        dgvList.Location = new Point(dgvList.Location.X, dgvList.Location.Y + e.Y - lastY);
                        return;
                    }
                }
                lastX = e.X;
                lastY = e.Y;
            }
            else
            {
                dgvList.Cursor = Cursors.Default;
                if (isMouseDown)
                {
                    dgvList.Cursor = Cursors.SizeAll;
                    // Inside the bands a drag moves the whole grid by the delta from the grab
                    // point. lastX and lastY stay fixed while the button is down because the grid
                    // follows the pointer.
                    dgvList.Location = new Point(dgvList.Location.X + e.X - lastX, dgvList.Location.Y + e.Y - lastY);
                }
                else
                {
                    lastX = e.X;
                    lastY = e.Y;
                }
            }
        }

        private void dgvList_MouseLeave(object sender, EventArgs e)
        {
            lastX = -1;
            lastY = -1;
        }

        private void SetColors()
        {
            // Passes the text of maps\color.txt unchanged as a single-quoted argument to the
            // page's SetColors function. A missing file throws, and btnStart_Click catches and
            // logs that.
            string path = Application.StartupPath + "\\maps\\color.txt";
            string json = File.ReadAllText(path);
            string strScript = string.Format("SetColors('{0}')", json);
            tofMap.SetJSToHtml(strScript);
        }

        private void SetHeightOffset()
        {
            // Config value "mheightoffset" goes to the page's SetHeightOffset; "2" is used when it
            // is unset or empty.
            string mapHeight = VarConfig.GetValue("mheightoffset");
            if (string.IsNullOrEmpty(mapHeight))
            {
                mapHeight = "2";
            }
            string strScript = string.Format("SetHeightOffset('{0}')", mapHeight);
            tofMap.SetJSToHtml(strScript);
        }

        private void ClearInitDatas()
        {
            string strScript = string.Format("ClearInitDatas()");
            tofMap.SetJSToHtml(strScript);
        }

        /// <summary>
        /// 初始化浓度列表
        /// </summary>
        private void InitList()
        {
            // i numbers only visible rows. normalID rows come first, in config order; empty
            // entries are skipped, so "a;;b;" gives two rows. ShowDensityList rewrites rows by the
            // same positions, so these rows must stay first and in this order.
            int i = 1;
            dgvList.Rows.Clear();
            //正常格式的读取
            string[] normalIDs = VarConfig.GetValue("normalID").Split(';');
            foreach (string normalID in normalIDs)
            {
                if (string.IsNullOrEmpty(normalID))
                {
                    continue;
                }
                ValueNode node = (DataManager.GetInstance()).FindVarNode(normalID) as ValueNode;
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvList);
                row.Cells[0].Value = i;
                row.Cells[1].Value = node.name;
                // Intensity shows "--" until the first batch; the concentration cell stays empty
                // until ShowDensityList fills it.
                row.Cells[3].Value = "--";
                row.Visible = true;
                row.Tag = normalID;
                dgvList.Rows.Add(row);
                i++;
            }

            foreach (MeasureNode node in GlobalManager.GetInstance().measurenodeSortList)
            {
                // Measure nodes whose "statue" property is not "1" still get a row but it is
                // hidden, and the number counter does not advance for it.
                bool isShow = node.node.GetPropertyValue("statue") == "1";
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvList);
                row.Cells[0].Value = i;
                row.Cells[1].Value = node.node.name;
                row.Visible = isShow;
                dgvList.Rows.Add(row);
                if (isShow)
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitChartControl()
        {
            // Unit must be read before InitDensityChart, which puts it in the Y axis title.
            unit = VarConfig.GetValue("Unit");
            // 初始化质谱图
            InitMassChart();
            // 初始化浓度图
            InitDensityChart();
            // 初始化TIC/IC图
            InitICChart();

            dgvList.Columns[2].HeaderText = string.Format("浓度({0})", unit);
        }

        /// <summary>
        /// 初始化质谱图
        /// </summary>
        private void InitMassChart()
        {
            // The initial scale is X 0–300 and Y 0–3000, with Y MaxAuto so intensity rescales.
            // SetAxisScalePro takes the upper end first, as in the later x_Deal_List calls, which
            // replace the X range at the start of a run.
            this.massChart.GraphPane.Title.Text = " ";
            this.massChart.ZedControl.Name = massLabel;

            //设置坐标轴字体样式
            massChart.SetAxisPro("m/z", massChart.GraphPane.XAxis, 15);
            massChart.SetAxisPro("强度", massChart.GraphPane.YAxis, 15);
            massChart.SetAxisScalePro(300, 0, massChart.GraphPane.XAxis, 15);
            massChart.SetAxisScalePro(3000, 0, massChart.GraphPane.YAxis, 15);
            massChart.GraphPane.YAxis.Scale.MaxAuto = true;
        }

        /// <summary>
        /// 初始化浓度图
        /// </summary>
        private void InitDensityChart()
        {
            densityChart.GraphPane.Title.Text = "浓度";
            densityChart.ZedControl.Name = "浓度";
            //设置坐标轴字体样式
            densityChart.SetAxisPro("时间", densityChart.GraphPane.XAxis, 15);
            densityChart.SetAxisPro(string.Format("浓度({0})", unit), densityChart.GraphPane.YAxis, 15);
            // true here so the hover and click handlers are attached once. The resets at the start
            // of a run pass false, so handlers are not added twice.
            InitChart(densityChart, true);
        }

        /// <summary>
        /// 初始化TIC/IC
        /// </summary>
        private void InitICChart()
        {
            ICChart.GraphPane.Title.Text = "TIC/IC";
            ICChart.ZedControl.Name = "IC";
            //设置坐标轴字体样式
            ICChart.SetAxisPro("时间", ICChart.GraphPane.XAxis, 15);
            ICChart.SetAxisPro("强度", ICChart.GraphPane.YAxis, 15);
            InitChart(ICChart, true);
        }

        /// <summary>
        /// 初始化曲线图
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="first"></param>
        private void InitChart(myZedControl chart, bool first)
        {
            // Date axis with a major tick every half hour labelled HH:mm. The window runs from the
            // current minute, seconds dropped, to two hours later. For example, at 14:37:52 the
            // range is 14:37 to 16:37.
            chart.GraphPane.XAxis.Type = AxisType.Date;
            chart.GraphPane.XAxis.Scale.MajorStep = 0.5;
            chart.GraphPane.XAxis.Scale.MajorUnit = DateUnit.Hour; // 设置时间单位为小时
            chart.GraphPane.XAxis.Scale.FontSpec.Angle = 0; // 设置倾斜角度为0度
            chart.GraphPane.XAxis.Scale.FontSpec.Size = 12;
            chart.GraphPane.XAxis.Scale.Format = "HH:mm"; // 设置显示格式为两位小时+两位分钟
            DateTime now_start;
            now_start = DateTime.Now.Date;
            now_start = now_start.AddHours(DateTime.Now.Hour);
            now_start = now_start.AddMinutes(DateTime.Now.Minute);
            chart.GraphPane.XAxis.Scale.Min = new XDate(now_start);
            chart.GraphPane.XAxis.Scale.Max = new XDate(now_start.AddHours(2));

            // Both charts write these shared fields, so they hold the bounds from whichever chart
            // was initialised last.
            dchart_maxX = chart.GraphPane.XAxis.Scale.Max;
            dchart_minX = chart.GraphPane.XAxis.Scale.Min;

            if (first)
            {
                chart.ZedControl.PointValueEvent += ZedControl_PointValueEvent;
                chart.ZedControl.MouseClick += ZedControl_MouseClick;
            }
        }

        /// <summary>
        /// 初始化区域
        /// </summary>
        private void InitControlLocal()
        {
            // Left column at half the form width holds densityChart, massChart and dgvList stacked
            // below topPanel, each chart about 340 high. For example, Width 1008 and Padding.Left
            // 2 give a column width of 502.
            int startHeight = 340;
            int width = this.Width / 2 - this.Padding.Left;


            //浓度曲线
            densityChart.Location = new Point(Padding.Left, topPanel.Bottom);
            densityChart.Size = new Size(width, startHeight - 1);

            //谱图
            massChart.Location = new Point(Padding.Left, densityChart.Bottom + 1);
            massChart.Size = new Size(width, startHeight - 2);

            //浓度列表
            dgvList.Location = new Point(Padding.Left, massChart.Bottom + 1);
            // The grid takes whatever height is left under the two charts: Height − 680 −
            // topPanel.Height.
            dgvList.Size = new Size(width, this.Height - 2 * startHeight - topPanel.Height);

            // The right column gets the remaining width. For example, 1008 − 502 − 4 − 2 = 500.
            int right_width = this.Width - dgvList.Width - 2 * Padding.Left - 2;


            //TIC/IC
            int top = topPanel.Bottom;
            ICChart.Location = new Point(densityChart.Right + 2, top);
            ICChart.Size = new Size(right_width, startHeight);
            top += ICChart.Height;

            int mapHeight = this.Height - startHeight - topPanel.Height - 2;

            tempertureParamsControl = new TempertureParamsControl();
            this.Controls.Add(tempertureParamsControl);
            tempertureParamsControl.Location = new Point(densityChart.Right + 2, top);
            tempertureParamsControl.Size = new Size(right_width, tempertureParamsControl.Height);
            top = top + tempertureParamsControl.Height;

            // The map page gaoDe.html from the startup folder is hosted in cefsharpControl; the
            // map script calls in this class go through its SetJSToHtml.
            string mapPath = Application.StartupPath + "\\gaoDe.html";
            tofMap = new cefsharpControl(mapPath);
            this.Controls.Add(tofMap);
            // The map fills the height left after the TIC/IC chart and the temperature panel.
            mapHeight = this.Height - startHeight - topPanel.Height - 2 - tempertureParamsControl.Height;
            tofMap.Location = new Point(densityChart.Right + 2, top);
            tofMap.Size = new Size(right_width, mapHeight);
        }

        /// <summary>
        /// 初始化色阶
        /// </summary>
        private void InitColor()
        {
            // The legend panel3 is shown only for the "走航车" device type; for any other type it is
            // hidden and no colour file is read.
            if (VarConfig.GetValue("DevieceType") != "走航车")
            {
                panel3.Visible = false;
                return;
            }

            panel3.Visible = true;

            string path = Application.StartupPath + "\\maps\\colorJs.txt";
            string json = File.ReadAllText(path);
            colorList = JsonHelper.StringToObject<List<ValueToColor>>(json);
            panel3.BringToFront();

            // When the JSON deserialises to null, panel3 keeps its existing legend controls.
            if (colorList == null)
            {
                return;
            }

            panel3.Controls.Clear();
            // The height restarts at 0 and grows by each band control's height, and Top is
            // recomputed each pass so the panel's bottom edge stays at the form height. For
            // example, five bands of height h give a panel of 5h.
            panel3.Height = 0;
            for (int i = 0; i < colorList.Count; i++)
            {
                ValueToColor v = colorList[i];
                ColorModelControl con = new ColorModelControl();
                con.MinValue = v.value.ToString();
                // The last band is open-ended and shows "Max"; every other band's upper bound is
                // the next entry's value.
                if (i == colorList.Count - 1)
                {
                    con.MaxValue = "Max";
                }
                else
                {
                    con.MaxValue = colorList[i + 1].value.ToString();
                }
                con.CurrentColor = Color.FromArgb(v.A, v.R, v.G, v.B);
                con.Dock = DockStyle.Bottom;
                panel3.Controls.Add(con);
                panel3.Height += con.Height;
                panel3.Top = this.Height - panel3.Height;
            }
        }

        /// <summary>
        /// 用户变更
        /// </summary>
        /// <param name="oldUser">旧用户</param>
        /// <param name="newUser">新用户</param>
        private void UserManager_UserChangedEvent(User oldUser, User newUser)
        {
            oldTick = DateTime.Now.Ticks;
        }

        /// <summary>
        /// 计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void logoutTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 2000 ms. A missing or unparsable AutoLogoutTime keeps the default of 180
            // minutes.
            int timeSet = 180;
            try
            {
                timeSet = int.Parse(VarConfig.GetValue("AutoLogoutTime"));
            }
            catch
            {
            }
            // AutoLogoutTime is in minutes. TicksPerSecond is a long, which keeps the product out of
            // int range: the default 180 minutes gives 108,000,000,000 ticks.
            long timeSet_tick = timeSet * 60 * TimeSpan.TicksPerSecond;
            // oldTick is not reset here, so after the limit is passed this branch runs again on
            // every tick until a user change resets oldTick.
            if ((DateTime.Now.Ticks - oldTick) >= timeSet_tick)
            {
                User lpUser = UserManager.GetInstance().GetLeastPopedomUser();
                UserManager.GetInstance().SetCurrentUser(lpUser);
            }
        }

        /// <summary>
        /// 曲线图提示: keeps the index and time of the point under the mouse for a click to hand to the map.
        /// </summary>
        private string ZedControl_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            PointPair point = curve[iPt];
            ICIndex = iPt;
            datetime = new XDate(point.X).DateTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Tooltip lines: curve label, point time, Y with two decimals, and the point's Tag,
            // which ICDensityLinesAddPoint sets to the current channel name.
            return string.Format("{0}\n{1}\n{2:F2}\n{3}", curve.Label.Text, datetime, point.Y, point.Tag);
        }

        // 曲线图各点击事件方法
        private void ZedControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Only indexes above 0 are sent, so neither the unset -1 nor the first point reaches
            // the map. The values come from the last hover, so a click anywhere after a hover
            // sends that point.
            if (ICIndex > 0)
            {
                tofMap.showCurrentValue(datetime, ICIndex);
            }
        }

        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Until the digitizer reports IsInitOK, the run is refused with a message and nothing
            // changes.
            if (!GlobalManager.GetInstance().IsInitOK)
            {
                GlobalManager.InfoMessage("请等待采集卡初始化完成。");
                return;
            }

            try
            {
                // Legend and map setup failures, such as a missing colour file, are logged and do
                // not stop the run from starting.
                InitColor();
                //走航车特殊处理
                if (VarConfig.GetValue("DevieceType") == "走航车")
                {
                    ClearInitDatas();
                    SetColors();
                    SetHeightOffset();
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error(ex.Message);
            }
            //获取路径
            FilePahtForm select = new FilePahtForm();
            // Only an OK from the path dialog starts the run. 开始 is disabled first so a second
            // click cannot call RunWorkerAsync on the busy worker, which would throw.
            if (select.ShowDialog() == DialogResult.OK)
            {
                btnStart.Enabled = false;
                keysightWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 采集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keysightWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs collectStartTime cycles of init, set, wait 3 s, close, wait 3 s before the
            // final init. For example, 2 cycles add 12 seconds. A missing or bad value gives 0
            // cycles.
            int gcCloseTime = 0;
            try
            {
                gcCloseTime = int.Parse(VarConfig.GetValue("collectStartTime"));
            }
            catch (Exception)
            {
            }

            while (gcCloseTime > 0)
            {
                GlobalManager.GetInstance().dataManger.InitManger();
                GlobalManager.GetInstance().dataManger.SetManger();
                Thread.Sleep(3000);
                GlobalManager.GetInstance().dataManger.DriverClose();
                Thread.Sleep(3000);
                gcCloseTime--;
            }

            // Exceptions from this final start reach RunWorkerCompleted as e.Error.
            LogUtil.Info("采集卡初始化");
            GlobalManager.GetInstance().dataManger.InitManger();
            GlobalManager.GetInstance().dataManger.SetManger();
        }

        private void keysightWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A digitizer that fails to start leaves the run unstarted: 开始 is offered again.
            if (e.Error != null)
            {
                LogUtil.Error("采集卡初始化", e.Error.Message);
                GlobalManager.WarnMessage(e.Error);
                btnStart.Enabled = true;
                return;
            }
            try
            {
                // 初始化距离
                lastLat = -1;
                lastLng = -1;
                totalDistance = 0;
                //开始设置绘图
                ICChart.ClearLines();
                // Both time charts are emptied and re-windowed from the current minute. false
                // avoids attaching the hover and click handlers again.
                InitChart(ICChart, false);
                densityChart.ClearLines();
                InitChart(densityChart, false);
                this.massChart.SetAxisPro("m/z", massChart.GraphPane.XAxis, 15);
                GlobalManager.GetInstance().InitCircleDatas(true);
                int count = GlobalManager.GetInstance().x_Deal_List.Count;
                if (count > 0)
                {
                    // The spectrum X range takes the last x_Deal_List element as its upper end and
                    // the first as its lower end; when the list is empty, the previous range
                    // stays.
                    massChart.SetAxisScalePro(GlobalManager.GetInstance().x_Deal_List[count - 1],
                        GlobalManager.GetInstance().x_Deal_List[0], massChart.GraphPane.XAxis, 15);
                }

                btnStart.Enabled = false;
                btnEnd.Enabled = true;
                btnRegulate.Enabled = true;

                btn_autoCorect.Enabled = false;
            }
            catch (Exception ex)
            {
                LogUtil.Error("Collect", ex.StackTrace);
                LogUtil.Error("Collect", ex.Message);
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            try
            {
                // CollectType "0" stops the map refresh in CompletedGetDatas. stopFlage stops
                // distance accumulation and makes refersh_timer_Tick show zeros.
                GlobalManager.GetInstance().CollectType = "0";
                GlobalManager.GetInstance().stopFlage = true;
                GlobalManager.GetInstance().dataManger.DriverClose();
                GlobalManager.GetInstance().StopTimer();
            }
            catch (Exception ex)
            {
                LogUtil.Error("采集停止", ex.Message);
                LogUtil.Error("采集停止", ex.StackTrace);
            }

            // Button states are reset even when stopping the digitizer throws, since the exception
            // is only logged.
            btnStart.Enabled = true;
            btnEnd.Enabled = false;
            btnRegulate.Enabled = false;
            btn_autoCorect.Enabled = false;

            // Also stops the timer that the auto-correct path started, and ends auto-correction.
            CustomTimerManager.GetInstance().autoCorrectTimer.timer.Stop();
            GlobalManager.autoCorrect = false;
        }

        /// <summary>
        /// 采集到数据
        /// </summary>
        private void CompletedGetDatas()
        {
            try
            {
                // The unit field is overwritten with the full header text; SortValue still finds
                // "ppb" inside it.
                unit = string.Format(@"浓度({0})", VarConfig.GetValue("Unit"));
                dgvList.Columns[2].HeaderText = unit;
                densityChart.GraphPane.YAxis.Title.Text = unit;
                //更新谱图
                float[] floatDeal = GlobalManager.GetInstance().dealDataList[0].ToArray();
                float[] dArr = GlobalManager.GetInstance().x_Deal_List.ToArray();
                // The spectrum is the first entry of dealDataList plotted against x_Deal_List, so
                // the two arrays are expected to be the same length.
                massChart.ShowDatasFloat(dArr, floatDeal, massLabel, Color.Blue, true); //实时显示谱图
                ICDensityLinesAddPoint();
                ICChart.RefreshZedControl();
                densityChart.RefreshZedControl();
                massChart.RefreshZedControl();
                // The grid is refreshed after the charts; its sort reorders NodeValueRTList only
                // after this batch's points are plotted.
                ShowDensityList();

                //地图实时值显示
                if (GlobalManager.GetInstance().CollectType == "1")
                {
                    // The map's live value is refreshed only while CollectType is "1", through
                    // Invoke on the form.
                    this.Invoke((Action)(tofMap.RefershValue));
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("Collect", ex.StackTrace);
                LogUtil.Error("Collect", ex.Message);
            }
        }

        /// <summary>
        /// 画面上ICDensity曲线添加点
        /// </summary>
        private void ICDensityLinesAddPoint()
        {
            // The m/z labels are rebuilt on every batch: all are cleared, then one label at (mass,
            // peak) is added for each node with a positive value and mass.
            this.massChart.ClearTexts();
            DateTime now = DateTime.Now;
            // One timestamp is shared by every point of the batch, so both charts line up on X.
            double xTime = new XDate(now).XLDate;
            // This local shadows the unit field and holds the bare config value, so the comparison
            // below is against "ppb" exactly.
            var unit = VarConfig.GetValue("Unit");

            // A density curve whose name no longer appears in NodeValueRTList is emptied, together
            // with the ICChart curve of the same label.
            foreach (CurveItem item in densityChart.GraphPane.CurveList)
            {
                bool isShow = false;
                foreach (var node in GlobalManager.GetInstance().NodeValueRTList)
                {
                    if (node.name == item.Label.Text)
                    {
                        isShow = true;
                        break;
                    }
                }
                if (!isShow)
                {
                    item.Clear();
                    ICChart.GraphPane.CurveList[item.Label.Text].Clear();
                }
            }

            foreach (var node in GlobalManager.GetInstance().NodeValueRTList)
            {
                if (node.value > 0 && node.currentMolecular > 0)
                {
                    massChart.AddText(node.currentMolecular.ToString("F2"), node.currentMolecular, node.peakValue,
                    CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom, node.color);
                }
                double value = 0;
                if (unit == "ppb")
                {
                    // With Unit "ppb" the density chart plots value; otherwise it plots value_ug.
                    // ICChart always plots peakValue.
                    value = node.value;
                }
                else
                {
                    value = node.value_ug;
                }
                PointPair pPair = new PointPair(xTime, value);
                if (ProcessRunningTimer.currentChanel != null)
                {
                    pPair.Tag = ProcessRunningTimer.currentChanel.CName;
                }
                // The same node.name is used for both charts, which lets the trimming loop below
                // find the matching ICChart curve by label.
                densityChart.AddNewPointAtLineEnd(node.name, pPair, node.color, true);
                pPair = new PointPair(xTime, node.peakValue);
                if (ProcessRunningTimer.currentChanel != null)
                {
                    pPair.Tag = ProcessRunningTimer.currentChanel.CName;
                }
                ICChart.AddNewPointAtLineEnd(node.name, pPair, node.color, true);
            }

            // While tuning is active, it samples the values of the batch just plotted.
            if (startRegulate)
            {
                UpdateRegulate();
            }

            foreach (LineItem line in densityChart.GraphPane.CurveList)
            {
                // Each density curve is capped at 4800 points. The oldest point is removed from it
                // and from the ICChart curve of the same name.
                while (line.Points.Count > 4800)
                {
                    //移除曲线X最小值
                    line.RemovePoint(0);
                    ICChart.GraphPane.CurveList[line.Label.Text].RemovePoint(0);
                    // The window moves only while a curve is being trimmed and now lies past the
                    // axis maximum; both charts then get [now − 1 h, now + 1 h]. For example, at
                    // 16:40 that is 15:40 to 17:40.
                    if (xTime > ICChart.GraphPane.XAxis.Scale.Max)
                    {
                        DateTime MaxTime = DateTime.Now.AddHours(1);
                        dchart_maxX = new XDate(MaxTime);
                        ICChart.GraphPane.XAxis.Scale.Max = dchart_maxX;
                        densityChart.GraphPane.XAxis.Scale.Max = dchart_maxX;
                        dchart_minX = new XDate(MaxTime.AddHours(-2));
                        ICChart.GraphPane.XAxis.Scale.Min = dchart_minX;
                        densityChart.GraphPane.XAxis.Scale.Min = dchart_minX;
                    }
                }
            }
        }

        /// <summary>
        /// Rows are written by position. The normalID rows come first, and each configured ID
        /// advances i even when reading its value fails, matching InitList. Next come the sorted
        /// live nodes, adding rows when the grid runs short; any rows after them are hidden. For
        /// example, 2 IDs and 3 nodes fill rows 0–4 and hide row 5 onward.
        /// </summary>
        public void ShowDensityList()
        {
            try
            {
                var unit = VarConfig.GetValue("Unit");
                int i = 1;
                //正常格式的读取
                string[] normalIDs = VarConfig.GetValue("normalID").Split(';');
                foreach (string normalID in normalIDs)
                {
                    if (string.IsNullOrEmpty(normalID))
                    {
                        continue;
                    }
                    try
                    {
                        ValueNode node = (DataManager.GetInstance()).FindVarNode(normalID) as ValueNode;
                        double value = node.GetValue();
                        // A NaN value leaves the previous text in the cell.
                        if (!double.IsNaN(value))
                        {
                            dgvList.Rows[i - 1].Cells[2].Value = value.ToString("F2");
                        }
                    }
                    catch (Exception)
                    {
                        //异常不处理
                    }
                    i++;
                }
                // The list is sorted in place and read under a lock on the list object itself.
                lock (GlobalManager.GetInstance().NodeValueRTList)
                {
                    SortValue();

                    //设备浓度实时显示
                    foreach (var item in GlobalManager.GetInstance().NodeValueRTList)
                    {
                        // 曲线图显示数据集较少
                        if (dgvList.Rows.Count < i)
                        {
                            dgvList.Rows.Add();
                        }
                        dgvList.Rows[i - 1].Cells[0].Value = i;
                        // Config "TFYG" equal to "true" shows showName; anything else shows name.
                        dgvList.Rows[i - 1].Cells[1].Value = VarConfig.GetValue("TFYG") == "true" ? item.showName : item.name;
                        dgvList.Rows[i - 1].Cells[2].Value = unit == "ppb" ? item.value.ToString("F2") : item.value_ug.ToString("F2");
                        dgvList.Rows[i - 1].Cells[3].Value = item.peakValue.ToString("F2");

                        dgvList.Rows[i - 1].Visible = true;
                        try
                        {
                            ValueNode dnode = GlobalManager.GetInstance().ReturnValueNodeByName(item.name);
                            // The node's "valve" property is a threshold compared with item.value,
                            // the ppb figure, whatever Unit is set to. Rows above it turn red,
                            // others white, and an empty property leaves the colour unchanged.
                            // Lookup or parse exceptions are ignored.
                            string signconcen = dnode.GetPropertyValue("valve");
                            if (!string.IsNullOrEmpty(signconcen))
                            {
                                if (item.value > double.Parse(signconcen))
                                {
                                    // For the "多路轮询" device type, an exceedance also starts the
                                    // "CBLY" operation, at most once per three minutes.
                                    if (VarConfig.GetValue("DevieceType") == "多路轮询" &&
                                        (DateTime.Now - lastLYTime).TotalMinutes > 3)
                                    {
                                        OperationManager.GetInstance().StartDo("CBLY", "self");

                                        lastLYTime = DateTime.Now;
                                    }

                                    dgvList.Rows[i - 1].DefaultCellStyle.BackColor = Color.Red;
                                }
                                else
                                {
                                    dgvList.Rows[i - 1].DefaultCellStyle.BackColor = Color.White;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        i++;
                    }
                }

                for (int j = (i - 1); j < dgvList.RowCount; j++)
                {
                    dgvList.Rows[j].Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("ShowDensityList", ex.Message);
            }
        }

        private void SortValue()
        {
            // Sorts by concentration descending, using value when unit contains "ppb" and value_ug
            // otherwise, with ties ordered by currentMolecular ascending. For example, (5,100),
            // (8,120), (8,90) become (8,90), (8,120), (5,100).
            GlobalManager.GetInstance().NodeValueRTList.Sort((a, b) =>
            {
                if (unit.Contains("ppb"))
                {
                    if (a.value == b.value)
                    {
                        if (a.currentMolecular == b.currentMolecular)
                            return 0;
                        else
                            return a.currentMolecular > b.currentMolecular ? 1 : -1;
                    }
                    else
                        return a.value > b.value ? -1 : 1;
                }
                else
                {
                    if (a.value_ug == b.value_ug)
                    {
                        if (a.currentMolecular == b.currentMolecular)
                            return 0;
                        else
                            return a.currentMolecular > b.currentMolecular ? 1 : -1;
                    }
                    else
                        return a.value_ug > b.value_ug ? -1 : 1;
                }
            });
        }

        #region 调谐

        /// <summary>
        /// 调谐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegulate_Click(object sender, EventArgs e)
        {
            // Tuning opens only after the operator confirms the gas is steady; each click creates
            // a new RegulateForm and shows it modally.
            if (GlobalManager.QuestionMessage("通入的标气浓度是否稳定?") == DialogResult.Yes)
            {
                regulateForm = new RegulateForm();
                regulateForm.StartRegulateEvent += form_StartRegulateEvent;
                regulateForm.ShowDialog();
            }
        }

        #endregion

        private void form_StartRegulateEvent()
        {
            startRegulate = true;
        }

        private void UpdateRegulate()
        {
            // Entries are checked in dictionary order. The first entry that already has dataCount
            // samples ends sampling and refreshes the form. Otherwise the current mass and value
            // of the node with the same name are appended. For example, with dataCount 10 the
            // eleventh call sees 10 == 10 and stops.
            if (regulateForm != null && regulateForm._regulateInfoDic != null)
            {
                foreach (KeyValuePair<string, RegulateInfo> info in regulateForm._regulateInfoDic)
                {
                    if (info.Value.realMzList.Count == info.Value.dataCount)
                    {
                        startRegulate = false;
                        regulateForm.RefershInfo();
                        break;
                    }
                    //去设备值列表中找到点
                    foreach (NodeValue item in GlobalManager.GetInstance().NodeValueRTList)
                    {
                        if (item.name == info.Key)
                        {
                            info.Value.realMzList.Add((decimal)item.currentMolecular);
                            info.Value.realValueList.Add((decimal)item.value);
                        }
                    }
                }
            }
        }

        private void refersh_timer_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms and re-shows panel1 while keeping label6 hidden.
            Util.RefershControls(this);
            label6.Visible = false;
            panel1.Visible = true;
            double lat = 0;
            double lng = 0;
            //GPS信息接受
            if (DateTime.Now.Second % 5 == 0 && tofMap != null)
            {
                lat = GlobalManager.node056.GetValue();
                lng = GlobalManager.node057.GetValue();
                if (lat > 0 && lng > 0)
                {
                    tofMap.RefreshCar(lat.ToString(), lng.ToString());
                }
                // The first fix after a reset only zeroes the total; a step needs a stored
                // previous fix.
                if (lastLat == -1)
                {
                    totalDistance = 0;
                }
                else if (lat > 0 && lng > 0)
                {
                    try
                    {
                        if (!GlobalManager.GetInstance().stopFlage)
                        {
                            // Util.GetDistance takes longitude before latitude for each point.
                            // Each step is appended as total, step, lastLat, lastLng, lat, lng
                            // with four decimals; write errors are ignored.
                            double dis = Util.GetDistance(lastLng, lastLat, lng, lat);
                            totalDistance += dis;
                            string logPath = GlobalManager.FileName + "\\distance.txt";
                            string str = string.Format("{0},{1},{2},{3},{4},{5}\r\n", totalDistance.ToString("F4"),
                                dis.ToString("F4"), lastLat.ToString("F4"), lastLng.ToString("F4"), lat.ToString("F4"), lng.ToString("F4"));
                            File.AppendAllText(logPath, str);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // Only a positive fix is stored, so a tick without a fix adds no distance and the
                // next step is measured from the last fix.
                if (lat > 0 && lng > 0)
                {
                    lastLat = lat;
                    lastLng = lng;
                }
            }

            // Run time since GlobalManager.StartCollectTime is split into whole days, hours mod
            // 24, minutes mod 60 and seconds mod 60. For example, 1 d 3 h 5 m 9 s shows 01, 03,
            // 05, 09. When stopped, the distance and every field show zero.
            if (!GlobalManager.GetInstance().stopFlage)
            {
                //汽车行驶里程
                ledDistance.Text = totalDistance.ToString("F2") + " 千米";

                //系统已运行时间
                var tspan = DateTime.Now - GlobalManager.StartCollectTime;
                ledD.Text = GetLedString((int)tspan.TotalDays);
                ledH.Text = GetLedString((int)tspan.TotalHours % 24);
                ledM.Text = GetLedString((int)tspan.TotalMinutes % 60);
                ledS.Text = GetLedString((int)tspan.TotalSeconds % 60);
            }
            else
            {
                ledDistance.Text = 0.ToString("F2") + " 千米";
                var tspan1 = DateTime.Now - DateTime.Now;
                ledD.Text = GetLedString((int)tspan1.TotalDays);
                ledH.Text = GetLedString((int)tspan1.TotalHours % 24);
                ledM.Text = GetLedString((int)tspan1.TotalMinutes % 60);
                ledS.Text = GetLedString((int)tspan1.TotalSeconds % 60);
            }
        }

        /// <summary>
        /// Pads single digits to two: 0 becomes "00" and 7 becomes "07"; values of 10 or more,
        /// including three digits, are left as they are.
        /// </summary>
        private string GetLedString(int value)
        {
            string outstr;
            if (value < 10)
            {
                outstr = "0" + value;
            }
            else
            {
                outstr = value.ToString();
            }
            return outstr;
        }

        /// <summary>
        /// Handling DataError replaces the grid's default error dialog with a log entry.
        /// </summary>
        private void dgvList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            LogUtil.Error(e.ToString());
        }

        private void dgvList_CellErrorTextNeeded(object sender, DataGridViewCellErrorTextNeededEventArgs e)
        {
            LogUtil.Error(e.ErrorText.ToString());
        }

        /// <summary>
        /// Uses the same init guard and path dialog as 开始, then starts the digitizer once without
        /// the open/close cycles.
        /// </summary>
        private void btn_autoCorect_Click(object sender, EventArgs e)
        {
            if (!GlobalManager.GetInstance().IsInitOK)
            {
                GlobalManager.InfoMessage("请等待采集卡初始化完成。");
                return;
            }

            //获取路径
            FilePahtForm select = new FilePahtForm();
            if (select.ShowDialog() == DialogResult.OK)
            {
                // Disabled before starting, as 开始 is, so a second click cannot start the busy
                // worker again.
                btn_autoCorect.Enabled = false;
                bgkAuto.RunWorkerAsync();
            }
        }

        private void bgkAuto_DoWork(object sender, DoWorkEventArgs e)
        {
            //开始采集
            GlobalManager.GetInstance().dataManger.InitManger();
            GlobalManager.GetInstance().dataManger.SetManger();
        }

        /// <summary>
        /// Enters auto-correction: both time charts are reset, autoCorrect is set, and
        /// autoCorrectTimer is started, which btnEnd_Click stops. e.Error is not checked here.
        /// InitCircleDatas gets false, where 开始 passes true. Afterwards 开始 and 停止 are enabled and
        /// auto-correct stays disabled.
        /// </summary>
        private void bgkAuto_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InitChart(ICChart, false);
            ICChart.ClearLines();
            GlobalManager.autoCorrect = true;
            InitChart(densityChart, false);
            densityChart.ClearLines();
            GlobalManager.GetInstance().InitCircleDatas(false);
            this.massChart.SetAxisPro("m/z", massChart.GraphPane.XAxis, 15);
            GlobalManager.GetInstance().GetAutoCorrectParams();
            CustomTimerManager.GetInstance().autoCorrectTimer.timer.Start();
            btn_autoCorect.Enabled = false;
            btnStart.Enabled = true;
            btnEnd.Enabled = true;
            // 设置质谱图初始零点及频率
            int count = GlobalManager.GetInstance().x_Deal_List.Count;
            if (count > 0)
            {
                massChart.SetAxisScalePro(GlobalManager.GetInstance().x_Deal_List[count - 1],
                    GlobalManager.GetInstance().x_Deal_List[0], massChart.GraphPane.XAxis, 15);
            }
        }
    }
}
