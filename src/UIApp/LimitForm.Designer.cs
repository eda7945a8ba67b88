namespace TOFMS.UIApp
{
    partial class LimitForm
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
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCaculate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.limitControl7 = new TOFMS.UIApp.LimitControl();
            this.limitControl6 = new TOFMS.UIApp.LimitControl();
            this.limitControl5 = new TOFMS.UIApp.LimitControl();
            this.limitControl4 = new TOFMS.UIApp.LimitControl();
            this.limitControl3 = new TOFMS.UIApp.LimitControl();
            this.limitControl2 = new TOFMS.UIApp.LimitControl();
            this.limitControl1 = new TOFMS.UIApp.LimitControl();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(360, 340);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(50, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCaculate
            // 
            this.btnCaculate.Location = new System.Drawing.Point(304, 340);
            this.btnCaculate.Name = "btnCaculate";
            this.btnCaculate.Size = new System.Drawing.Size(50, 23);
            this.btnCaculate.TabIndex = 8;
            this.btnCaculate.Text = "计算";
            this.btnCaculate.UseVisualStyleBackColor = true;
            this.btnCaculate.Click += new System.EventHandler(this.btnCaculate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 307);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "检出限(甲苯)";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 3;
            this.numericUpDown1.Location = new System.Drawing.Point(79, 303);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(92, 21);
            this.numericUpDown1.TabIndex = 10;
            // 
            // limitControl7
            // 
            this.limitControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.limitControl7.Location = new System.Drawing.Point(0, 246);
            this.limitControl7.Name = "limitControl7";
            this.limitControl7.NoiceValue = 0D;
            this.limitControl7.PeakValue = 50D;
            this.limitControl7.Size = new System.Drawing.Size(422, 35);
            this.limitControl7.TabIndex = 7;
            this.limitControl7.SelectEvent += new TOFMS.UIApp.LimitControl.SelectHandler(this.limitControl1_SelectEvent);
            // 
            // limitControl6
            // 
            this.limitControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.limitControl6.Location = new System.Drawing.Point(0, 205);
            this.limitControl6.Name = "limitControl6";
            this.limitControl6.NoiceValue = 0D;
            this.limitControl6.PeakValue = 50D;
            this.limitControl6.Size = new System.Drawing.Size(422, 41);
            this.limitControl6.TabIndex = 6;
            this.limitControl6.SelectEvent += new TOFMS.UIApp.LimitControl.SelectHandler(this.limitControl1_SelectEvent);
            // 
            // limitControl5
            // 
            this.limitControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.limitControl5.Location = new System.Drawing.Point(0, 164);
            this.limitControl5.Name = "limitControl5";
            this.limitControl5.NoiceValue = 0D;
            this.limitControl5.PeakValue = 50D;
            this.limitControl5.Size = new System.Drawing.Size(422, 41);
            this.limitControl5.TabIndex = 5;
            this.limitControl5.SelectEvent += new TOFMS.UIApp.LimitControl.SelectHandler(this.limitControl1_SelectEvent);
            // 
            // limitControl4
            // 
            this.limitControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.limitControl4.Location = new System.Drawing.Point(0, 123);
            this.limitControl4.Name = "limitControl4";
            this.limitControl4.NoiceValue = 0D;
            this.limitControl4.PeakValue = 50D;
            this.limitControl4.Size = new System.Drawing.Size(422, 41);
            this.limitControl4.TabIndex = 4;
            this.limitControl4.SelectEvent += new TOFMS.UIApp.LimitControl.SelectHandler(this.limitControl1_SelectEvent);
            // 
            // limitControl3
            // 
            this.limitControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.limitControl3.Location = new System.Drawing.Point(0, 82);
            this.limitControl3.Name = "limitControl3";
            this.limitControl3.NoiceValue = 0D;
            this.limitControl3.PeakValue = 50D;
            this.limitControl3.Size = new System.Drawing.Size(422, 41);
            this.limitControl3.TabIndex = 3;
            this.limitControl3.SelectEvent += new TOFMS.UIApp.LimitControl.SelectHandler(this.limitControl1_SelectEvent);
            // 
            // limitControl2
            // 
            this.limitControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.limitControl2.Location = new System.Drawing.Point(0, 41);
            this.limitControl2.Name = "limitControl2";
            this.limitControl2.NoiceValue = 0D;
            this.limitControl2.PeakValue = 50D;
            this.limitControl2.Size = new System.Drawing.Size(422, 41);
            this.limitControl2.TabIndex = 2;
            this.limitControl2.SelectEvent += new TOFMS.UIApp.LimitControl.SelectHandler(this.limitControl1_SelectEvent);
            // 
            // limitControl1
            // 
            this.limitControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.limitControl1.Location = new System.Drawing.Point(0, 0);
            this.limitControl1.Name = "limitControl1";
            this.limitControl1.NoiceValue = 0D;
            this.limitControl1.PeakValue = 50D;
            this.limitControl1.Size = new System.Drawing.Size(422, 41);
            this.limitControl1.TabIndex = 1;
            this.limitControl1.SelectEvent += new TOFMS.UIApp.LimitControl.SelectHandler(this.limitControl1_SelectEvent);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 307);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "ppb";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(231, 340);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "因子选择";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LimitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 396);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCaculate);
            this.Controls.Add(this.limitControl7);
            this.Controls.Add(this.limitControl6);
            this.Controls.Add(this.limitControl5);
            this.Controls.Add(this.limitControl4);
            this.Controls.Add(this.limitControl3);
            this.Controls.Add(this.limitControl2);
            this.Controls.Add(this.limitControl1);
            this.Controls.Add(this.btnSave);
            this.Name = "LimitForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检出限计算";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private LimitControl limitControl1;
        private LimitControl limitControl2;
        private LimitControl limitControl3;
        private LimitControl limitControl4;
        private LimitControl limitControl5;
        private LimitControl limitControl6;
        private LimitControl limitControl7;
        private System.Windows.Forms.Button btnCaculate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
    }
}
