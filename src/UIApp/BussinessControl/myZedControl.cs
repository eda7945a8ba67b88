using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Fpi.Log;
using TOFMS.BuessinessApp;
using ZedGraph;

namespace TOFMS.UIApp.BussinessControl
{
    public partial class myZedControl : ZedGraphControl
    {
        #region 属性
        /// <summary>
        /// These hold whatever the last ShowDatas call received, even null or arrays of unequal
        /// length. "分辨率计算" and SaveBlank read them as the x and y values of the spectrum.
        /// </summary>
        public double[] xL;
        public double[] MassDatas;
        /// <summary>
        /// Returns this control itself, so the calls below that go through ZedControl act on this
        /// chart.
        /// </summary>
        public ZedGraphControl ZedControl
        {
            get { return this; }
        }

        /// <summary>
        /// Each read creates a new Graphics object for this control, which the reader disposes.
        /// </summary>
        public Graphics Graphics
        {
            get { return this.CreateGraphics(); }
        }

        /// <summary>
        /// Shows or hides both Y zoom buttons together. The getter reports only btnBig.
        /// </summary>
        [Category("ScalButtomVisible")]
        [Description("ScalButtomVisible")]
        [Localizable(true)]
        public bool ScalButtomVisible
        {
            get { return btnBig.Visible; }
            set
            {
                btnBig.Visible = value;
                btnSmall.Visible = value;
            }
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Axis values of the most recent mouse press of any button, set in
        /// ZedControl_MouseDownEvent. They stay -1 until the first press, and btnOk_Click places
        /// its text here.
        /// </summary>
        private double m_mouseClick_xValue = -1;
        private double m_mouseClick_yValue = -1;

        /// <summary>
        /// Pixel position of the most recent mouse press. "标注" moves the text-entry panel to this
        /// point.
        /// </summary>
        private int m_mouseClick_XLocation = -1;
        private int m_mouseClick_YLocation = -1;

        /// <summary>
        /// Refreshed on every mouse move and click by FindNearestPoint. NearestCurve is null when
        /// no point is near the cursor.
        /// </summary>
        public CurveItem NearestCurve = null;
        public int NearestIndex = 0;
        /// <summary>
        /// One LimitForm is reused by "检出限计算" and is created again only after it has been disposed.
        /// </summary>
        public LimitForm lform = null;
        /// <summary>
        /// Joined directly to file names with no separator ("tvoc.txt" is appended as is), so it
        /// must end with a path separator for the file to be looked up inside that folder.
        /// </summary>
        public string ZHPath = string.Empty;
        #endregion

        /// <summary>
        /// The designer controls are created first. InitZedDefaultPro then hooks the mouse and menu
        /// events that use them.
        /// </summary>
        public myZedControl()
        {
            InitializeComponent();
            InitZedDefaultPro();
        }

        #region 初始化
        /// <summary>
        /// Set by the "画标注线" menu item and cleared on every mouse release. While it is true, a left
        /// press starts a new arrow.
        /// </summary>
        public bool StartDrawLine = false;

        /// <summary>
        /// True from a left press until any release. Together with StartDrawLine it decides whether
        /// a mouse move drags the arrow's end point.
        /// </summary>
        private bool mouseDown = false;

        /// <summary>
        /// Label of the arrow being drawn, "DL_" plus the time to the second. The move handler
        /// looks the curve up by this label.
        /// </summary>
        private string lineLabel = string.Empty;

        /// <summary>
        /// Passed to the float overload of AddNewPointAtLineEnd, which keeps it in the curve's Tag
        /// for OnPaint to parse.
        /// </summary>
        private decimal lineWidth = 1;

        private Color lineColor = Color.Red;

        /// <summary>
        /// Each name becomes a menu entry every time the context menu opens, and tsmi_Click
        /// dispatches on that name. An entry therefore does something only if it matches a case
        /// label there. Only the first three are added here, so entries such as "标注" or "画标注线"
        /// appear only if callers add them.
        /// </summary>
        public List<string> MenuItemList = new List<string>();

        private string xLabel = "";

        /// <summary>
        /// Rebuilt by GetLineDatas on each text export. It maps a curve label to that curve's "x,y"
        /// cells.
        /// </summary>
        private Dictionary<string, List<string>> dicLines = null;

        /// <summary>
        /// Rebuilt by GetLineDataArrys on each Excel export. It maps a curve label to an n×2 array
        /// of x and y.
        /// </summary>
        private Dictionary<string, object[,]> dicLineArrays = null;

        /// <summary>
        /// 初始化控件默认参数
        /// </summary>
        private void InitZedDefaultPro()
        {
            // These three names match the first three cases in tsmi_Click.
            MenuItemList.Add("默认大小");
            MenuItemList.Add("导出TXT");
            MenuItemList.Add("导出EXCEL");
            GraphPane.Title.FontSpec.IsBold = false;

            // With wheel zoom off, vertical scaling goes through the +/- buttons instead.
            ZedControl.IsEnableWheelZoom = false;//设置滚轮事件是否启用
            ZedControl.IsShowPointValues = true;
            ZedControl.IsShowVScrollBar = false;//设置是否显示垂直滚动条
            GraphPane.Legend.IsVisible = false;
            // The same colour, white at alpha 150, at both ends, so the pane fill is a flat
            // half-transparent white.
            GraphPane.Fill = new Fill(Color.FromArgb(150, Color.White), Color.FromArgb(150, Color.White), 45f);
            // Each ZedGraph mouse handler returns true when it has handled the event itself, so
            // that ZedGraph skips its own zoom or pan handling.
            ZedControl.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(ZedControl_ContextMenuBuilder);
            ZedControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(ZedControl_MouseMoveEvent);
            ZedControl.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(ZedControl_MouseDownEvent);
            ZedControl.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(ZedControl_MouseUpEvent);
        }

        private bool ZedControl_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            m_mouseClick_XLocation = e.X;
            m_mouseClick_YLocation = e.Y;
            // Linear map from pixel to axis value. Example: Rect.Left 50, Rect.Width 500, X scale
            // 0..100, e.X 300 gives 0 + 250/500*100 = 50.
            m_mouseClick_xValue = GraphPane.XAxis.Scale.Min + (e.X - GraphPane.Chart.Rect.Left) /
                                 GraphPane.Chart.Rect.Width * (GraphPane.XAxis.Scale.Max - GraphPane.XAxis.Scale.Min);
            m_mouseClick_yValue = (e.Y - GraphPane.Chart.Rect.Top) / GraphPane.Chart.Rect.Height *
                                 (GraphPane.YAxis.Scale.Max - GraphPane.YAxis.Scale.Min);
            // Pixel y grows downward, so the value is taken back from Max. Example: Rect.Top 20,
            // Rect.Height 200, Y scale 0..10, e.Y 70 gives 50/200*10 = 2.5, and 10 - 2.5 = 7.5.
            m_mouseClick_yValue = GraphPane.YAxis.Scale.Max - m_mouseClick_yValue;
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                // Two equal points give a zero-length, two-point curve. The move handler then
                // relocates Points[1]. Casting the width to float selects the overload that keeps
                // it in the curve's Tag.
                if (StartDrawLine)
                {
                    ZedControl.Cursor = Cursors.Arrow;
                    double xValue = GraphPane.XAxis.Scale.Min + (e.X - GraphPane.Chart.Rect.Left) /
                                    GraphPane.Chart.Rect.Width * (GraphPane.XAxis.Scale.Max - GraphPane.XAxis.Scale.Min);
                    double yValue = GraphPane.YAxis.Scale.Max - (e.Y - GraphPane.Chart.Rect.Top) /
                                    GraphPane.Chart.Rect.Height *
                                    (GraphPane.YAxis.Scale.Max - GraphPane.YAxis.Scale.Min);
                    lineLabel = string.Format("DL_{0}", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    AddNewPointAtLineEnd(lineLabel, xValue, yValue, lineColor, false, (float)lineWidth);
                    AddNewPointAtLineEnd(lineLabel, xValue, yValue, lineColor, false, (float)lineWidth);
                }
            }

            // Returns true when the cursor is the arrow, which is always the case after a drawing
            // press just set it. That tells ZedGraph the press is handled, so no zoom box starts.
            return ZedControl.Cursor == Cursors.Arrow;
        }

