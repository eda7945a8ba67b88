namespace TOFMS.UIApp.BussinessControl
{
    partial class FilePahtForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePahtForm));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbCollectType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOperator = new Fpi.UI.Common.PC.Controls.FpiTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTestAddress = new Fpi.UI.Common.PC.Controls.FpiTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTestName = new Fpi.UI.Common.PC.Controls.FpiTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPathSet = new System.Windows.Forms.Button();
            this.txtSavePath = new Fpi.UI.Common.PC.Controls.FpiTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbCollectType);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtOperator);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtTestAddress);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtTestName);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnPathSet);
            this.groupBox3.Controls.Add(this.txtSavePath);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(588, 171);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "保存文件路径设置";
            // 
            // cmbCollectType
            // 
            this.cmbCollectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCollectType.FormattingEnabled = true;
            this.cmbCollectType.Items.AddRange(new object[] {
            "定点模式",
            "走航模式"});
            this.cmbCollectType.Location = new System.Drawing.Point(384, 130);
            this.cmbCollectType.Name = "cmbCollectType";
            this.cmbCollectType.Size = new System.Drawing.Size(144, 20);
            this.cmbCollectType.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(325, 134);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "监测模式";
            // 
            // txtOperator
            // 
            this.txtOperator.CanEmpty = true;
            this.txtOperator.DigitLength = 2;
            this.txtOperator.InputType = Fpi.UI.Common.PC.Controls.TextInputType.String;
            this.txtOperator.InvalidBackColor = System.Drawing.Color.Gold;
            this.txtOperator.IsValidCheck = false;
            this.txtOperator.Label = "";
            this.txtOperator.Location = new System.Drawing.Point(76, 128);
            this.txtOperator.MaxValue = null;
            this.txtOperator.MinValue = null;
            this.txtOperator.Multiline = true;
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(144, 23);
            this.txtOperator.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "操作人员";
            // 
            // txtTestAddress
            // 
            this.txtTestAddress.CanEmpty = true;
            this.txtTestAddress.DigitLength = 2;
            this.txtTestAddress.InputType = Fpi.UI.Common.PC.Controls.TextInputType.String;
            this.txtTestAddress.InvalidBackColor = System.Drawing.Color.Gold;
            this.txtTestAddress.IsValidCheck = false;
            this.txtTestAddress.Label = "";
            this.txtTestAddress.Location = new System.Drawing.Point(76, 92);
            this.txtTestAddress.MaxValue = null;
            this.txtTestAddress.MinValue = null;
            this.txtTestAddress.Multiline = true;
            this.txtTestAddress.Name = "txtTestAddress";
            this.txtTestAddress.Size = new System.Drawing.Size(452, 23);
            this.txtTestAddress.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "走航区域";
            // 
            // txtTestName
            // 
            this.txtTestName.CanEmpty = true;
            this.txtTestName.DigitLength = 2;
            this.txtTestName.InputType = Fpi.UI.Common.PC.Controls.TextInputType.String;
            this.txtTestName.InvalidBackColor = System.Drawing.Color.Gold;
            this.txtTestName.IsValidCheck = false;
            this.txtTestName.Label = "";
            this.txtTestName.Location = new System.Drawing.Point(76, 56);
            this.txtTestName.MaxValue = null;
            this.txtTestName.MinValue = null;
            this.txtTestName.Multiline = true;
            this.txtTestName.Name = "txtTestName";
            this.txtTestName.Size = new System.Drawing.Size(452, 23);
            this.txtTestName.TabIndex = 3;
            this.txtTestName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTestName_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "项目名称";
            // 
            // btnPathSet
            // 
            this.btnPathSet.Location = new System.Drawing.Point(534, 18);
            this.btnPathSet.Name = "btnPathSet";
            this.btnPathSet.Size = new System.Drawing.Size(42, 23);
            this.btnPathSet.TabIndex = 2;
            this.btnPathSet.Text = "浏览";
            this.btnPathSet.UseVisualStyleBackColor = true;
            this.btnPathSet.Click += new System.EventHandler(this.btnPathSet_Click);
            // 
            // txtSavePath
            // 
            this.txtSavePath.CanEmpty = true;
            this.txtSavePath.DigitLength = 2;
            this.txtSavePath.InputType = Fpi.UI.Common.PC.Controls.TextInputType.String;
            this.txtSavePath.InvalidBackColor = System.Drawing.Color.Gold;
            this.txtSavePath.IsValidCheck = false;
            this.txtSavePath.Label = "";
            this.txtSavePath.Location = new System.Drawing.Point(76, 20);
            this.txtSavePath.MaxValue = null;
            this.txtSavePath.MinValue = null;
            this.txtSavePath.Multiline = true;
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.ReadOnly = true;
            this.txtSavePath.Size = new System.Drawing.Size(452, 23);
            this.txtSavePath.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "保存路径";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(534, 177);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(47, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FilePahtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 208);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FilePahtForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "保存路径";
            this.Load += new System.EventHandler(this.FilePahtForm_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private Fpi.UI.Common.PC.Controls.FpiTextBox txtOperator;
        private System.Windows.Forms.Label label6;
        private Fpi.UI.Common.PC.Controls.FpiTextBox txtTestAddress;
        private System.Windows.Forms.Label label7;
        private Fpi.UI.Common.PC.Controls.FpiTextBox txtTestName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnPathSet;
        private Fpi.UI.Common.PC.Controls.FpiTextBox txtSavePath;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCollectType;
    }
}
