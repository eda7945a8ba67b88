namespace TOFMS.UIApp
{
    partial class DensityCurveCalForm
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
            this.dgvPoints = new System.Windows.Forms.DataGridView();
            this.colPeak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConcentration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblA = new System.Windows.Forms.Label();
            this.txtA = new System.Windows.Forms.TextBox();
            this.lblB = new System.Windows.Forms.Label();
            this.txtB = new System.Windows.Forms.TextBox();
            this.lblR = new System.Windows.Forms.Label();
            this.txtR = new System.Windows.Forms.TextBox();
            this.lblFactor = new System.Windows.Forms.Label();
            this.cmbFactor = new System.Windows.Forms.ComboBox();
            this.btnFit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPoints
            // 
            this.dgvPoints.AllowUserToAddRows = false;
            this.dgvPoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPeak,
            this.colConcentration});
            this.dgvPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPoints.Name = "dgvPoints";
            this.dgvPoints.RowHeadersVisible = false;
            // 
            // colPeak
            // 
            this.colPeak.HeaderText = "峰高";
            this.colPeak.Name = "colPeak";
            this.colPeak.ReadOnly = true;
            // 
            // colConcentration
            // 
            this.colConcentration.HeaderText = "浓度";
            this.colConcentration.Name = "colConcentration";
            this.colConcentration.ReadOnly = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblA);
            this.panelTop.Controls.Add(this.txtA);
            this.panelTop.Controls.Add(this.lblB);
            this.panelTop.Controls.Add(this.txtB);
            this.panelTop.Controls.Add(this.lblR);
            this.panelTop.Controls.Add(this.txtR);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(480, 66);
            // 
            // lblA
            // 
            this.lblA.AutoSize = true;
            this.lblA.Location = new System.Drawing.Point(8, 12);
            this.lblA.Name = "lblA";
            this.lblA.Text = "A";
            // 
            // txtA
            // 
            this.txtA.Location = new System.Drawing.Point(26, 8);
            this.txtA.Name = "txtA";
            this.txtA.Size = new System.Drawing.Size(110, 21);
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Location = new System.Drawing.Point(143, 12);
            this.lblB.Name = "lblB";
            this.lblB.Text = "B";
            // 
            // txtB
            // 
            this.txtB.Location = new System.Drawing.Point(161, 8);
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(110, 21);
            // 
            // lblR
            // 
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(278, 12);
            this.lblR.Name = "lblR";
            this.lblR.Text = "R";
            // 
            // txtR
            // 
            this.txtR.Location = new System.Drawing.Point(296, 8);
            this.txtR.Name = "txtR";
            this.txtR.Size = new System.Drawing.Size(110, 21);
            // 
            // lblFactor
            // 
            this.lblFactor.AutoSize = true;
            this.lblFactor.Location = new System.Drawing.Point(8, 42);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.Text = "因子";
            // 
            // cmbFactor
            // 
            this.cmbFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFactor.Location = new System.Drawing.Point(44, 38);
            this.cmbFactor.Name = "cmbFactor";
            this.cmbFactor.Size = new System.Drawing.Size(150, 20);
            this.panelTop.Controls.Add(this.lblFactor);
            this.panelTop.Controls.Add(this.cmbFactor);
            // 
            // btnFit
            // 
            this.btnFit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnFit.Name = "btnFit";
            this.btnFit.Size = new System.Drawing.Size(480, 26);
            this.btnFit.Text = "拟合";
            this.btnFit.UseVisualStyleBackColor = true;
            this.btnFit.Click += new System.EventHandler(this.btnFit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(480, 26);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DensityCurveCalForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.dgvPoints);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.btnFit);
            this.Controls.Add(this.btnSave);
            this.Name = "DensityCurveCalForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "浓度校准";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeak;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConcentration;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.TextBox txtA;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.TextBox txtB;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.TextBox txtR;
        private System.Windows.Forms.Label lblFactor;
        private System.Windows.Forms.ComboBox cmbFactor;
        private System.Windows.Forms.Button btnFit;
        private System.Windows.Forms.Button btnSave;
    }
}
