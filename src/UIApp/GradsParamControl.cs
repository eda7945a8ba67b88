/*
 * Shows one GradsParam's grad, flow and time in text boxes and writes every edit back into its
 * fields once InitGradsParam has bound it; a change in any box reparses all three.
 */
using System;
using System.Windows.Forms;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 一个梯度: concentration, flow and time of one step, edited in place in its GradsParam.
    /// </summary>
    public partial class GradsParamControl : UserControl
    {
        private GradsParam gradsParam;

        public GradsParamControl()
        {
            InitializeComponent();
        }

        public void InitGradsParam(GradsParam gradsParam)
        {
            // Unbound while the boxes are filled, so the TextChanged events these assignments
            // raise write into neither the old nor the new object.
            this.gradsParam = null;
            txtGrad.Text = gradsParam.grad.ToString();
            txtFlow.Text = gradsParam.flow.ToString();
            txtTime.Text = gradsParam.time.ToString();
            this.gradsParam = gradsParam;
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (gradsParam != null)
            {
                // Unparsable text, an empty box included, sets the field to 0, since TryParse
                // always assigns its out argument.
                double.TryParse(txtGrad.Text, out gradsParam.grad);
                double.TryParse(txtFlow.Text, out gradsParam.flow);
                double.TryParse(txtTime.Text, out gradsParam.time);
            }
        }
    }
}
