/*
 * Lists measure nodes whose molecular value is positive, all unticked at first. On OK, nodeList is
 * set to the ticked names, in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 因子选择: tick the factors to use; nodeList holds the ticked names after 确定.
    /// </summary>
    public partial class FormDataSelected1 : Form
    {
        /// <summary>
        /// Stays empty unless OK is clicked, so a caller reading it after a cancel gets no names.
        /// </summary>
        public List<string> nodeList = new List<string>();

        public FormDataSelected1()
        {
            InitializeComponent();
            foreach (MeasureNode node in GlobalManager.GetInstance().measurenodeSortList)
            {
                if (node.molecular > 0)
                {
                    clbNodes.Items.Add(node.node.name);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Replaces nodeList instead of appending to it.
            nodeList = clbNodes.CheckedItems.Cast<string>().ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
