namespace TOFMS.UIApp
{
    partial class FormDataSelected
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.clbNodes = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbNodes
            // 
            this.clbNodes.CheckOnClick = true;
            this.clbNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbNodes.Name = "clbNodes";
            this.clbNodes.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(240, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormDataSelected
            // 
            this.ClientSize = new System.Drawing.Size(240, 360);
            this.Controls.Add(this.clbNodes);
            this.Controls.Add(this.btnOk);
            this.Name = "FormDataSelected";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "因子选择";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckedListBox clbNodes;
        private System.Windows.Forms.Button btnOk;
    }
}
