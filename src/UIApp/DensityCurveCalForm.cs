/*
 * A form that fits and stores a log-log concentration calibration for one factor. The combo lists
 * only measure nodes whose molecular value is positive. Peak rows arrive through AddPeakValue, and
 * the user types the concentrations. btnFit writes the fitted values into the A, B and R boxes.
 * btnSave copies whatever those boxes hold into the chosen node and saves the data, so hand-edited
 * values are stored as well.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Fpi.Data.Config;
using Fpi.Util.MathUtil;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 浓度校准: clicked peak heights with their concentrations for one factor; 拟合 fits
    /// ln(concentration) = a·ln(peak) + b and 保存 writes a, b and r into the factor's node.
    /// </summary>
    public partial class DensityCurveCalForm : Form
    {
        public DensityCurveCalForm()
        {
            InitializeComponent();
            foreach (MeasureNode node in GlobalManager.GetInstance().measurenodeSortList)
            {
                if (node.molecular > 0)
                {
                    cmbFactor.Items.Add(node.node.name);
                }
            }
        }

        public void AddPeakValue(string value)
        {
            // The concentration cell starts null, so btnFit skips the row until a concentration is
            // typed.
            dgvPoints.Rows.Add(value, null);
        }

        private void btnFit_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited; otherwise the value being typed may not be in the
            // cell yet and the row could be filtered out.
            dgvPoints.EndEdit();
            double peak = 0;
            double concentration = 0;
            // The filter keeps only rows whose peak and concentration both parse and are above
            // zero, because the logarithms below need positive input. The out variables only serve
            // this test.
            DataGridViewRow[] rows = dgvPoints.Rows.Cast<DataGridViewRow>()
                .Where(row => row.Cells[1].Value != null && double.TryParse(row.Cells[0].Value.ToString(), out peak) && peak > 0
                    && double.TryParse(row.Cells[1].Value.ToString(), out concentration) && concentration > 0).ToArray();
            if (rows.Length < 2)
            {
                GlobalManager.WarnMessage("拟合至少需要两个点");
                return;
            }
            // For example, peak 100 and concentration 10 give x = ln 100 ≈ 4.605 and y = ln 10 ≈
            // 2.303.
            double[] x = rows.Select(row => Math.Log(double.Parse(row.Cells[0].Value.ToString()))).ToArray();
            double[] y = rows.Select(row => Math.Log(double.Parse(row.Cells[1].Value.ToString()))).ToArray();
            double[] ab = MathTool.MLR(1, x, y);
            // ab[0] goes to A and ab[1] goes to B, each with five decimals.
            txtA.Text = ab[0].ToString("F5");
            txtB.Text = ab[1].ToString("F5");
            txtR.Text = GlobalManager.GetInstance().CalculateRelativeCoefficient(x, y).ToString("F5");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ValueNode node = GlobalManager.GetInstance().ReturnValueNodeByName(cmbFactor.Text);
            if (node == null)
            {
                GlobalManager.WarnMessage("请选择因子");
                return;
            }
            // The text is stored exactly as shown, without parsing.
            node.SetProperty("a", txtA.Text);
            node.SetProperty("b", txtB.Text);
            node.SetProperty("r", txtR.Text);
            DataManager.GetInstance().Save();
            GlobalManager.InfoMessage("浓度校准系数已保存");
        }
    }
}
