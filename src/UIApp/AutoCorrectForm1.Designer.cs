namespace TOFMS.UIApp
{
    partial class AutoCorrectForm1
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnNodeList = new System.Windows.Forms.Button();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbN = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbName = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gp17 = new TOFMS.UIApp.GradsParamControl();
            this.gp16 = new TOFMS.UIApp.GradsParamControl();
            this.gp15 = new TOFMS.UIApp.GradsParamControl();
            this.gp14 = new TOFMS.UIApp.GradsParamControl();
            this.gp13 = new TOFMS.UIApp.GradsParamControl();
            this.gp12 = new TOFMS.UIApp.GradsParamControl();
            this.gp11 = new TOFMS.UIApp.GradsParamControl();
            this.gp10 = new TOFMS.UIApp.GradsParamControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gp9 = new TOFMS.UIApp.GradsParamControl();
            this.gp8 = new TOFMS.UIApp.GradsParamControl();
            this.gp7 = new TOFMS.UIApp.GradsParamControl();
            this.gp6 = new TOFMS.UIApp.GradsParamControl();
            this.gp5 = new TOFMS.UIApp.GradsParamControl();
            this.gp4 = new TOFMS.UIApp.GradsParamControl();
            this.gp3 = new TOFMS.UIApp.GradsParamControl();
            this.gp2 = new TOFMS.UIApp.GradsParamControl();
            this.gp1 = new TOFMS.UIApp.GradsParamControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnNodeList);
            this.panel1.Controls.Add(this.cbUsed);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbChannel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbN);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(781, 42);
            this.panel1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(607, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(67, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(690, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(79, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "检出限计算";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnNodeList
            // 
            this.btnNodeList.Location = new System.Drawing.Point(387, 10);
            this.btnNodeList.Name = "btnNodeList";
            this.btnNodeList.Size = new System.Drawing.Size(67, 23);
            this.btnNodeList.TabIndex = 7;
            this.btnNodeList.Text = "因子列表";
            this.btnNodeList.UseVisualStyleBackColor = true;
            this.btnNodeList.Click += new System.EventHandler(this.btnNodeList_Click);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Location = new System.Drawing.Point(311, 13);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new System.Drawing.Size(72, 16);
            this.cbUsed.TabIndex = 6;
            this.cbUsed.Text = "是否使用";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "通道";
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbChannel.Location = new System.Drawing.Point(234, 10);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(50, 20);
            this.cmbChannel.TabIndex = 4;
            this.cmbChannel.SelectedIndexChanged += new System.EventHandler(this.cmbChannel_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(484, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "次数";
            // 
            // cmbN
            // 
            this.cmbN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbN.FormattingEnabled = true;
            this.cmbN.Items.AddRange(new object[] {
            "7",
            "8",
            "9",
            "10",
            "11",
            "16",
            "21"});
            this.cmbN.Location = new System.Drawing.Point(517, 11);
            this.cmbN.Name = "cmbN";
            this.cmbN.Size = new System.Drawing.Size(54, 20);
            this.cmbN.TabIndex = 2;
            this.cmbN.SelectedIndexChanged += new System.EventHandler(this.cmbN_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "标气名称";
            // 
            // cmbName
            // 
            this.cmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Items.AddRange(new object[] {
            "BTX",
            "TO15",
            "PAMs",
            "有机胺",
            "有机硫",
            "OVOCs",
            "其他",
            "长三角因子"});
            this.cmbName.Location = new System.Drawing.Point(65, 10);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new System.Drawing.Size(121, 20);
            this.cmbName.TabIndex = 0;
            this.cmbName.SelectedIndexChanged += new System.EventHandler(this.cmbName_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(781, 346);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gp17);
            this.panel4.Controls.Add(this.gp16);
            this.panel4.Controls.Add(this.gp15);
            this.panel4.Controls.Add(this.gp14);
            this.panel4.Controls.Add(this.gp13);
            this.panel4.Controls.Add(this.gp12);
            this.panel4.Controls.Add(this.gp11);
            this.panel4.Controls.Add(this.gp10);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(390, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(390, 346);
            this.panel4.TabIndex = 1;
            // 
            // gp17
            // 
            this.gp17.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp17.Location = new System.Drawing.Point(0, 245);
            this.gp17.Name = "gp17";
            this.gp17.Size = new System.Drawing.Size(390, 35);
            this.gp17.TabIndex = 14;
            // 
            // gp16
            // 
            this.gp16.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp16.Location = new System.Drawing.Point(0, 210);
            this.gp16.Name = "gp16";
            this.gp16.Size = new System.Drawing.Size(390, 35);
            this.gp16.TabIndex = 13;
            // 
            // gp15
            // 
            this.gp15.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp15.Location = new System.Drawing.Point(0, 175);
            this.gp15.Name = "gp15";
            this.gp15.Size = new System.Drawing.Size(390, 35);
            this.gp15.TabIndex = 12;
            // 
            // gp14
            // 
            this.gp14.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp14.Location = new System.Drawing.Point(0, 140);
            this.gp14.Name = "gp14";
            this.gp14.Size = new System.Drawing.Size(390, 35);
            this.gp14.TabIndex = 11;
            // 
            // gp13
            // 
            this.gp13.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp13.Location = new System.Drawing.Point(0, 105);
            this.gp13.Name = "gp13";
            this.gp13.Size = new System.Drawing.Size(390, 35);
            this.gp13.TabIndex = 10;
            // 
            // gp12
            // 
            this.gp12.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp12.Location = new System.Drawing.Point(0, 70);
            this.gp12.Name = "gp12";
            this.gp12.Size = new System.Drawing.Size(390, 35);
            this.gp12.TabIndex = 9;
            // 
            // gp11
            // 
            this.gp11.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp11.Location = new System.Drawing.Point(0, 35);
            this.gp11.Name = "gp11";
            this.gp11.Size = new System.Drawing.Size(390, 35);
            this.gp11.TabIndex = 8;
            // 
            // gp10
            // 
            this.gp10.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp10.Location = new System.Drawing.Point(0, 0);
            this.gp10.Name = "gp10";
            this.gp10.Size = new System.Drawing.Size(390, 35);
            this.gp10.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gp9);
            this.panel3.Controls.Add(this.gp8);
            this.panel3.Controls.Add(this.gp7);
            this.panel3.Controls.Add(this.gp6);
            this.panel3.Controls.Add(this.gp5);
            this.panel3.Controls.Add(this.gp4);
            this.panel3.Controls.Add(this.gp3);
            this.panel3.Controls.Add(this.gp2);
            this.panel3.Controls.Add(this.gp1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(390, 346);
            this.panel3.TabIndex = 0;
            // 
            // gp9
            // 
            this.gp9.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp9.Location = new System.Drawing.Point(0, 280);
            this.gp9.Name = "gp9";
            this.gp9.Size = new System.Drawing.Size(390, 35);
            this.gp9.TabIndex = 8;
            // 
            // gp8
            // 
            this.gp8.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp8.Location = new System.Drawing.Point(0, 245);
            this.gp8.Name = "gp8";
            this.gp8.Size = new System.Drawing.Size(390, 35);
            this.gp8.TabIndex = 7;
            // 
            // gp7
            // 
            this.gp7.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp7.Location = new System.Drawing.Point(0, 210);
            this.gp7.Name = "gp7";
            this.gp7.Size = new System.Drawing.Size(390, 35);
            this.gp7.TabIndex = 6;
            // 
            // gp6
            // 
            this.gp6.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp6.Location = new System.Drawing.Point(0, 175);
            this.gp6.Name = "gp6";
            this.gp6.Size = new System.Drawing.Size(390, 35);
            this.gp6.TabIndex = 5;
            // 
            // gp5
            // 
            this.gp5.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp5.Location = new System.Drawing.Point(0, 140);
            this.gp5.Name = "gp5";
            this.gp5.Size = new System.Drawing.Size(390, 35);
            this.gp5.TabIndex = 4;
            // 
            // gp4
            // 
            this.gp4.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp4.Location = new System.Drawing.Point(0, 105);
            this.gp4.Name = "gp4";
            this.gp4.Size = new System.Drawing.Size(390, 35);
            this.gp4.TabIndex = 3;
            // 
            // gp3
            // 
            this.gp3.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp3.Location = new System.Drawing.Point(0, 70);
            this.gp3.Name = "gp3";
            this.gp3.Size = new System.Drawing.Size(390, 35);
            this.gp3.TabIndex = 2;
            // 
            // gp2
            // 
            this.gp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp2.Location = new System.Drawing.Point(0, 35);
            this.gp2.Name = "gp2";
            this.gp2.Size = new System.Drawing.Size(390, 35);
            this.gp2.TabIndex = 1;
            // 
            // gp1
            // 
            this.gp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp1.Location = new System.Drawing.Point(0, 0);
            this.gp1.Name = "gp1";
            this.gp1.Size = new System.Drawing.Size(390, 35);
            this.gp1.TabIndex = 0;
            // 
            // AutoCorrectForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 388);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "AutoCorrectForm1";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检出限计算";
            this.Load += new System.EventHandler(this.AutoCorrectForm1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbChannel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbN;
        private System.Windows.Forms.CheckBox cbUsed;
        private System.Windows.Forms.Button btnNodeList;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private GradsParamControl gp1;
        private GradsParamControl gp6;
        private GradsParamControl gp5;
        private GradsParamControl gp4;
        private GradsParamControl gp3;
        private GradsParamControl gp2;
        private GradsParamControl gp16;
        private GradsParamControl gp15;
        private GradsParamControl gp14;
        private GradsParamControl gp13;
        private GradsParamControl gp12;
        private GradsParamControl gp11;
        private GradsParamControl gp10;
        private GradsParamControl gp7;
        private System.Windows.Forms.Button button1;
        private GradsParamControl gp17;
        private GradsParamControl gp9;
        private GradsParamControl gp8;
        private System.Windows.Forms.Button btnSave;
    }
}
