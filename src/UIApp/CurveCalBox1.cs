/*
 * A user control for one calibration row. It shows a name label, a concentration box and a state
 * label, and it holds the XList map that its owner fills. A select click raises SelectEvent first
 * and then marks the row, so a handler that fills XList during that call decides the mark. A
 * delete click only raises DeleteEvent, and the owner does the removal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 校准的一行: the concentration Y of a group, the peaks per factor of the reading chosen for it
    /// (XList), a select and a delete button and a state mark.
    /// </summary>
    public partial class CurveCalBox1 : UserControl
    {
        public delegate void SelectHandler(CurveCalBox1 ccb);

        public delegate void DeleteHandler(CurveCalBox1 ccb);

        public event SelectHandler SelectEvent;

        public event DeleteHandler DeleteEvent;

        public CurveCalBox1()
        {
            InitializeComponent();
            // XList starts empty rather than null, so btnSelect_Click can read Count before any
            // owner assigns the map.
            XList = new Dictionary<string, float>();
        }

        public string LabName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        public double Y
        {
            get
            {
                double y;
                // Empty or unparsable text leaves y at 0, so Y returns 0 instead of throwing.
                double.TryParse(txtY.Text, out y);
                return y;
            }
            set { txtY.Text = value.ToString(); }
        }

        public Dictionary<string, float> XList { get; set; }

        public void SetStateLblColor(Color color, string text)
        {
            lblState.ForeColor = color;
            lblState.Text = text;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (SelectEvent != null)
            {
                SelectEvent(this);
            }
            // This check runs after the event, so entries added by the select handler mark the row
            // in the same click. With no entries, an existing mark is left as it is, not cleared.
            if (XList.Count > 0)
            {
                SetStateLblColor(Color.Red, "√");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DeleteEvent != null)
            {
                DeleteEvent(this);
            }
        }
    }
}
