/*
 * Shows one colour band: each property reads and writes a child control directly, the panel's
 * BackColor for the colour and the two labels' text for the range ends.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Map
{
    /// <summary>
    /// 色阶: a colour swatch with its MinValue–MaxValue range.
    /// </summary>
    public partial class ColorModelControl : UserControl
    {
        public ColorModelControl()
        {
            InitializeComponent();
        }

        public string MinValue
        {
            get { return lblMin.Text; }
            set { lblMin.Text = value; }
        }

        public string MaxValue
        {
            get { return lblMax.Text; }
            set { lblMax.Text = value; }
        }

        public Color CurrentColor
        {
            get { return pnlColor.BackColor; }
            set { pnlColor.BackColor = value; }
        }
    }
}
