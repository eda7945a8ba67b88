using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fpi.Log;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 浓度调谐: the enabled factors with their m/z, a standard concentration and the passes to take; 开始 starts
    /// taking readings, and RefershInfo shows their means and differences.
    /// </summary>
    public partial class RegulateForm : Form
    {
        public delegate void StartRegulateHandler();

        public event StartRegulateHandler StartRegulateEvent;

        public Dictionary<string, RegulateInfo> _regulateInfoDic;

        public RegulateForm()
        {
            InitializeComponent();
            foreach (MeasureNode node in GlobalManager.GetInstance().measurenodeSortList)
            {
                if (node.molecular > 0 && node.node.GetPropertyValue("statue") == "1")
                {
                    dgvFactors.Rows.Add(false, node.node.name, node.molecular.ToString("F2"), "100", "10");
                }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            dgvFactors.EndEdit();
            _regulateInfoDic = new Dictionary<string, RegulateInfo>();
            foreach (DataGridViewRow row in dgvFactors.Rows)
            {
                if (Convert.ToBoolean(row.Cells[colSelect.Index].Value))
                {
                    // A row whose numbers do not parse is logged and left out; the other rows are regulated.
                    try
                    {
                        _regulateInfoDic[row.Cells[colName.Index].Value.ToString()] = new RegulateInfo
                        {
                            molecular = decimal.Parse(row.Cells[colMz.Index].Value.ToString()),
                            concentration = decimal.Parse(row.Cells[colStandard.Index].Value.ToString()),
                            dataCount = int.Parse(row.Cells[colCount.Index].Value.ToString())
                        };
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Error("浓度调谐", row.Cells[colName.Index].Value + ": " + ex.Message);
                    }
                }
            }
            if (StartRegulateEvent != null)
            {
                StartRegulateEvent();
            }
        }

        /// <summary>
        /// Shows, for each factor with readings, the mean m/z and value and their differences from the
        /// factor's m/z and the standard concentration.
        /// </summary>
        public void RefershInfo()
        {
            foreach (DataGridViewRow row in dgvFactors.Rows)
            {
                RegulateInfo info;
                if (!_regulateInfoDic.TryGetValue(row.Cells[colName.Index].Value.ToString(), out info) || info.realMzList.Count == 0)
                {
                    continue;
                }
                decimal mz = info.realMzList.Average();
                decimal value = info.realValueList.Average();
                row.Cells[colRealMz.Index].Value = mz.ToString("F2");
                row.Cells[colRealValue.Index].Value = value.ToString("F2");
                row.Cells[colMzDiff.Index].Value = (mz - info.molecular).ToString("F2");
                row.Cells[colValueDiff.Index].Value = (value - info.concentration).ToString("F2");
            }
        }
    }
}
