/*
 * Shows a bold title label followed by five ValueControl2 fields with IDs 038 to 042, all docked
 * left in one 70-pixel-high row.
 */
using System.Windows.Forms;
using TOFMS.UIApp.BussinessControl;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    public class TempertureParamsControl : UserControl, TOFMS.UIApp.BussinessControl.INodeControl
    {
        private Label label1;
        private TOFMS.UIApp.BussinessControl.ValueControl2 valueControl21;
        private TOFMS.UIApp.BussinessControl.ValueControl2 valueControl22;
        private TOFMS.UIApp.BussinessControl.ValueControl2 valueControl23;
        private TOFMS.UIApp.BussinessControl.ValueControl2 valueControl24;
        private TOFMS.UIApp.BussinessControl.ValueControl2 valueControl25;
        private System.ComponentModel.IContainer components = null;

        public TempertureParamsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both INodeControl members do nothing here, so any value shown comes from the
        /// ValueControl2 children themselves.
        /// </summary>
        public void RefershValue()
        {
            
        }

        public void InitControl()
        {
           
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adding the controls last-first gives the layout the Locations show: the label at 0, then
        /// 038 at 82 through 042 at 514, each 108 wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.valueControl25 = new TOFMS.UIApp.BussinessControl.ValueControl2();
            this.valueControl24 = new TOFMS.UIApp.BussinessControl.ValueControl2();
            this.valueControl23 = new TOFMS.UIApp.BussinessControl.ValueControl2();
            this.valueControl22 = new TOFMS.UIApp.BussinessControl.ValueControl2();
            this.valueControl21 = new TOFMS.UIApp.BussinessControl.ValueControl2();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 70);
            this.label1.TabIndex = 0;
            this.label1.Text = "气象五参";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // valueControl25
            // 
            this.valueControl25.Dock = System.Windows.Forms.DockStyle.Left;
            this.valueControl25.Font = new System.Drawing.Font("宋体", 10.5F);
            this.valueControl25.ID = "042";
            this.valueControl25.Location = new System.Drawing.Point(514, 0);
            this.valueControl25.Name = "valueControl25";
            this.valueControl25.Size = new System.Drawing.Size(108, 70);
            this.valueControl25.TabIndex = 5;
            // 
            // valueControl24
            // 
            this.valueControl24.Dock = System.Windows.Forms.DockStyle.Left;
            this.valueControl24.Font = new System.Drawing.Font("宋体", 10.5F);
            this.valueControl24.ID = "041";
            this.valueControl24.Location = new System.Drawing.Point(406, 0);
            this.valueControl24.Name = "valueControl24";
            this.valueControl24.Size = new System.Drawing.Size(108, 70);
            this.valueControl24.TabIndex = 4;
            // 
            // valueControl23
            // 
            this.valueControl23.Dock = System.Windows.Forms.DockStyle.Left;
            this.valueControl23.Font = new System.Drawing.Font("宋体", 10.5F);
            this.valueControl23.ID = "040";
            this.valueControl23.Location = new System.Drawing.Point(298, 0);
            this.valueControl23.Name = "valueControl23";
            this.valueControl23.Size = new System.Drawing.Size(108, 70);
            this.valueControl23.TabIndex = 3;
            // 
            // valueControl22
            // 
            this.valueControl22.Dock = System.Windows.Forms.DockStyle.Left;
            this.valueControl22.Font = new System.Drawing.Font("宋体", 10.5F);
            this.valueControl22.ID = "039";
            this.valueControl22.Location = new System.Drawing.Point(190, 0);
            this.valueControl22.Name = "valueControl22";
            this.valueControl22.Size = new System.Drawing.Size(108, 70);
            this.valueControl22.TabIndex = 2;
            // 
            // valueControl21
            // 
            this.valueControl21.Dock = System.Windows.Forms.DockStyle.Left;
            this.valueControl21.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.valueControl21.ID = "038";
            this.valueControl21.Location = new System.Drawing.Point(82, 0);
            this.valueControl21.Name = "valueControl21";
            this.valueControl21.Size = new System.Drawing.Size(108, 70);
            this.valueControl21.TabIndex = 1;
            // 
            // TempertureParamsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Controls.Add(this.valueControl25);
            this.Controls.Add(this.valueControl24);
            this.Controls.Add(this.valueControl23);
            this.Controls.Add(this.valueControl22);
            this.Controls.Add(this.valueControl21);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Name = "TempertureParamsControl";
            this.Size = new System.Drawing.Size(640, 70);
            this.ResumeLayout(false);

        }
    }
}
