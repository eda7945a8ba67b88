using System;
using System.Linq;
using System.Windows.Forms;
using Fpi.Util.MathUtil;
using Fpi.Xml;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 质量校准: flight times of clicked spectrum points with their known m/z; 拟合 fits
    /// m/z = A·t² + B·t + C and 保存 writes mza, mzb and mzc.
    /// </summary>
    public partial class CurveCalForm : Form
    {
        public CurveCalForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A row for the spectrum point at this index: t is its sample index (index + startpoint − 1) over
        /// SampleRate, as GetEquationResults computes it.
        /// </summary>
        public void AddFlyTimeValue(string value)
        {
            int index = int.Parse(value);
            double t = (index + GlobalManager.GetInstance().startPoint - 1) / GlobalManager.SampleRate;
            dgvPoints.Rows.Add(index, t, null);
        }

        private void btnFit_Click(object sender, EventArgs e)
        {
            dgvPoints.EndEdit();
            double mz = 0;
            DataGridViewRow[] rows = dgvPoints.Rows.Cast<DataGridViewRow>()
                .Where(row => row.Cells[2].Value != null && double.TryParse(row.Cells[2].Value.ToString(), out mz)).ToArray();
            if (rows.Length < 3)
            {
                GlobalManager.WarnMessage("拟合至少需要三个点");
                return;
            }
            double[] abc = MathTool.MLR(2, rows.Select(row => Convert.ToDouble(row.Cells[1].Value)).ToArray(),
                rows.Select(row => double.Parse(row.Cells[2].Value.ToString())).ToArray());
            txtA.Text = abc[0].ToString();
            txtB.Text = abc[1].ToString();
            txtC.Text = abc[2].ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            VarConfig.SetValue("mza", txtA.Text);
            VarConfig.SetValue("mzb", txtB.Text);
            VarConfig.SetValue("mzc", txtC.Text);
            VarConfig.Save();
            GlobalManager.InfoMessage("质量校准系数已保存");
        }
    }
}
