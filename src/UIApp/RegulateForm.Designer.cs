namespace TOFMS.UIApp
{
    partial class RegulateForm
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
            this.dgvFactors = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRealMz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRealValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMzDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValueDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnStart = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactors)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFactors
            // 
            this.dgvFactors.AllowUserToAddRows = false;
            this.dgvFactors.AllowUserToDeleteRows = false;
            this.dgvFactors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFactors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colName,
            this.colMz,
            this.colStandard,
            this.colCount,
            this.colRealMz,
            this.colRealValue,
            this.colMzDiff,
            this.colValueDiff});
            this.dgvFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFactors.Name = "dgvFactors";
            this.dgvFactors.RowHeadersVisible = false;
            this.dgvFactors.TabIndex = 0;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "选择";
            this.colSelect.Name = "colSelect";
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colMz
            // 
            this.colMz.HeaderText = "m/z";
            this.colMz.Name = "colMz";
            this.colMz.ReadOnly = true;
            // 
            // colStandard
            // 
            this.colStandard.HeaderText = "标准浓度";
            this.colStandard.Name = "colStandard";
            // 
            // colCount
            // 
            this.colCount.HeaderText = "次数";
            this.colCount.Name = "colCount";
            // 
            // colRealMz
            // 
            this.colRealMz.HeaderText = "实测m/z";
            this.colRealMz.Name = "colRealMz";
            this.colRealMz.ReadOnly = true;
            // 
            // colRealValue
            // 
            this.colRealValue.HeaderText = "实测浓度";
            this.colRealValue.Name = "colRealValue";
            this.colRealValue.ReadOnly = true;
            // 
            // colMzDiff
            // 
            this.colMzDiff.HeaderText = "m/z偏差";
            this.colMzDiff.Name = "colMzDiff";
            this.colMzDiff.ReadOnly = true;
            // 
            // colValueDiff
            // 
            this.colValueDiff.HeaderText = "浓度偏差";
            this.colValueDiff.Name = "colValueDiff";
            this.colValueDiff.ReadOnly = true;
            // 
            // btnStart
            // 
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(720, 30);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "开始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // RegulateForm
            // 
            this.ClientSize = new System.Drawing.Size(720, 320);
            this.Controls.Add(this.dgvFactors);
            this.Controls.Add(this.btnStart);
            this.Name = "RegulateForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "浓度调谐";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactors)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvFactors;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMz;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStandard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRealMz;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRealValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMzDiff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValueDiff;
        private System.Windows.Forms.Button btnStart;
    }
}
