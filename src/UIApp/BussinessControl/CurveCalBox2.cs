/*
 * Shows one editable pair of numbers and reports clicks on its select button through SelectEvent.
 * X and Y are read from their text boxes on every access.
 */
using System;
using System.Windows.Forms;

namespace TOFMS.UIApp.BussinessControl
{
    /// <summary>
    /// 温度补偿的一行: a temperature X and an intensity Y, with a select button.
    /// </summary>
    public partial class CurveCalBox2 : UserControl
    {
        public delegate void SelectHandler(CurveCalBox2 ccb);

        public event SelectHandler SelectEvent;

        public CurveCalBox2()
        {
            InitializeComponent();
        }

        public string LabName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        public double X
        {
            get
            {
                double x;
                // A failed parse leaves x at 0, so text such as "abc" reads as 0.
                double.TryParse(txtX.Text, out x);
                return x;
            }
            set { txtX.Text = value.ToString(); }
        }

        public double Y
        {
            get
            {
                double y;
                double.TryParse(txtY.Text, out y);
                return y;
            }
            set { txtY.Text = value.ToString(); }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The event is raised only when a handler is attached.
            if (SelectEvent != null)
            {
                SelectEvent(this);
            }
        }
    }
}
