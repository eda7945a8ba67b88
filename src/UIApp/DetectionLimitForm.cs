/*
 * A read-only result table. LoadDatas flattens a map from factor name to its DetectionLimit list
 * into one row per entry, and 确定 closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 检出限: per factor and concentration, n, t, the readings, the MDL and the multiple.
    /// </summary>
    public partial class DetectionLimitForm : Form
    {
        public DetectionLimitForm()
        {
            InitializeComponent();
        }

        public void LoadDatas(Dictionary<string, List<DetectionLimit>> dlDic)
        {
            // The table is cleared first, so a repeated call replaces the rows instead of adding
            // to them.
            dgvLimits.Rows.Clear();
            foreach (KeyValuePair<string, List<DetectionLimit>> factor in dlDic)
            {
                foreach (DetectionLimit dl in factor.Value)
                {
                    // The readings are joined with ";" at three decimals, so 0.1 and 0.25 show as
                    // "0.100;0.250". MDL is shown with four decimals and the multiple with two.
                    dgvLimits.Rows.Add(factor.Key, dl.value, dl.tn.n, dl.tn.tn, string.Join(";", dl.values.Select(v => v.ToString("F3"))),
                        dl.MDL.ToString("F4"), dl.multiple.ToString("F2"));
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