        /// <summary>
        /// Tracks the nearest point on every move. During a drawing drag it also moves the arrow's
        /// end point and repaints. It returns true only in that case, and any exception makes it
        /// return false.
        /// </summary>
        private bool ZedControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            bool result = false;
            object nearestObject = null;
            try
            {
                // The Graphics property creates a new object on each read, so it is disposed here.
                using (Graphics graphics = Graphics)
                {
                    GraphPane.FindNearestObject(new PointF(e.X, e.Y), graphics, out nearestObject, out NearestIndex);
                }
                // This overwrites the NearestIndex that FindNearestObject just set, so the field
                // ends up holding the index within NearestCurve.
                GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out NearestCurve, out NearestIndex);
                if (mouseDown && StartDrawLine)
                {
                    int x = e.X;
                    int y = e.Y;
                    double m_xValue = GraphPane.XAxis.Scale.Min + (x - GraphPane.Chart.Rect.Left) /
                                      GraphPane.Chart.Rect.Width * (GraphPane.XAxis.Scale.Max - GraphPane.XAxis.Scale.Min);
                    double m_yValue = GraphPane.YAxis.Scale.Max - (y - GraphPane.Chart.Rect.Top) /
                                      GraphPane.Chart.Rect.Height *
                                      (GraphPane.YAxis.Scale.Max - GraphPane.YAxis.Scale.Min);
                    // Points[1] exists because the mouse-down handler added two points to this
                    // curve.
                    CurveItem curve = GraphPane.CurveList[lineLabel];

                    curve.Points[1].X = m_xValue;
                    curve.Points[1].Y = m_yValue;
                    ZedControl.Cursor = Cursors.Arrow;
                    ZedControl.Refresh();
                    result = true;
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// A release of any button ends drawing and turns zoom back on after "画标注线" turned it off.
        /// It returns false so ZedGraph still processes the release.
        /// </summary>
        private bool ZedControl_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            ZedControl.IsEnableZoom = true;
            StartDrawLine = false;
            mouseDown = false;
            ZedControl.Cursor = Cursors.Cross;
            return false;
        }

