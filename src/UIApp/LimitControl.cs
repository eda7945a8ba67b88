/*
 * Holds one reading's peak and noise, shown with two decimals, plus a peak per name, and raises
 * SelectEvent with itself when its button is clicked so the owner can read them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 检出限计算的一行: the peak, the noise and the per-factor peaks of one reading, taken when 选择 is
    /// clicked.
    /// </summary>
    public partial class LimitControl : UserControl
    {
        public delegate void SelectHandler(LimitControl ccb);

        public event SelectHandler SelectEvent;

        /// <summary>
        /// Backing fields for PeakValue and NoiceValue; only the property setters refresh the
        /// labels, so values should be set through the properties.
        /// </summary>
        private double peakValue;
        private double noiceValue;

        public LimitControl()
        {
            InitializeComponent();
            PeakValueDic = new Dictionary<string, double>();
        }

        public double PeakValue
        {
            get { return peakValue; }
            set
            {
                peakValue = value;
                // F2 rounds for display only: 3.14159 shows as 3.14 while PeakValue keeps 3.14159.
                lblPeak.Text = value.ToString("F2");
            }
        }

        public double NoiceValue
        {
            get { return noiceValue; }
            set
            {
                noiceValue = value;
                lblNoice.Text = value.ToString("F2");
            }
        }

        public Dictionary<string, double> PeakValueDic { get; set; }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (SelectEvent != null)
            {
                SelectEvent(this);
            }
        }
    }
}
