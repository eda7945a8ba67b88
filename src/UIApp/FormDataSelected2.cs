using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 因子列表 of a standard gas: the ticked factors, each with its count (how many components of the gas
    /// share its mass); nodeList and nodeCountList come back aligned.
    /// </summary>
    public partial class FormDataSelected2 : Form
    {
        public List<string> nodeList = new List<string>();
        public List<int> nodeCountList = new List<int>();

        public FormDataSelected2()
        {
            InitializeComponent();
            foreach (MeasureNode node in GlobalManager.GetInstance().measurenodeSortList)
            {
                if (node.molecular > 0)
                {
                    dgvNodes.Rows.Add(false, node.node.name, 1);
                }
            }
        }

        /// <summary>
        /// Ticks the factors already chosen for the gas.
        /// </summary>
        public void LoadDatas(List<string> nodeNameList, string name)
        {
            Text = "因子列表 " + name;
            foreach (DataGridViewRow row in dgvNodes.Rows)
            {
                row.Cells[0].Value = nodeNameList.Contains((string)row.Cells[1].Value);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgvNodes.EndEdit();
            nodeList.Clear();
            nodeCountList.Clear();
            foreach (DataGridViewRow row in dgvNodes.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    nodeList.Add((string)row.Cells[1].Value);
                    nodeCountList.Add(Convert.ToInt32(row.Cells[2].Value));
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
