namespace TOFMS.UIApp
{
    partial class DetectionLimitForm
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
            this.dgvLimits = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMDL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMultiple = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimits)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLimits
            // 
            this.dgvLimits.AllowUserToAddRows = false;
            this.dgvLimits.AllowUserToDeleteRows = false;
            this.dgvLimits.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLimits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue,
            this.colN,
            this.colT,
            this.colValues,
            this.colMDL,
            this.colMultiple});
            this.dgvLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLimits.Name = "dgvLimits";
            this.dgvLimits.RowHeadersVisible = false;
            // 
            // colName
            // 
            this.colName.HeaderText = "因子";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "浓度";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            // 
            // colN
            // 
            this.colN.HeaderText = "n";
            this.colN.Name = "colN";
            this.colN.ReadOnly = true;
            // 
            // colT
            // 
            this.colT.HeaderText = "t";
            this.colT.Name = "colT";
            this.colT.ReadOnly = true;
            // 
            // colValues
            // 
            this.colValues.HeaderText = "读数";
            this.colValues.Name = "colValues";
            this.colValues.ReadOnly = true;
            // 
            // colMDL
            // 
            this.colMDL.HeaderText = "MDL";
            this.colMDL.Name = "colMDL";
            this.colMDL.ReadOnly = true;
            // 
            // colMultiple
            // 
            this.colMultiple.HeaderText = "倍数";
            this.colMultiple.Name = "colMultiple";
            this.colMultiple.ReadOnly = true;
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(760, 28);
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // DetectionLimitForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 400);
            this.Controls.Add(this.dgvLimits);
            this.Controls.Add(this.btnOk);
            this.Name = "DetectionLimitForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检出限";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimits)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvLimits;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMDL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMultiple;
        private System.Windows.Forms.Button btnOk;
    }
}