        /// <summary>
        /// After the base control draws the chart, this draws each "DL" curve again as an arrow
        /// from its first point to its second. The ends are clipped against the lines x = x_min, x
        /// = x_max, y = y_min and y = y_max through GetCrossPoint, then mapped to pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (GraphPane != null)
            {
                // 移动图表时得到图表偏移量比例
                float factor = GraphPane.CalcScaleFactor();

                double x_min = GraphPane.XAxis.Scale.Min, x_max = GraphPane.XAxis.Scale.Max;
                double y_min = GraphPane.YAxis.Scale.Min, y_max = GraphPane.YAxis.Scale.Max;
                double xx = x_max - x_min;
                double yy = y_max - y_min;
                foreach (CurveItem item in GraphPane.CurveList)
                {
                    LineItem lineitem = item as LineItem;
                    // A curve that is not a LineItem ends the whole loop, so "DL" curves after it
                    // in the list are not drawn here.
                    if (lineitem == null)
                        return;
                    // Any label containing "DL" is treated as an arrow, not only labels made by
                    // the drawing handlers.
                    if (!lineitem.Label.Text.Contains("DL"))
                    {
                        continue;
                    }

                    else
                    {
                        // point and point1 keep the original ends for the crossing tests.
                        // realPoint and realPoint1 are the copies moved onto the borders.
                        PointD point = new PointD(lineitem.Points[0].X, lineitem.Points[0].Y);
                        PointD point1 = new PointD(lineitem.Points[1].X, lineitem.Points[1].Y);

                        PointD realPoint = new PointD(lineitem.Points[0].X, lineitem.Points[0].Y);
                        PointD realPoint1 = new PointD(lineitem.Points[1].X, lineitem.Points[1].Y);
                        //第四象限
                        if ((point.X > x_min && point1.X < x_min) || (point.X < x_min && point1.X > x_min))
                        {
                            PointD crossPoint = GetCrossPoint(point, point1, x_min, double.NaN);
                            if (point.X > point1.X)
                            {
                                realPoint1.Y = crossPoint.Y;
                                realPoint1.X = crossPoint.X;
                            }
                            else
                            {
                                realPoint.Y = crossPoint.Y;
                                realPoint.X = crossPoint.X;
                            }
                        }
                        //第二象限
                        if ((point.X > x_max && point1.X < x_max) || (point.X < x_max && point1.X > x_max))
                        {
                            PointD crossPoint = GetCrossPoint(point, point1, x_max, double.NaN);
                            if (point.X > point1.X)
                            {
                                realPoint.Y = crossPoint.Y;
                                realPoint.X = crossPoint.X;
                            }
                            else
                            {
                                realPoint1.Y = crossPoint.Y;
                                realPoint1.X = crossPoint.X;
                            }
                        }
                        //第一象限
                        if ((realPoint.Y > y_min && realPoint1.Y < y_min) || (realPoint.Y < y_min && realPoint1.Y > y_min))
                        {
                            PointD crossPoint = GetCrossPoint(realPoint, realPoint1, double.NaN, y_min);

                            if (realPoint.Y > point1.Y)
                            {
                                realPoint1.Y = crossPoint.Y;
                                realPoint1.X = crossPoint.X;
                            }
                            else
                            {
                                realPoint.Y = crossPoint.Y;
                                realPoint.X = crossPoint.X;
                            }
                        }
                        //第三象限
                        if ((realPoint.Y > y_max && realPoint1.Y < y_max) || (realPoint.Y < y_max && realPoint1.Y > y_max))
                        {
                            PointD crossPoint = GetCrossPoint(realPoint, realPoint1, double.NaN, y_max);

                            if (realPoint.Y > point1.Y)
                            {
                                realPoint.Y = crossPoint.Y;
                                realPoint.X = crossPoint.X;
                            }
                            else
                            {
                                realPoint1.Y = crossPoint.Y;
                                realPoint1.X = crossPoint.X;
                            }
                        }

                        // 把实际坐标系上的坐标转换为屏幕坐标，因为在Graphics中使用屏幕坐标
                        double m_x = GraphPane.Chart.Rect.Left + (realPoint.X - x_min) * GraphPane.Chart.Rect.Width / xx;
                        // Axis values become pixels, with y flipped. Example: Rect.Top 20,
                        // Rect.Height 200, Y scale 0..10, value 7.5 gives 20 + 200 - 150 = 70.
                        double m_y = GraphPane.Chart.Rect.Top + GraphPane.Chart.Rect.Height -
                                     (float)((realPoint.Y - y_min) / yy * GraphPane.Chart.Rect.Height);
                        double m_x1 = GraphPane.Chart.Rect.X + (realPoint1.X - x_min) * GraphPane.Chart.Rect.Width / xx;
                        double m_y1 = GraphPane.Chart.Rect.Y + GraphPane.Chart.Rect.Height -
                                      (float)((realPoint1.Y - y_min) / yy * GraphPane.Chart.Rect.Height);
                        // The pen comes from the curve's own line settings scaled to the pane. Its
                        // colour is reset from the line and it gets an arrow end cap.
                        using (Pen myPen = lineitem.Line.GetPen(GraphPane, factor))
                        {
                            myPen.Color = lineitem.Line.Color;
                            myPen.EndCap = LineCap.ArrowAnchor;
                            myPen.Width = 4f;

                            // The head is a 0.01-pixel stub ending at the end point, located on
                            // the segment by GetCrossPoint at x = m_x1 ± 0.01. Drawn 4 wide with
                            // the arrow cap, it gives the same arrowhead size whatever the line
                            // width.
                            double deltx = m_x > m_x1 ? m_x1 + 0.01f : m_x1 - 0.01f;
                            PointD realend = GetCrossPoint(new PointD(m_x, m_y), new PointD(m_x1, m_y1), deltx, double.NaN);
                            // A vertical segment has no finite slope, so the stub is stepped 0.01
                            // in y toward the start instead.
                            if (m_x == m_x1)
                            {
                                if (m_y > m_y1)
                                {
                                    realend = new PointD(m_x, m_y1 + 0.01f);
                                }
                                else
                                {
                                    realend = new PointD(m_x, m_y1 - 0.01f);
                                }
                            }

                            // 绘制线的终点
                            e.Graphics.DrawLine(myPen, new PointF((float)realend.X, (float)realend.Y),
                                new PointF((float)m_x1, (float)m_y1));
                            // The Tag holds the float set by AddNewPointAtLineEnd, turned into
                            // text and parsed back with the same culture. The full line then gets
                            // the stored width and the arrow cap.
                            myPen.Width = float.Parse(item.Tag.ToString());
                            e.Graphics.DrawLine(myPen, new PointF((float)m_x, (float)m_y),
                                new PointF((float)m_x1, (float)m_y1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Treats p0 and p1 as the line y = k*x + b. A NaN x means solve x from the given y;
        /// otherwise y is computed from x. Example: p0 (0,0), p1 (4,8) give k = 2 and b = 0, so y =
        /// 6 yields x = 3 and x = 1 yields y = 2. A flat line solved for x returns x = 0.
        /// </summary>
        private PointD GetCrossPoint(PointD p0, PointD p1, double x, double y)
        {
            double k = (p1.Y - p0.Y) / (p1.X - p0.X);
            double b = p1.Y - k * p1.X;
            if (double.IsNaN(x))
            {
                if (k == 0)
                {
                    x = 0;
                }
                else
                {
                    x = (y - b) / k;
                }
            }
            else
            {
                y = k * x + b;
            }

            return new PointD(x, y);
        }

        /// <summary>
        /// Runs each time the context menu opens. It hides ZedGraph's built-in items other than the
        /// three named here, then appends one item per MenuItemList entry. Name and Text are both
        /// the entry, so tsmi_Click can switch on Name.
        /// </summary>
        private void ZedControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem toolStripMenuItem in menuStrip.Items)
            {
                if (toolStripMenuItem.Text != "还原缩放/移动" && toolStripMenuItem.Text != "恢复默认大小" &&
                    toolStripMenuItem.Text != "另存图表...")
                {
                    toolStripMenuItem.Visible = false;
                }
            }

            foreach (string item in MenuItemList)
            {
                ToolStripMenuItem toolStripShowLineMenuItem = new ToolStripMenuItem();
                toolStripShowLineMenuItem.Click += new EventHandler(tsmi_Click);
                toolStripShowLineMenuItem.Name = item;
                toolStripShowLineMenuItem.Text = item;
                toolStripShowLineMenuItem.Tag = ZedControl;
                toolStripShowLineMenuItem.Visible = true;
                menuStrip.Items.Add(toolStripShowLineMenuItem);
            }
        }

        /// <summary>
        /// Writes a fixed-width table: a header of curve labels, then one row per point index with
        /// that curve's "x,y" cell. Each cell is padded left to 15 characters plus a space. PadLeft
        /// does not cut longer text, so wide cells shift the columns after them.
        /// </summary>
        private void SaveToText()
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                // The suggested file name is this control's Name.
                saveFileDialog1.FileName = string.Format("{0}.txt", Name);
                saveFileDialog1.InitialDirectory = Application.StartupPath;
                saveFileDialog1.Filter = "TXT(*.txt)|*.txt";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filepath = saveFileDialog1.FileNames[0];
                    // Rows equal the longest curve. Example: curve A with 3 points and curve B
                    // with 1 give 3 data rows, with B's cell padded blank in rows 2 and 3.
                    int rows = GetLineDatas();
                    StringBuilder builder = new StringBuilder();
                    string lineData = string.Empty;
                    foreach (string key in dicLines.Keys)
                    {
                        lineData += string.Format("{0} ", key.PadLeft(15));
                    }
                    builder.Append(lineData + "\r\n");
                    for (int i = 0; i < rows; i++)
                    {
                        lineData = string.Empty;
                        foreach (string key in dicLines.Keys)
                        {
                            if (i < dicLines[key].Count)
                            {
                                lineData += string.Format("{0} ", dicLines[key][i].PadLeft(15));
                            }
                            else
                            {
                                lineData += string.Format("{0} ", string.Empty.PadLeft(15));
                            }
                        }
                        builder.Append(lineData + "\r\n");
                    }
                    FileOperateHelper.WriteFile(filepath, builder.ToString());
                }
            }
        }

        /// <summary>
        /// Needs ZHPath + "tvoc.txt". It writes one file per curve, except curves whose label
        /// contains "IC", into a new timestamped subfolder of ZHPath. Each line pairs a y value
        /// with fields 1 and 2 of the matching tvoc line and the point's time. Errors in the outer
        /// block are logged and shown through GlobalManager.WarnMessage.
        /// </summary>
        private void SaveZHDatas()
        {
            string tvocPath = ZHPath + "tvoc.txt";
            if (!File.Exists(tvocPath))
                return;
            try
            {
                Dictionary<string, List<double>> dicData = new Dictionary<string, List<double>>();
                List<string> times = new List<string>();
                foreach (LineItem lineItem in GraphPane.CurveList)
                {
                    try
                    {
                        if (lineItem.Label.Text.Contains("IC"))
                        {
                            continue;
                        }
                        // A repeated label is skipped, so only the first curve with that label is
                        // exported.
                        if (!dicData.ContainsKey(lineItem.Label.Text))
                        {
                            dicData.Add(lineItem.Label.Text, new List<double>());
                            for (int i = 0; i < lineItem.Points.Count; i++)
                            {
                                var item = lineItem.Points[i];
                                dicData[lineItem.Label.Text].Add(item.Y);
                                // times grows only while it is shorter than the current curve, so
                                // it ends as long as the longest included curve. Each index takes
                                // its X from the first curve that reaches it. Example: A with 2
                                // points and B with 3 give A's two times and then B's third.
                                if (times.Count < lineItem.Points.Count)
                                {
                                    times.Add(new XDate(item.X).ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                FileOperateHelper.FolderCreate(ZHPath);
                // The subfolder name is the current time to the second, so two exports within the
                // same second use the same folder.
                string zhpath = ZHPath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss");
                FileOperateHelper.FolderCreate(zhpath);
                string[] lines = File.ReadAllLines(tvocPath);
                List<string> idcodes = new List<string>();
                foreach (string item in lines)
                {
                    if (string.IsNullOrEmpty(item))
                    {
                        continue;
                    }
                    string[] items = item.Split(',');
                    // Fields 1 and 2 are kept with a leading comma. A non-empty line with fewer
                    // than three comma fields throws, and the outer catch reports it.
                    idcodes.Add(string.Format(",{0},{1}", items[1], items[2]));
                }
                foreach (var item in dicData)
                {
                    StringBuilder builder = new StringBuilder();
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        // Rows beyond the number of non-empty tvoc lines are dropped. times[i]
                        // exists because times is as long as the longest included curve.
                        if (i >= idcodes.Count)
                            continue;
                        builder.AppendLine(string.Format("{0}{1},{2}", item.Value[i].ToString("F3"), idcodes[i], times[i]));
                    }
                    string filepath = zhpath + "\\" + item.Key + ".txt";
                    FileOperateHelper.WriteFile(filepath, builder.ToString());
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("SaveZHDatas", ex.Message);
                GlobalManager.WarnMessage(ex);
            }

        }

        /// <summary>
        /// Rebuilds dicLineArrays and passes it with the longest curve's length to
        /// ExportExcelFile.DataTableToExcel.
        /// </summary>
        private void SaveToExcel()
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.FileName = string.Format("{0}.xls", Name);
                saveFileDialog1.InitialDirectory = Application.StartupPath;
                saveFileDialog1.Filter = "EXCEL(*.xls)|*.xls";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filepath = saveFileDialog1.FileNames[0];
                    int rows = GetLineDataArrys();
                    ExportExcelFile.DataTableToExcel(filepath, dicLineArrays, rows, false);
                }
            }
        }

        /// <summary>
        /// 设置坐标轴默认属性
        /// </summary>
        /// <param name="title"></param>
        public void SetAxisPro(string title, Axis axis, float fontsize = 15)
        {
            // Sets the axis title and tick style. MajorGrid.IsVisible is set true here and false
            // again below, so the major grid ends hidden.
            axis.Title.FontSpec.StringAlignment = StringAlignment.Near;
            axis.Title.FontSpec.Family = "宋体";
            axis.Title.FontSpec.Size = fontsize;
            axis.Title.IsVisible = true;
            axis.Title.FontSpec.IsBold = false;
            axis.Title.Text = title;
            axis.MajorGrid.IsZeroLine = false;
            axis.MajorGrid.IsVisible = true;
            axis.MajorTic.IsInside = false;
            axis.MajorTic.IsOpposite = false;
            axis.MinorTic.IsOpposite = false;
            axis.MinorTic.IsInside = false;
            axis.Scale.Align = AlignP.Inside;
            axis.MajorGrid.IsVisible = false;
            axis.MajorGrid.PenWidth = 2f;
            axis.MinorTic.PenWidth = 2f;
        }

        /// <summary>
        /// 坐标轴默认参数
        /// 最大值，最小值，轴，字体大小
        /// </summary>
        /// <param name="Max"></param>
        /// <param name="Min"></param>
        /// <param name="axis"></param>
        public void SetAxisScalePro(double Max, double Min, Axis axis, float fontsize = 15)
        {
            // Max is applied only when positive; Min is always applied. The steps are set to Max/5
            // and then the auto flags are switched back on, so AxisChange is left to pick the
            // steps.
            if (Max > 0)
            {
                axis.Scale.Max = Max;
            }
            axis.Scale.Min = Min;
            if (Max > 0)
            {
                axis.Scale.MajorStep = Max / 5.0;
                axis.Scale.MinorStep = Max / 5.0;
            }
            axis.Scale.FontSpec.Family = "宋体";
            axis.Scale.FontSpec.Size = fontsize;
            axis.Scale.MajorStepAuto = true;
            axis.Scale.MinorStepAuto = true;
            ZedControl.AxisChange();
            ZedControl.Refresh();
        }

        /// <summary>
        /// 刷新图像
        /// </summary>
        public void RefreshZedControl()
        {
            // AxisChange refits the auto-scaled axes to the data, and Refresh repaints.
            ZedControl.AxisChange();
            ZedControl.Refresh();
        }
        #endregion

        #region GraphPane操作

        /// <summary>
        /// Plots (x, y) as black circles with no line under label, and the red line y = a*x + b as
        /// "校准线" at the same x values. When label1 contains "不分段", both use natural logs: points
        /// (ln x, ln y) and line a*ln x + b. Example: a = 2, b = 1, x = 3 gives 7, or 2*1.0986 + 1
        /// ≈ 3.197 in log mode. The loops run over yList, so xList must be at least as long.
        /// </summary>
        public void ShowPointAndLine(double[] xList, double[] yList, double a, double b, string label, string label1)
        {
            LineItem lineitem = GraphPane.CurveList[label] as LineItem;
            if (lineitem == null)
            {
                lineitem = GraphPane.AddCurve(label, new PointPairList(), Color.Black,
                                              SymbolType.Circle);//SymbolType.Circle 圆圈
                lineitem.Line.Width = 1;
            }
            else
            {
                // An existing curve is emptied, so a repeat call replaces its points rather than
                // appending to them.
                lineitem.Clear();
            }
            lineitem.IsVisible = true;
            lineitem.Line.IsVisible = false;
            for (int i = 0; i < yList.Length; i++)
            {
                if (label1.Contains("不分段"))
                {
                    lineitem.AddPoint(Math.Log(xList[i]), Math.Log(yList[i]));
                }
                else
                {
                    lineitem.AddPoint(xList[i], yList[i]);
                }
            }

            // The fit line always uses the label "校准线", so every call redraws the same single
            // line.
            LineItem lineitem0 = GraphPane.CurveList["校准线"] as LineItem;
            if (lineitem0 == null)
            {
                lineitem0 = GraphPane.AddCurve("校准线", new PointPairList(), Color.Red,
                                               SymbolType.None);
                lineitem0.Line.Width = 1;
            }
            else
            {
                lineitem0.Clear();
            }
            lineitem0.IsVisible = true;
            for (int i = 0; i < yList.Length; i++)
            {
                if (label1.Contains("不分段"))
                {
                    lineitem0.AddPoint(Math.Log(xList[i]), a * Math.Log(xList[i]) + b);
                }
                else
                {
                    lineitem0.AddPoint(xList[i], a * xList[i] + b);
                }
            }
            RefreshZedControl();
        }
        #endregion


        #region 数据加载

        /// <summary>
        /// The arrays are stored before any check, so xL and MassDatas follow the latest call even
        /// when nothing is plotted. Points are added only when both arrays are non-null and equal
        /// in length, and they replace any existing points of that label. No refresh is done here.
        /// </summary>
        public void ShowDatas(double[] xList, double[] yList, string lineLabel, Color color, bool visible)
        {
            this.xL = xList;
            this.MassDatas = yList;
            if (yList != null && xList != null)
            {
                if (yList.Length == xList.Length)
                {
                    LineItem lineitem = GraphPane.CurveList[lineLabel] as LineItem;
                    if (lineitem == null)
                    {
                        lineitem = GraphPane.AddCurve(lineLabel, new PointPairList(), color,
                                                      SymbolType.None);
                        lineitem.Line.Width = 1;
                    }
                    else
                    {
                        lineitem.Clear();
                    }
                    lineitem.IsVisible = visible;
                    for (int i = 0; i < yList.Length; i++)
                    {
                        lineitem.AddPoint(xList[i], yList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// The float counterpart of ShowDatas, except that it does not store the arrays. On a null
        /// array or unequal lengths it only logs both lengths, counting null as 0.
        /// </summary>
        public void ShowDatasFloat(float[] xList, float[] yList, string lineLabel, Color color, bool visible)
        {
            if (yList != null && xList != null)
            {
                if (yList.Length == xList.Length)
                {
                    LineItem lineitem = GraphPane.CurveList[lineLabel] as LineItem;
                    if (lineitem == null)
                    {
                        lineitem = GraphPane.AddCurve(lineLabel, new PointPairList(), color,
                                                      SymbolType.None);
                        lineitem.Line.Width = 1;
                    }
                    else
                    {
                        lineitem.Clear();
                    }
                    lineitem.IsVisible = visible;
                    for (int i = 0; i < yList.Length; i++)
                    {
                        lineitem.AddPoint(xList[i], yList[i]);
                    }
                }
                else
                {
                    LogUtil.Debug("ShowDatasFloat", string.Format("{0},{1}", xList.Length, yList.Length));
                }
            }
            else
            {
                LogUtil.Debug("ShowDatasFloat", string.Format("{0},{1}", xList == null ? 0 : xList.Length, yList == null ? 0 : yList.Length));
            }
        }
        /// <summary>
        /// 绘制实时阵列质谱、轨迹图等
        /// </summary>
        /// <param name="lineLabel"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="color"></param>
        /// <param name="isVisible"></param>
        public void AddNewPointAtLineEnd(string lineLabel, double x, double y, Color color, bool isVisible, string text = null)
        {
            // Appends one point to the named curve, creating the curve if needed, and keeps text
            // in the point's Tag. A call whose sixth argument is a float goes to the arrow
            // overload below instead.
            LineItem lineitem = GraphPane.CurveList[lineLabel] as LineItem;
            if (lineitem == null)
            {
                lineitem = GraphPane.AddCurve(lineLabel, new PointPairList(), color,
                                              SymbolType.None);
            }
            lineitem.Line.Width = 1;
            lineitem.IsVisible = isVisible;
            PointPair point = new PointPair(x, y);
            point.Tag = text;
            lineitem.AddPoint(point);
        }

        public void AddNewPointAtLineEnd(string lineLabel, PointPair point, Color color, bool isVisible)
        {
            LineItem lineitem = GraphPane.CurveList[lineLabel] as LineItem;
            if (lineitem == null)
            {
                lineitem = GraphPane.AddCurve(lineLabel, new PointPairList(), color,
                                              SymbolType.None);
            }
            // With isVisible false the curve is emptied and the point is discarded. Its visibility
            // is left as it was.
            if (!isVisible)
            {
                lineitem.Clear();
            }
            else
            {
                lineitem.Line.Width = 1;
                lineitem.IsVisible = isVisible;
                lineitem.AddPoint(point);
            }
        }

        /// <summary>
        /// 绘制实时阵列质谱、轨迹图等
        /// </summary>
        /// <param name="lineLabel"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="color"></param>
        /// <param name="isVisible"></param>
        public void AddNewPointAtLineEnd(string lineLabel, double x, double y, Color color, bool isVisible, float lineWidth)
        {
            LineItem lineitem = GraphPane.CurveList[lineLabel] as LineItem;
            if (lineitem == null)
            {
                lineitem = GraphPane.AddCurve(lineLabel, new PointPairList(), color,
                                              SymbolType.None);
            }
            // This is the width OnPaint parses from the Tag. The ZedGraph line width is set to 0,
            // and OnPaint draws the arrow itself.
            lineitem.Tag = lineWidth;
            lineitem.Line.Width = 0;
            lineitem.IsVisible = isVisible;
            lineitem.AddPoint(x, y);
        }

        /// <summary>
        /// 添加文字到线上
        /// </summary>
        /// <param name="text"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="coordType"></param>
        /// <param name="alignH"></param>
        /// <param name="alignV"></param>
        /// <param name="color"></param>
        public void AddText(string text, double x, double y, CoordType coordType, AlignH alignH, AlignV alignV,
                            Color color)
        {
            //创建文本框
            TextObj text1 = new TextObj(text, x, y, coordType, alignH, alignV);
            // The Tag holds the text itself. A_InFront puts the label in front of the curves. The
            // label sits in GraphObjList until ClearTexts empties it.
            text1.Tag = text;
            text1.ZOrder = ZOrder.A_InFront;
            //设置字体颜色
            text1.FontSpec.FontColor = color;
            text1.FontSpec.Size = 15;
            text1.FontSpec.Border.IsVisible = false;
            text1.FontSpec.Fill.IsVisible = false;
            text1.FontSpec.Angle = 0; ;//字符串的倾斜角度（顺时针方向，单位：度）
            GraphPane.GraphObjList.Add(text1);
        }

        /// <summary>
        /// 清除线上数据
        /// </summary>
        /// <param name="lineLabel"></param>
        public void ClearLineByLabel(string lineLabel)
        {
            // An unknown label does nothing. A known curve stays in the list with no points.
            LineItem lineitem = GraphPane.CurveList[lineLabel] as LineItem;
            if (lineitem != null)
            {
                lineitem.Clear();
            }
        }

        /// <summary>
        /// 清除所有线
        /// </summary>
        public void ClearLines()
        {
            // Removes every curve, including the arrows and "校准线", and does not repaint.
            GraphPane.CurveList.Clear();
        }

        /// <summary>
        /// 清除文本
        /// </summary>
        public void ClearTexts()
        {
            // Empties the whole GraphObjList, not only the text labels, then repaints.
            GraphPane.GraphObjList.Clear();
            ZedControl.Refresh();
        }

        /// <summary>
        /// 设置线是否显示
        /// </summary>
        /// <param name="lineLabel"></param>
        /// <param name="IsVisible"></param>
        public void SetLineVisableByLabel(string lineLabel, bool IsVisible)
        {
            try
            {
                // Changes only the flag, so the caller must refresh. Exceptions are swallowed.
                LineItem lineitem = GraphPane.CurveList[lineLabel] as LineItem;
                if (lineitem != null)
                {
                    lineitem.IsVisible = IsVisible;
                }
            }
            catch { }
        }

        /// <summary>
        /// 设置所有线是否显示
        /// </summary>
        /// <param name="IsVisible"></param>
        public void SetLineVisable(bool IsVisible)
        {
            try
            {
                // Each curve is cast to LineItem. If one is not a LineItem, the exception is
                // swallowed and later curves keep their old visibility.
                foreach (LineItem lineitem in GraphPane.CurveList)
                {
                    lineitem.IsVisible = IsVisible;
                }
            }
            catch { }
        }
        #endregion

        #region 缩放Y轴
        private void btnBig_Click(object sender, EventArgs e)
        {
            // Lowers the Y maximum by a tenth of the range, which zooms in. Example: 0..100
            // becomes 0..90, then 0..81.
            var YR = GraphPane.YAxis.Scale.Max - GraphPane.YAxis.Scale.Min;
            GraphPane.YAxis.Scale.Max = GraphPane.YAxis.Scale.Max - (YR / 10);
            RefreshZedControl();
        }

        private void btnSmall_Click(object sender, EventArgs e)
        {
            // Raises the Y maximum by a tenth of the range. It is not the exact inverse of "+":
            // 0..100 becomes 0..110, and "+" then gives 0..99.
            var YR = GraphPane.YAxis.Scale.Max - GraphPane.YAxis.Scale.Min;
            GraphPane.YAxis.Scale.Max = GraphPane.YAxis.Scale.Max + (YR / 10);
            RefreshZedControl();
        }
        #endregion

        /// <summary>
        /// 输入文本
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The axis values come from the latest mouse press, which is the right-click that
            // opened the menu, since the down handler records every button.
            AddText(textBox1.Text, m_mouseClick_xValue, m_mouseClick_yValue, CoordType.AxisXYScale, AlignH.Center,
                    AlignV.Center, Color.Red);
            RefreshZedControl();
            textBox1.Text = string.Empty;
            panel1.Visible = false;
        }

        /// <summary>
        /// Updates NearestCurve and NearestIndex the same way as the move handler, with exceptions
        /// ignored.
        /// </summary>
        private void zedGraphControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                object nearestObject = null;
                using (Graphics graphics = Graphics)
                {
                    GraphPane.FindNearestObject(new PointF(e.X, e.Y), graphics, out nearestObject, out NearestIndex);
                }
                GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out NearestCurve, out NearestIndex);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 右键菜单: carries out the clicked item, by its name.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            // Names not listed here do nothing.
            switch ((sender as ToolStripItem).Name)
            {
                case "默认大小":
                    // Both axes go back to the range stored in their Tag, or to auto scaling.
                    RestoreScale(GraphPane.XAxis);
                    RestoreScale(GraphPane.YAxis);
                    RefreshZedControl();
                    break;
                case "导出TXT":
                    SaveToText();
                    break;
                case "导出EXCEL":
                    SaveToExcel();
                    break;
                case "导出走航数据":
                    SaveZHDatas();
                    break;
                case "检出限计算":
                    if (lform == null || lform.IsDisposed)
                    {
                        lform = new LimitForm();
                    }
                    lform.Show();
                    break;
                case "标注":
                    // The panel opens where the menu's right-click was pressed. btnOk_Click hides
                    // it again.
                    panel1.Location = new Point(m_mouseClick_XLocation, m_mouseClick_YLocation);
                    panel1.Visible = true;
                    textBox1.Focus();
                    break;
                case "擦除标记":
                    ClearTexts();
                    break;
                case "画标注线":
                    // Zoom stays off until the mouse is released, so the drag draws the arrow.
                    ZedControl.IsEnableZoom = false;
                    StartDrawLine = true;
                    break;
                case "清除标注线":
                    // Removes every curve whose label contains "DL", so all arrows go at once.
                    GraphPane.CurveList.RemoveAll(curve => curve.Label.Text.Contains("DL"));
                    ZedControl.Refresh();
                    break;
                case "分辨率计算":
                    GlobalManager manager = GlobalManager.GetInstance();
                    // Each result is read as [0] x, [1] y and [2] resolution. The label sits above
                    // the peak. Example: {78.05, 1200, 3456.7} shows "78.05" over "R=3457".
                    foreach (double[] peak in manager.CalculateRes(xL, MassDatas, 3, manager.PeakThreshold, 10))
                    {
                        AddText(string.Format("{0:F2}\nR={1:F0}", peak[0], peak[2]), peak[0], peak[1], CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom, Color.Blue);
                    }
                    RefreshZedControl();
                    break;
                case "导出空白":
                    SaveBlank();
                    break;
            }
        }

        /// <summary>
        /// Back to the "max:min" range kept in the axis' Tag, else to the automatic scale.
        /// </summary>
        private void RestoreScale(Axis axis)
        {
            // A Tag such as "100:0" restores Max 100 and Min 0. A null Tag becomes "", which
            // splits into one part, so the axis goes back to auto. A non-numeric part makes
            // double.Parse throw.
            string[] range = (axis.Tag as string ?? "").Split(':');
            if (range.Length == 2)
            {
                axis.Scale.Max = double.Parse(range[0]);
                axis.Scale.Min = double.Parse(range[1]);
            }
            else
            {
                axis.Scale.MaxAuto = true;
                axis.Scale.MinAuto = true;
            }
        }

        /// <summary>
        /// The peaks of the spectrum on the chart as "m/z;peak" lines, the blank file's format.
        /// </summary>
        private void SaveBlank()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.FileName = "blank.txt";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            saveFileDialog1.Filter = "TXT(*.txt)|*.txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Peaks are found by TOFMSArithmetic.SeekPeak on a float copy of MassDatas. Each
                // returned index is then read back from xL and MassDatas.
                float[] spectrum = Array.ConvertAll(MassDatas, value => (float)value);
                StringBuilder builder = new StringBuilder();
                foreach (int index in TOFMSArithmetic.SeekPeak(spectrum, TOFMSArithmetic.pointAmount, TOFMSArithmetic.limen))
                {
                    // One "x;y" line per peak, for example "78.05;1200".
                    builder.AppendFormat("{0};{1}\r\n", xL[index], MassDatas[index]);
                }
                File.WriteAllText(saveFileDialog1.FileName, builder.ToString());
            }
        }

        private string XText(double x)
        {
            // Date axes store X as an XDate number, so it is printed as a date and time. Other
            // axes use the default number text.
            return GraphPane.XAxis.Type == AxisType.Date ? new XDate(x).ToString("yyyy-MM-dd HH:mm:ss") : x.ToString();
        }

        /// <summary>
        /// dicLines: one column per curve, each row "x,y"; returns the number of rows.
        /// </summary>
        private int GetLineDatas()
        {
            // The first curve with a given label wins and duplicates are skipped. Each cell looks
            // like "12.5,300", and the returned count is the longest curve.
            dicLines = new Dictionary<string, List<string>>();
            int rows = 0;
            foreach (CurveItem curve in GraphPane.CurveList)
            {
                if (dicLines.ContainsKey(curve.Label.Text))
                {
                    continue;
                }
                List<string> column = new List<string>();
                for (int i = 0; i < curve.Points.Count; i++)
                {
                    column.Add(string.Format("{0},{1}", XText(curve.Points[i].X), curve.Points[i].Y));
                }
                dicLines.Add(curve.Label.Text, column);
                rows = Math.Max(rows, column.Count);
            }
            return rows;
        }

        /// <summary>
        /// dicLineArrays: per curve its rows of x and y; returns the number of rows.
        /// </summary>
        private int GetLineDataArrys()
        {
            // X goes in as date text on a date axis and as a boxed double otherwise. Y is always a
            // double.
            dicLineArrays = new Dictionary<string, object[,]>();
            int rows = 0;
            foreach (CurveItem curve in GraphPane.CurveList)
            {
                if (dicLineArrays.ContainsKey(curve.Label.Text))
                {
                    continue;
                }
                object[,] column = new object[curve.Points.Count, 2];
                for (int i = 0; i < curve.Points.Count; i++)
                {
                    column[i, 0] = GraphPane.XAxis.Type == AxisType.Date ? (object)XText(curve.Points[i].X) : curve.Points[i].X;
                    column[i, 1] = curve.Points[i].Y;
                }
                dicLineArrays.Add(curve.Label.Text, column);
                rows = Math.Max(rows, curve.Points.Count);
            }
            return rows;
        }

        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // After any zoom, every GraphObj, such as the text labels, is clipped to the chart
            // rectangle, so labels left outside the new range are not drawn over the axes.
            foreach (GraphObj graph in GraphPane.GraphObjList)
            {
                graph.IsClippedToChartRect = true;
            }

        }

    }
}
