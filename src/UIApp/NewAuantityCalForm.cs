/*
 * Batch-calibrates the chosen substances by fitting a straight line through the concentration rows
 * of one group box against their measured peaks. The selection dialog fills nodeList with
 * substance names. Each row's select event fills its XList with a blank-deducted peak per
 * substance. The group's calibrate button then pairs each row's Y with those readings, fits a line
 * per substance, stores a, b, r, the peak limit and the point list on the node under "_h" or "_l"
 * suffixes, and saves the data. The two groups share the add and calibrate handlers, and rows can
 * be added and deleted per group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TOFMS.BuessinessApp;
using Fpi.Data.Config;
using System.IO;
using Fpi.Util.MathUtil;
using Fpi.Log;

namespace TOFMS.UIApp
{
    public partial class NewAuantityCalForm : Form
    {
        public NewAuantityCalForm()
        {
            InitializeComponent();
        }

        #region 控件事件函数
        /// <summary>
        /// Both calibrate buttons use this handler, and the clicked button's parent group decides
        /// which rows are read and whether results go to the "_h" or "_l" properties. Until
        /// substances are chosen, nodeList is empty and the loop does nothing, but the completion
        /// message and the save still run.
        /// </summary>
        private void buttonNihe_h_Click(object sender, EventArgs e)
        {
            if (GlobalManager.QuestionMessage("是否批量校准？") != DialogResult.Yes) return;
            Control groupBox = (sender as Control).Parent;
            string failed = string.Empty;
            foreach (string nodeName in nodeList)
            {
				List<double> xList = new List<double>();
				// yList is a field rebuilt for each substance from every row's Y, in the group's
				// control order. xList is filled in that same order, so index i pairs a row's Y
				// with its reading.
				yList.Clear();
                foreach (Control control in groupBox.Controls)
                {
                    CurveCalBox1 ccb = control as CurveCalBox1;
                    if (ccb == null) continue;
					yList.Add(ccb.Y);
                }
                ValueNode node = GlobalManager.GetInstance().ReturnValueNodeByName(nodeName);
                // A name with no matching node is skipped and is not listed in the failure
                // message.
                if (node != null)
                {
                    foreach (Control control in groupBox.Controls)
                    {
                        CurveCalBox1 ccb = control as CurveCalBox1;
                        if (ccb == null) continue;
                        if (ccb.XList.ContainsKey(nodeName))
                        {
                            xList.Add(ccb.XList[nodeName]);
                        }
                        else
                        {
                            // Removing this box's Y keeps yList aligned with xList, so only boxes
                            // holding a reading for this substance enter the fit. The boxes before
                            // it that stay hold the first xList.Count entries, so its Y is the next.
                            yList.RemoveAt(xList.Count);
                        }
                    }

					// The "bs" property scales the concentrations, and a missing, unparsable or
					// non-positive value leaves unit at 1. Example: a "bs" of "3" gives unit 3 and
					// peaklimit 60.
					int unit = 1;
					string val = node.GetPropertyValue("bs");
					int.TryParse(val, out unit);
					if (unit <= 1)
					{
						unit = 1;
					}
					double peaklimit = 20 * unit; //质量浓度转换为设计浓度
                    // When no row holds a reading for this substance, the fit is skipped and the
                    // substance is not reported as failed.
                    if (yList.Count == xList.Count && xList.Count > 0)
                    {
                        // A failure for one substance skips the rest of its storage, is logged and
                        // named in the closing message, and the loop continues with the next one.
                        try
                        {
                            List<double> fitX = new List<double>();
                            List<double> fitY = new List<double>();
                            for (int i = 0; i < yList.Count; i++)
                            {
                                // Only the fitted Y values are scaled by unit, while the point
                                // file and cstring below record the unscaled Y.
                                fitY.Add(yList[i] * unit);
                                fitX.Add(xList[i]);
                            }
                            double[] ab = MathTool.MLR(1, fitX.ToArray(), fitY.ToArray());
                            double r = GlobalManager.GetInstance().CalculateRelativeCoefficient(fitX.ToArray(), fitY.ToArray());
                            node.SetProperty("fd", "fd");
                            string postfix = "_l";
                            // With ab[0] stored as a and ab[1] as b, this is the peak at which
                            // the fitted line reaches peaklimit. Example: unit 2, a 0.5, b 10
                            // gives (40 - 10) / 0.5 = 60. A zero slope yields an infinite double
                            // here rather than an exception, and the value is stored only when
                            // both coefficients are non-zero.
                            double fdPeak = (peaklimit - ab[1]) / ab[0];
                            if (groupBox.Name.EndsWith("_l"))
                            {
                                postfix = "_l";
                                if (ab[0] != 0 && ab[1] != 0)
                                {
                                    node.SetProperty("fdPeak_l", fdPeak.ToString());
                                }
                            }
                            else
                            {
                                postfix = "_h";
                                if (ab[0] != 0 && ab[1] != 0)
                                {
                                    node.SetProperty("fdPeak_h", fdPeak.ToString());
                                }
                            }
                            node.SetProperty("a" + postfix, ab[0].ToString("F5"));
                            node.SetProperty("b" + postfix, ab[1].ToString("F5"));
                            node.SetProperty("r" + postfix, r.ToString("F5"));

                            // Each run writes a new file named by the current time to the second,
                            // in a folder per substance and group, with dots removed from the node
                            // name.
                            string address = Application.StartupPath + "\\NDJZXS\\" + node.name.Replace(".", "") + postfix + "\\";
                            if (!Directory.Exists(address))
                                Directory.CreateDirectory(address);
                            string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                            string pointsText = string.Empty;
                            for (int i = 0; i < yList.Count; i++)
                            {
                                pointsText += string.Format("{0} {1}\r\n", xList[i], yList[i]);
                            }
                            File.WriteAllText(address + fileName, pointsText);
                            node.SetProperty("cstring" + postfix, pointsText);
                        }
                        catch (Exception ex)
                        {
                            LogUtil.Error("批量校准", nodeName + ": " + ex.Message);
                            failed += nodeName + " ";
                        }
                    }
                }
            }
            if (failed != string.Empty)
            {
                GlobalManager.InfoMessage("以下物质校准失败：" + failed);
            }
            else if (groupBox.Name.EndsWith("_l"))
            {
                GlobalManager.InfoMessage("所选物质低浓度校准完成");
            }
            else
            {
                GlobalManager.InfoMessage("所选物质高浓度校准完成");
            }
            // Save runs even when some substances failed, so the properties set for the others
            // persist.
            DataManager.GetInstance().Save();
            GlobalManager.GetInstance().InitSameMolecularNodeDic();
        }

        private void btnAdd_h_Click(object sender, EventArgs e)
        {
            AddControl((sender as Control).Parent);
        }
        /// <summary>
        /// The new row is numbered from the group's control count minus one: a group with two
        /// buttons and six rows gives eight minus one, so "浓度7:". It is placed at the bottom of the
        /// lowest existing row, or at 0 if there is none, and gets the same select and delete
        /// handlers as the designer rows.
        /// </summary>
        private void AddControl(Control control)
		{
			CurveCalBox1 ccb = new CurveCalBox1();
			ccb.LabName = string.Format("浓度{0}:", control.Controls.Count - 1);
			int left = 20;
			int top = 0;
			foreach (Control child in control.Controls)
			{
				if (child is CurveCalBox1)
				{
					if (top <= child.Top)
					{
						top = child.Bottom;
					}
				}
			}
			ccb.Location = new Point(left, top);
			ccb.SelectEvent += ccbox_SelectEvent;
			ccb.DeleteEvent += curveCalBox11_DeleteEvent;
			control.Controls.Add(ccb);
		}

        /// <summary>
        /// Replaces the row's readings with the blank-deducted peak of every entry in
        /// NodeValueList, stored as float. A null list is logged and the row's readings stay as
        /// they were.
        /// </summary>
        private void ccbox_SelectEvent(CurveCalBox1 ccb)
        {
            if (NodeValueList == null)
            {
                LogUtil.Error("NodeValueList = null");
            }
            else
			{
				ccb.XList.Clear();
				foreach (NodeValue value in NodeValueList)
				{
                    double peak = GlobalManager.GetInstance().DeductBlank(GlobalManager.GetInstance().ReturnValueNodeByName(value.name).id, value.peakValue);
					ccb.XList.Add(value.name, Convert.ToSingle(peak));
				}
                // curveCalBox16 and curveCalBox120 both have Y 20, so a reading taken on one also
                // fills the matching row in the other group. The nested call sees a different
                // name, so the mirroring stops after one step.
                if (ccb.Name == "curveCalBox16")
                {
                    curveCalBox120.SetStateLblColor(Color.Red, "√");
                    ccbox_SelectEvent(curveCalBox120);
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Works like ccbox_SelectEvent, but for the low group's first row, and copies its readings
        /// to curveCalBox16.
        /// </summary>
        private void curveCalBox120_SelectEvent(CurveCalBox1 ccb)
        {
            if (NodeValueList == null)
            {
                LogUtil.Error("NodeValueList = null");
            }
            else
            {
                ccb.XList.Clear();
                foreach (NodeValue value in NodeValueList)
                {
                    double peak = GlobalManager.GetInstance().DeductBlank(GlobalManager.GetInstance().ReturnValueNodeByName(value.name).id, value.peakValue);
                    ccb.XList.Add(value.name, Convert.ToSingle(peak));
                }
                if (ccb.Name == "curveCalBox120")
                {
                    curveCalBox16.SetStateLblColor(Color.Red, "√");
                    curveCalBox120_SelectEvent(curveCalBox16);
                    this.Refresh();
                }
            }
        }
        /// <summary>
        /// Rows keep their label text after a deletion, so the numbering can show gaps.
        /// </summary>
        private void curveCalBox11_DeleteEvent(CurveCalBox1 ccb)
        {
            Control parent = ccb.Parent;
            parent.Controls.Remove(ccb);
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                CurveCalBox1 c = parent.Controls[i] as CurveCalBox1;
                if (c == null || c.Top < ccb.Top) continue;
                // The boxes below the removed one move up into its place.
                c.Top -= ccb.Height;
            }
        }
        #endregion

        private void btn_ChoseItems_Click(object sender, EventArgs e)
        {
            FormDataSelected1 form = new FormDataSelected1();
            form.TopMost = true;
            // A cancelled dialog keeps the previous selection.
            if (form.ShowDialog() == DialogResult.OK)
            {
                nodeList = form.nodeList;
            }
        }
    }
}
