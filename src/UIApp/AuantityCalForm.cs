/*
 * Builds a log-log calibration from user-entered rows. Choosing factors fills nodeList. Pressing
 * 选择 on a row copies the current readings, less the blank, into that row's XList. For each chosen
 * factor with at least two usable rows, 校准 fits the logged pairs and writes a, b, r and the raw
 * pairs onto the factor's node. It then saves the data once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fpi.Data.Config;
using Fpi.Util.MathUtil;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 批量校准 of the log-log curve: each row is a concentration with the reading chosen for it; 校准 fits
    /// ln(concentration) = a·ln(peak) + b for each chosen factor.
    /// </summary>
    public partial class AuantityCalForm : Form
    {
        /// <summary>
        /// The caller sets this before rows are selected; while it is null, 选择 does nothing.
        /// </summary>
        public List<NodeValue> NodeValueList;
        /// <summary>
        /// Empty until factors are chosen. With no factors, 校准 fits nothing but still saves.
        /// </summary>
        private List<string> nodeList = new List<string>();

        public AuantityCalForm()
        {
            InitializeComponent();
        }

        private IEnumerable<CurveCalBox1> Rows
        {
            // Rows are whatever CurveCalBox1 children gbRows holds right now, so deleted rows drop
            // out and added rows join.
            get { return gbRows.Controls.OfType<CurveCalBox1>(); }
        }

        private void btn_ChoseItems_Click(object sender, EventArgs e)
        {
            FormDataSelected1 form = new FormDataSelected1();
            form.TopMost = true;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The factor list is replaced only when the dialog returns OK.
                nodeList = form.nodeList;
            }
        }

        /// <summary>
        /// The row takes the peaks of the current reading, less the blank.
        /// </summary>
        private void ccbox_SelectEvent(CurveCalBox1 ccb)
        {
            if (NodeValueList == null)
            {
                return;
            }
            // XList is cleared before it is refilled, so no factor is left over from an earlier
            // reading.
            ccb.XList.Clear();
            foreach (NodeValue value in NodeValueList)
            {
                double peak = GlobalManager.GetInstance().DeductBlank(GlobalManager.GetInstance().ReturnValueNodeByName(value.name).id, value.peakValue);
                ccb.XList[value.name] = Convert.ToSingle(peak);
            }
        }

        private void ccbox_DeleteEvent(CurveCalBox1 ccb)
        {
            gbRows.Controls.Remove(ccb);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            CurveCalBox1 ccb = new CurveCalBox1();
            ccb.LabName = string.Format("浓度{0}:", Rows.Count() + 1);
            // A new row goes below the lowest existing row, or at y = 20 when there is none. For
            // example, the sixth designer row sits at y = 215 with height 39, so a new row goes at
            // 254 and is labelled 浓度7.
            ccb.Location = new Point(20, Rows.Select(row => row.Bottom).DefaultIfEmpty(20).Max());
            ccb.SelectEvent += ccbox_SelectEvent;
            ccb.DeleteEvent += ccbox_DeleteEvent;
            gbRows.Controls.Add(ccb);
        }

        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            if (GlobalManager.QuestionMessage("是否批量校准？") != DialogResult.Yes) return;
            foreach (string nodeName in nodeList)
            {
                ValueNode node = GlobalManager.GetInstance().ReturnValueNodeByName(nodeName);
                // Only rows with a positive reading and a positive concentration are used, because
                // both values are logged.
                List<CurveCalBox1> rows = Rows.Where(row => row.XList.ContainsKey(nodeName) && row.XList[nodeName] > 0 && row.Y > 0).ToList();
                if (node == null || rows.Count < 2)
                {
                    continue;
                }
                // x holds ln(peak) and y holds ln(concentration). MLR's first two results are
                // stored as a and b.
                double[] x = rows.Select(row => Math.Log(row.XList[nodeName])).ToArray();
                double[] y = rows.Select(row => Math.Log(row.Y)).ToArray();
                double[] ab = MathTool.MLR(1, x, y);
                node.SetProperty("a", ab[0].ToString("F5"));
                node.SetProperty("b", ab[1].ToString("F5"));
                node.SetProperty("r", GlobalManager.GetInstance().CalculateRelativeCoefficient(x, y).ToString("F5"));
                // cstring keeps the unlogged pairs, one per line, such as "1500 200\r\n" for peak
                // 1500 at concentration 200.
                node.SetProperty("cstring", string.Concat(rows.Select(row => string.Format("{0} {1}\r\n", row.XList[nodeName], row.Y))));
            }
            // Saves once after all factors, even when every factor was skipped.
            DataManager.GetInstance().Save();
            GlobalManager.InfoMessage("所选物质校准完成");
        }
    }
}
