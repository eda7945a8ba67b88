namespace TOFMS.UIApp
{
    partial class TempAuantityCalForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TempAuantityCalForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBaseH = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBaseT = new System.Windows.Forms.TextBox();
            this.R = new System.Windows.Forms.Label();
            this.B = new System.Windows.Forms.Label();
            this.A = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.cbIsTempUsed = new System.Windows.Forms.CheckBox();
            this.buttonNihe = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.curveCalBox111 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox110 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox19 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox18 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox17 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox16 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox15 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox14 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox13 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox12 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.curveCalBox11 = new TOFMS.UIApp.BussinessControl.CurveCalBox2();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtBaseH);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtBaseT);
            this.panel2.Controls.Add(this.R);
            this.panel2.Controls.Add(this.B);
            this.panel2.Controls.Add(this.A);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.cbIsTempUsed);
            this.panel2.Controls.Add(this.buttonNihe);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 430);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(334, 192);
            this.panel2.TabIndex = 49;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "主板温度",
            "检测器板温度"});
            this.comboBox1.Location = new System.Drawing.Point(185, 107);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(88, 20);
            this.comboBox1.TabIndex = 59;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(182, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 14);
            this.label6.TabIndex = 58;
            this.label6.Text = "苯为基准物质";
            // 
            // txtBaseH
            // 
            this.txtBaseH.Location = new System.Drawing.Point(80, 107);
            this.txtBaseH.Name = "txtBaseH";
            this.txtBaseH.Size = new System.Drawing.Size(65, 21);
            this.txtBaseH.TabIndex = 57;
            this.txtBaseH.Text = "10000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 56;
            this.label5.Text = "基准强度:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 55;
            this.label4.Text = "基准温度:";
            // 
            // txtBaseT
            // 
            this.txtBaseT.Location = new System.Drawing.Point(80, 73);
            this.txtBaseT.Name = "txtBaseT";
            this.txtBaseT.Size = new System.Drawing.Size(65, 21);
            this.txtBaseT.TabIndex = 54;
            this.txtBaseT.Text = "25";
            // 
            // R
            // 
            this.R.AutoSize = true;
            this.R.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.R.ForeColor = System.Drawing.Color.Red;
            this.R.Location = new System.Drawing.Point(182, 13);
            this.R.Name = "R";
            this.R.Size = new System.Drawing.Size(42, 14);
            this.R.TabIndex = 53;
            this.R.Text = "0.996";
            // 
            // B
            // 
            this.B.AutoSize = true;
            this.B.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B.ForeColor = System.Drawing.Color.Red;
            this.B.Location = new System.Drawing.Point(35, 39);
            this.B.Name = "B";
            this.B.Size = new System.Drawing.Size(56, 14);
            this.B.TabIndex = 51;
            this.B.Text = "2.15654";
            // 
            // A
            // 
            this.A.AutoSize = true;
            this.A.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.A.ForeColor = System.Drawing.Color.Red;
            this.A.Location = new System.Drawing.Point(35, 13);
            this.A.Name = "A";
            this.A.Size = new System.Drawing.Size(56, 14);
            this.A.TabIndex = 49;
            this.A.Text = "2.15634";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(159, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 44;
            this.label3.Text = "r:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 43;
            this.label2.Text = "b:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 42;
            this.label1.Text = "a:";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(85, 153);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(51, 23);
            this.btnOK.TabIndex = 41;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbIsTempUsed
            // 
            this.cbIsTempUsed.AutoSize = true;
            this.cbIsTempUsed.Location = new System.Drawing.Point(152, 40);
            this.cbIsTempUsed.Name = "cbIsTempUsed";
            this.cbIsTempUsed.Size = new System.Drawing.Size(72, 16);
            this.cbIsTempUsed.TabIndex = 40;
            this.cbIsTempUsed.Text = "启用补偿";
            this.cbIsTempUsed.UseVisualStyleBackColor = true;
            // 
            // buttonNihe
            // 
            this.buttonNihe.BackColor = System.Drawing.Color.White;
            this.buttonNihe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonNihe.Location = new System.Drawing.Point(12, 153);
            this.buttonNihe.Name = "buttonNihe";
            this.buttonNihe.Size = new System.Drawing.Size(51, 23);
            this.buttonNihe.TabIndex = 39;
            this.buttonNihe.Text = "校准";
            this.buttonNihe.UseVisualStyleBackColor = true;
            this.buttonNihe.Click += new System.EventHandler(this.buttonNihe_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.curveCalBox111);
            this.panel3.Controls.Add(this.curveCalBox110);
            this.panel3.Controls.Add(this.curveCalBox19);
            this.panel3.Controls.Add(this.curveCalBox18);
            this.panel3.Controls.Add(this.curveCalBox17);
            this.panel3.Controls.Add(this.curveCalBox16);
            this.panel3.Controls.Add(this.curveCalBox15);
            this.panel3.Controls.Add(this.curveCalBox14);
            this.panel3.Controls.Add(this.curveCalBox13);
            this.panel3.Controls.Add(this.curveCalBox12);
            this.panel3.Controls.Add(this.curveCalBox11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(334, 430);
            this.panel3.TabIndex = 50;
            // 
            // curveCalBox111
            // 
            this.curveCalBox111.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox111.LabName = "浓度11:";
            this.curveCalBox111.Location = new System.Drawing.Point(0, 390);
            this.curveCalBox111.Name = "curveCalBox111";
            this.curveCalBox111.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox111.TabIndex = 10;
            this.curveCalBox111.X = 0;
            this.curveCalBox111.Y = 0;
            this.curveCalBox111.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox110
            // 
            this.curveCalBox110.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox110.LabName = "浓度10:";
            this.curveCalBox110.Location = new System.Drawing.Point(0, 351);
            this.curveCalBox110.Name = "curveCalBox110";
            this.curveCalBox110.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox110.TabIndex = 9;
            this.curveCalBox110.X = 0;
            this.curveCalBox110.Y = 0;
            this.curveCalBox110.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox19
            // 
            this.curveCalBox19.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox19.LabName = "浓度9:";
            this.curveCalBox19.Location = new System.Drawing.Point(0, 312);
            this.curveCalBox19.Name = "curveCalBox19";
            this.curveCalBox19.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox19.TabIndex = 8;
            this.curveCalBox19.X = 0;
            this.curveCalBox19.Y = 0;
            this.curveCalBox19.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox18
            // 
            this.curveCalBox18.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox18.LabName = "浓度8:";
            this.curveCalBox18.Location = new System.Drawing.Point(0, 273);
            this.curveCalBox18.Name = "curveCalBox18";
            this.curveCalBox18.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox18.TabIndex = 7;
            this.curveCalBox18.X = 0;
            this.curveCalBox18.Y = 0;
            this.curveCalBox18.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox17
            // 
            this.curveCalBox17.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox17.LabName = "浓度7:";
            this.curveCalBox17.Location = new System.Drawing.Point(0, 234);
            this.curveCalBox17.Name = "curveCalBox17";
            this.curveCalBox17.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox17.TabIndex = 6;
            this.curveCalBox17.X = 0;
            this.curveCalBox17.Y = 0;
            this.curveCalBox17.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox16
            // 
            this.curveCalBox16.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox16.LabName = "浓度6:";
            this.curveCalBox16.Location = new System.Drawing.Point(0, 195);
            this.curveCalBox16.Name = "curveCalBox16";
            this.curveCalBox16.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox16.TabIndex = 5;
            this.curveCalBox16.X = 0;
            this.curveCalBox16.Y = 0;
            this.curveCalBox16.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox15
            // 
            this.curveCalBox15.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox15.LabName = "浓度5:";
            this.curveCalBox15.Location = new System.Drawing.Point(0, 156);
            this.curveCalBox15.Name = "curveCalBox15";
            this.curveCalBox15.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox15.TabIndex = 4;
            this.curveCalBox15.X = 0;
            this.curveCalBox15.Y = 0;
            this.curveCalBox15.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox14
            // 
            this.curveCalBox14.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox14.LabName = "浓度4:";
            this.curveCalBox14.Location = new System.Drawing.Point(0, 117);
            this.curveCalBox14.Name = "curveCalBox14";
            this.curveCalBox14.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox14.TabIndex = 3;
            this.curveCalBox14.X = 0;
            this.curveCalBox14.Y = 0;
            this.curveCalBox14.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox13
            // 
            this.curveCalBox13.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox13.LabName = "浓度3:";
            this.curveCalBox13.Location = new System.Drawing.Point(0, 78);
            this.curveCalBox13.Name = "curveCalBox13";
            this.curveCalBox13.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox13.TabIndex = 2;
            this.curveCalBox13.X = 0;
            this.curveCalBox13.Y = 0;
            this.curveCalBox13.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox12
            // 
            this.curveCalBox12.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox12.LabName = "浓度2:";
            this.curveCalBox12.Location = new System.Drawing.Point(0, 39);
            this.curveCalBox12.Name = "curveCalBox12";
            this.curveCalBox12.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox12.TabIndex = 1;
            this.curveCalBox12.X = 0;
            this.curveCalBox12.Y = 0;
            this.curveCalBox12.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // curveCalBox11
            // 
            this.curveCalBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.curveCalBox11.LabName = "浓度1:";
            this.curveCalBox11.Location = new System.Drawing.Point(0, 0);
            this.curveCalBox11.Name = "curveCalBox11";
            this.curveCalBox11.Size = new System.Drawing.Size(334, 39);
            this.curveCalBox11.TabIndex = 0;
            this.curveCalBox11.X = 0;
            this.curveCalBox11.Y = 0;
            this.curveCalBox11.SelectEvent += new TOFMS.UIApp.BussinessControl.CurveCalBox2.SelectHandler(this.ccbox_SelectEvent);
            // 
            // TempAuantityCalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 622);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TempAuantityCalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "温度补偿";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TempAuantityCalForm_FormClosed);
            this.Load += new System.EventHandler(this.TempAuantityCalForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonNihe;
        private System.Windows.Forms.Panel panel3;
        private BussinessControl.CurveCalBox2 curveCalBox11;
        private BussinessControl.CurveCalBox2 curveCalBox18;
        private BussinessControl.CurveCalBox2 curveCalBox17;
        private BussinessControl.CurveCalBox2 curveCalBox16;
        private BussinessControl.CurveCalBox2 curveCalBox15;
        private BussinessControl.CurveCalBox2 curveCalBox14;
        private BussinessControl.CurveCalBox2 curveCalBox13;
        private BussinessControl.CurveCalBox2 curveCalBox12;
        private System.Windows.Forms.CheckBox cbIsTempUsed;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label A;
        private System.Windows.Forms.Label B;
        private System.Windows.Forms.Label R;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBaseT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBaseH;
        private System.Windows.Forms.Label label6;
        private BussinessControl.CurveCalBox2 curveCalBox111;
        private BussinessControl.CurveCalBox2 curveCalBox110;
        private BussinessControl.CurveCalBox2 curveCalBox19;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
