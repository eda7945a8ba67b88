/*
 * Loads the temperature compensation settings from VarConfig into the form, lets the user fit a, b
 * and r from the filled concentration rows, and writes everything back through VarConfig.Save. A
 * row takes the current temp and height values when it raises SelectEvent. If the form closes
 * while any shown setting differs from the stored one, closing goes through the save handler,
 * which asks first.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TOFMS.UIApp.BussinessControl;
using TOFMS.BuessinessApp;
using Fpi.Xml;
using Fpi.Util.MathUtil;

namespace TOFMS.UIApp
{
    public partial class TempAuantityCalForm : Form
    {
        /// <summary>
        /// These hold the points from the last calibration run. btnOK_Click writes them as tempX
        /// and tempY, so they stay empty until buttonNihe_Click has run.
        /// </summary>
        private List<double> xList = new List<double>();
        private List<double> yList = new List<double>();
        public double temp = 0;   //温度（子窗口传值）
        public double height = 0; //信号强度（子窗口传值）
        private double r;
        private double[] ab;

        public TempAuantityCalForm()
        {
            InitializeComponent();
        }

        private void TempAuantityCalForm_Load(object sender, EventArgs e)
        {
            // 启用补偿
            cbIsTempUsed.Checked = VarConfig.GetValue("IsTempUsed") == "1";
            // a
            A.Text = VarConfig.GetValue("tempA");
            // b
            B.Text = VarConfig.GetValue("tempB");
            // r
            R.Text = VarConfig.GetValue("tempR");
            // 温度类型
            comboBox1.Text = VarConfig.GetValue("tempType");

            // 基准温度
            txtBaseT.Text = VarConfig.GetValue("BaseT");
            // 基准强度
            txtBaseH.Text = VarConfig.GetValue("BaseH");

            try
            {
                // Stored points are ';'-separated text such as "25.00;30.50". Only the first eight
                // rows are filled. A parse error, or more than eight entries, ends in the empty
                // catch and leaves the later rows as they were.
                string[] xs = VarConfig.GetValue("tempX").Split(';');
                string[] ys = VarConfig.GetValue("tempY").Split(';');

                List<CurveCalBox2> boxes = new List<CurveCalBox2>();
                boxes.Add(curveCalBox11);
                boxes.Add(curveCalBox12);
                boxes.Add(curveCalBox13);
                boxes.Add(curveCalBox14);
                boxes.Add(curveCalBox15);
                boxes.Add(curveCalBox16);
                boxes.Add(curveCalBox17);
                boxes.Add(curveCalBox18);
                for (int i = 0; i < xs.Length; i++)
                {
                    boxes[i].X = double.Parse(xs[i]);
                    boxes[i].Y = double.Parse(ys[i]);

                }
            }
            catch (System.Exception)
            {
            }

        }

        private void ccbox_SelectEvent(CurveCalBox2 ccb)
        {
            // temp and height are never set in this form, so whatever they hold when the row is
            // selected becomes its point.
            ccb.X = temp;
            ccb.Y = height;
        }

        private void buttonNihe_Click(object sender, EventArgs e)
        {
            xList = new List<double>();
            yList = new List<double>();
            // Rows are read in panel3.Controls order, curveCalBox111 first and curveCalBox11 last.
            // A row with X and Y both zero counts as unused and is skipped.
            foreach (Control item in panel3.Controls)
            {
                var box = item as CurveCalBox2;
                if (box != null)
                {
                    if (box.Y == 0 && box.X == 0)
                        continue;
                    yList.Add(box.Y);
                    xList.Add(box.X);
                }
            }
            // The first two result elements are shown as a and b with five decimals, so 2.156341
            // shows as 2.15634. The labels, not ab, are what gets saved.
            ab = MathTool.MLR(1, xList.ToArray(), yList.ToArray());
            A.Text = ab[0].ToString("F5");
            B.Text = ab[1].ToString("F5");
            r = GlobalManager.GetInstance().CalculateRelativeCoefficient(xList.ToArray(), yList.ToArray());
            R.Text = r.ToString("F5");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes closes a modal dialog with OK and writes nothing.
            if (GlobalManager.QuestionMessage("是否保存修改的参数？") != System.Windows.Forms.DialogResult.Yes)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            else
            {
                VarConfig.SetValue("IsTempUsed", cbIsTempUsed.Checked ? "1" : "0");
                VarConfig.SetValue("tempA", A.Text);
                VarConfig.SetValue("tempB", B.Text);
                VarConfig.SetValue("tempR", R.Text);
                VarConfig.SetValue("tempType", comboBox1.Text);
                string tempX = string.Empty;
                string tempY = string.Empty;
                for (int i = 0; i < xList.Count; i++)
                {
                    // Each value gets two decimals and a trailing ';', so points 25 and 30.5 give
                    // "25.00;30.50;" before TrimEnd.
                    tempX += string.Format("{0};", xList[i].ToString("F2"));
                    tempY += string.Format("{0};", yList[i].ToString("F2"));
                }
                // With no calibration this session the lists are empty, so the stored points are
                // kept.
                if (!string.IsNullOrEmpty(tempX))
                {
                    VarConfig.SetValue("tempX", tempX.TrimEnd(';'));
                    VarConfig.SetValue("tempY", tempY.TrimEnd(';'));
                }

                VarConfig.SetValue("BaseT", txtBaseT.Text.TrimEnd(';'));
                VarConfig.SetValue("BaseH", txtBaseH.Text.TrimEnd(';'));

                VarConfig.Save();

                DialogResult = DialogResult.OK;

                this.Close();
            }
        }

        private void TempAuantityCalForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 启用补偿
            var tempUsed = VarConfig.GetValue("IsTempUsed");
            // After a save the stored values match the controls, so closing does not prompt a
            // second time.
            if (cbIsTempUsed.Checked != (tempUsed == "1")
                || A.Text != VarConfig.GetValue("tempA")
                || B.Text != VarConfig.GetValue("tempB")
                || R.Text != VarConfig.GetValue("tempR")
                || comboBox1.Text != VarConfig.GetValue("tempType")
                || txtBaseT.Text != VarConfig.GetValue("BaseT")
                || txtBaseH.Text != VarConfig.GetValue("BaseH"))
                btnOK_Click(null, null);
        }
    }
}
