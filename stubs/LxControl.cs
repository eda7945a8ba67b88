// Plain stand-in for the LED display control (LxControl), which cannot be had: draws its Text in its
// colours.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LxControl
{
    public class LxLedControl : Control, ISupportInitialize
    {
        public LxLedControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Font = new Font(FontFamily.GenericMonospace, 16f, FontStyle.Bold);
        }

        public Color BackColor_1 { get; set; }
        public Color BackColor_2 { get; set; }
        public float BevelRate { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Color FadedColor { get; set; }
        public byte HighlightOpaque { get; set; }
        public int TotalCharCount { get; set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
