/*
 * Computes a detection limit from the seven LimitControl rows laid out in the designer. The factor
 * button stores the chosen codes. Each row's SelectEvent then fills that row with this form's
 * PeakValue and NoiceValue, plus the selected codes' peak values from NodeValueList. Calculate
 * averages noise and peaks over the rows, shows an overall limit and keeps per-code averages. Save
 * writes those averages as each node's "limit" property. Save writes nothing until Calculate has
 * filled avgPeakValueDic.
 */
using Fpi.Data.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    public partial class LimitForm : Form
    {
        /// <summary>
        /// Empty until button1_Click replaces it, so rows selected before then get empty peak
        /// dictionaries.
        /// </summary>
        List<string> selectedCodeList = new List<string>();//选定的因子列表
        public LimitForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Mean noise over all rows, set by btnCaculate_Click and read by btnSave_Click.
        /// </summary>
        private double avgNoice = 0;
        /// <summary>
        /// These public fields are set by the caller; NodeValueList must be non-null before any row
        /// raises SelectEvent.
        /// </summary>
        public double PeakValue;
        public double NoiceValue;
        public Dictionary<string, double> PeakValueDic;
        public List<NodeValue> NodeValueList;
        private Dictionary<string, double> avgPeakValueDic = new Dictionary<string, double>();//平均信号峰面积
        private void limitControl1_SelectEvent(LimitControl ccb)
        {
            ccb.NoiceValue = NoiceValue;
            ccb.PeakValue = PeakValue;
            // A new dictionary is built for each event, so a row keeps its own copy and later
            // selections do not change earlier rows.
            PeakValueDic = new Dictionary<string, double>();
            foreach (var item in NodeValueList)
            {
                if (selectedCodeList.Contains(item.name))
                {
                    // A name repeated in NodeValueList keeps its first peakValue.
                    if (!PeakValueDic.ContainsKey(item.name))
                    {
                        PeakValueDic.Add(item.name, item.peakValue);
                    }
                }
            }           
            ccb.PeakValueDic = PeakValueDic;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (VarNode node in GlobalManager.GetInstance().DataNodeList)
            {
                if (avgPeakValueDic.ContainsKey(node.name))
                {
                    // Worked example: an average noise of 2 and an average peak of 600 give 150 *
                    // 2 / 600 = 0.5, stored as "0.500".
                    double limit =150* avgNoice / avgPeakValueDic[node.name];
                    node.SetProperty("limit", limit.ToString("F3"));
                }
            }
            MessageBox.Show("检出限保存完成");
            DataManager.GetInstance().Save();
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCaculate_Click(object sender, EventArgs e)
        {
            double peakAvg = 0;//平均信号峰面积
            avgPeakValueDic = new Dictionary<string, double>();//平均信号峰面积
            avgNoice =0;
            int rowCount = 0;
            List<string> peakkeyList = new List<string>();//存储峰面积codeList
            // Only direct child controls are scanned, and anything that is not a LimitControl is
            // skipped.
            foreach (var item in this.Controls)
            {
                LimitControl control = item as LimitControl;
                if (control == null) continue;
                peakAvg += control.PeakValue;
                avgNoice += control.NoiceValue;
                rowCount++;
                foreach (var pc in control.PeakValueDic)
                {
                    if (avgPeakValueDic.ContainsKey(pc.Key))
                    {
                        avgPeakValueDic[pc.Key]+= pc.Value;
                    }
                    else
                    {
                        peakkeyList.Add(pc.Key);
                        avgPeakValueDic.Add(pc.Key,pc.Value);
                    }
                }
            }
            // With no rows, the fields stay reset to zero and empty, and the numeric box keeps its
            // old value.
            if (rowCount == 0) return;
            peakAvg = peakAvg / rowCount;//平均信号峰面积
            avgNoice = avgNoice / rowCount;
          
            // Worked example: an average peak of 50 and an average noise of 1 give 3. The result
            // must fit numericUpDown1's range, whose default minimum is 0 and maximum is 100000,
            // or setting Value throws.
            double limit = 150 * avgNoice / peakAvg;
            numericUpDown1.Value = (decimal)limit;
            // peakkeyList holds each code once, in the order it was first seen.
            foreach (var item in peakkeyList)
            {
                // Divides by the number of rows that hold this code. For example, a sum of 100 over
                // 4 such rows gives 25.
                avgPeakValueDic[item] = avgPeakValueDic[item] / this.Controls.OfType<LimitControl>().Count(c => c.PeakValueDic.ContainsKey(item));
            }
            MessageBox.Show("检出限计算完成");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FormDataSelected1 form = new FormDataSelected1();
            form.TopMost = true;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Only a confirmed dialog replaces the selection; later SelectEvents filter with
                // the new list.
                selectedCodeList = form.nodeList;
            }
        }
    }
}
