namespace TOFMS.UIApp
{
    partial class LimitControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblPeak = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblNoice = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Text = "峰值:";
            // 
            // lblPeak
            // 
            this.lblPeak.Location = new System.Drawing.Point(50, 12);
            this.lblPeak.Name = "lblPeak";
            this.lblPeak.Size = new System.Drawing.Size(100, 12);
            this.lblPeak.Text = "0.00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 12);
            this.label2.Name = "label2";
            this.label2.Text = "噪声:";
            // 
            // lblNoice
            // 
            this.lblNoice.Location = new System.Drawing.Point(200, 12);
            this.lblNoice.Name = "lblNoice";
            this.lblNoice.Size = new System.Drawing.Size(100, 12);
            this.lblNoice.Text = "0.00";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(320, 7);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(67, 23);
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // LimitControl
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPeak);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblNoice);
            this.Controls.Add(this.btnSelect);
            this.Name = "LimitControl";
            this.Size = new System.Drawing.Size(422, 41);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPeak;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNoice;
        private System.Windows.Forms.Button btnSelect;
    }
}
