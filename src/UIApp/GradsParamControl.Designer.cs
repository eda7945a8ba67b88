namespace TOFMS.UIApp
{
    partial class GradsParamControl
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
            this.lblGrad = new System.Windows.Forms.Label();
            this.txtGrad = new System.Windows.Forms.TextBox();
            this.lblFlow = new System.Windows.Forms.Label();
            this.txtFlow = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblGrad
            // 
            this.lblGrad.AutoSize = true;
            this.lblGrad.Location = new System.Drawing.Point(4, 11);
            this.lblGrad.Name = "lblGrad";
            this.lblGrad.Text = "浓度(ppb)";
            // 
            // txtGrad
            // 
            this.txtGrad.Location = new System.Drawing.Point(72, 7);
            this.txtGrad.Name = "txtGrad";
            this.txtGrad.Size = new System.Drawing.Size(50, 21);
            this.txtGrad.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblFlow
            // 
            this.lblFlow.AutoSize = true;
            this.lblFlow.Location = new System.Drawing.Point(134, 11);
            this.lblFlow.Name = "lblFlow";
            this.lblFlow.Text = "流量";
            // 
            // txtFlow
            // 
            this.txtFlow.Location = new System.Drawing.Point(202, 7);
            this.txtFlow.Name = "txtFlow";
            this.txtFlow.Size = new System.Drawing.Size(50, 21);
            this.txtFlow.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(264, 11);
            this.lblTime.Name = "lblTime";
            this.lblTime.Text = "时间(min)";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(332, 7);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(50, 21);
            this.txtTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // GradsParamControl
            // 
            this.Controls.Add(this.lblGrad);
            this.Controls.Add(this.txtGrad);
            this.Controls.Add(this.lblFlow);
            this.Controls.Add(this.txtFlow);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtTime);
            this.Name = "GradsParamControl";
            this.Size = new System.Drawing.Size(390, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblGrad;
        private System.Windows.Forms.TextBox txtGrad;
        private System.Windows.Forms.Label lblFlow;
        private System.Windows.Forms.TextBox txtFlow;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.TextBox txtTime;
    }
}
