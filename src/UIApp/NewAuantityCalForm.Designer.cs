namespace TOFMS.UIApp
{
    partial class NewAuantityCalForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewAuantityCalForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_ChoseItems = new System.Windows.Forms.Button();
            this.btnAdd_h = new System.Windows.Forms.Button();
            this.buttonNihe_h = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gb_h = new System.Windows.Forms.GroupBox();
            this.curveCalBox11 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox12 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox13 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox14 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox15 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox16 = new TOFMS.UIApp.CurveCalBox1();
            this.gb_l = new System.Windows.Forms.GroupBox();
            this.curveCalBox17 = new TOFMS.UIApp.CurveCalBox1();
            this.buttonNihe_l = new System.Windows.Forms.Button();
            this.btnAdd_l = new System.Windows.Forms.Button();
            this.curveCalBox115 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox116 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox117 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox118 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox119 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox120 = new TOFMS.UIApp.CurveCalBox1();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_h.SuspendLayout();
            this.gb_l.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_ChoseItems);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 459);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(781, 38);
            this.panel2.TabIndex = 49;
            // 
            // btn_ChoseItems
            // 
            this.btn_ChoseItems.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btn_ChoseItems.Location = new System.Drawing.Point(19, 7);
            this.btn_ChoseItems.Name = "btn_ChoseItems";
            this.btn_ChoseItems.Size = new System.Drawing.Size(80, 23);
            this.btn_ChoseItems.TabIndex = 40;
            this.btn_ChoseItems.Text = "因子选择";
            this.btn_ChoseItems.UseVisualStyleBackColor = true;
            this.btn_ChoseItems.Click += new System.EventHandler(this.btn_ChoseItems_Click);
            // 
            // btnAdd_h
            // 
            this.btnAdd_h.Location = new System.Drawing.Point(18, 430);
            this.btnAdd_h.Name = "btnAdd_h";
            this.btnAdd_h.Size = new System.Drawing.Size(51, 23);
            this.btnAdd_h.TabIndex = 0;
            this.btnAdd_h.Text = "添加";
            this.btnAdd_h.UseVisualStyleBackColor = true;
            this.btnAdd_h.Click += new System.EventHandler(this.btnAdd_h_Click);
            // 
            // buttonNihe_h
            // 
            this.buttonNihe_h.BackColor = System.Drawing.Color.White;
            this.buttonNihe_h.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonNihe_h.Location = new System.Drawing.Point(75, 430);
            this.buttonNihe_h.Name = "buttonNihe_h";
            this.buttonNihe_h.Size = new System.Drawing.Size(51, 23);
            this.buttonNihe_h.TabIndex = 39;
            this.buttonNihe_h.Text = "校准";
            this.buttonNihe_h.UseVisualStyleBackColor = true;
            this.buttonNihe_h.Click += new System.EventHandler(this.buttonNihe_h_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.gb_h);
            this.panel3.Controls.Add(this.gb_l);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(781, 459);
            this.panel3.TabIndex = 50;
            // 
            // gb_h
            // 
            this.gb_h.Controls.Add(this.curveCalBox11);
            this.gb_h.Controls.Add(this.buttonNihe_h);
            this.gb_h.Controls.Add(this.btnAdd_h);
            this.gb_h.Controls.Add(this.curveCalBox12);
            this.gb_h.Controls.Add(this.curveCalBox13);
            this.gb_h.Controls.Add(this.curveCalBox14);
            this.gb_h.Controls.Add(this.curveCalBox15);
            this.gb_h.Controls.Add(this.curveCalBox16);
            this.gb_h.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_h.Location = new System.Drawing.Point(0, 0);
            this.gb_h.Name = "gb_h";
            this.gb_h.Size = new System.Drawing.Size(384, 459);
            this.gb_h.TabIndex = 11;
            this.gb_h.TabStop = false;
            this.gb_h.Text = "高浓度";
            // 
            // curveCalBox11
            // 
            this.curveCalBox11.LabName = "浓度1:";
            this.curveCalBox11.Location = new System.Drawing.Point(20, 20);
            this.curveCalBox11.Name = "curveCalBox11";
            this.curveCalBox11.Size = new System.Drawing.Size(316, 39);
            this.curveCalBox11.TabIndex = 0;
            this.curveCalBox11.Y = 200;
            this.curveCalBox11.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox11.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox12
            // 
            this.curveCalBox12.LabName = "浓度2:";
            this.curveCalBox12.Location = new System.Drawing.Point(20, 59);
            this.curveCalBox12.Name = "curveCalBox12";
            this.curveCalBox12.Size = new System.Drawing.Size(316, 39);
            this.curveCalBox12.TabIndex = 1;
            this.curveCalBox12.Y = 160;
            this.curveCalBox12.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox12.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox13
            // 
            this.curveCalBox13.LabName = "浓度3:";
            this.curveCalBox13.Location = new System.Drawing.Point(20, 98);
            this.curveCalBox13.Name = "curveCalBox13";
            this.curveCalBox13.Size = new System.Drawing.Size(316, 39);
            this.curveCalBox13.TabIndex = 2;
            this.curveCalBox13.Y = 120;
            this.curveCalBox13.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox13.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox14
            // 
            this.curveCalBox14.LabName = "浓度4:";
            this.curveCalBox14.Location = new System.Drawing.Point(20, 137);
            this.curveCalBox14.Name = "curveCalBox14";
            this.curveCalBox14.Size = new System.Drawing.Size(316, 39);
            this.curveCalBox14.TabIndex = 3;
            this.curveCalBox14.Y = 80;
            this.curveCalBox14.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox14.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox15
            // 
            this.curveCalBox15.LabName = "浓度5:";
            this.curveCalBox15.Location = new System.Drawing.Point(20, 176);
            this.curveCalBox15.Name = "curveCalBox15";
            this.curveCalBox15.Size = new System.Drawing.Size(316, 39);
            this.curveCalBox15.TabIndex = 4;
            this.curveCalBox15.Y = 40;
            this.curveCalBox15.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox15.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox16
            // 
            this.curveCalBox16.LabName = "浓度6:";
            this.curveCalBox16.Location = new System.Drawing.Point(20, 215);
            this.curveCalBox16.Name = "curveCalBox16";
            this.curveCalBox16.Size = new System.Drawing.Size(316, 39);
            this.curveCalBox16.TabIndex = 5;
            this.curveCalBox16.Y = 20;
            this.curveCalBox16.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox16.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // gb_l
            // 
            this.gb_l.Controls.Add(this.curveCalBox17);
            this.gb_l.Controls.Add(this.buttonNihe_l);
            this.gb_l.Controls.Add(this.btnAdd_l);
            this.gb_l.Controls.Add(this.curveCalBox115);
            this.gb_l.Controls.Add(this.curveCalBox116);
            this.gb_l.Controls.Add(this.curveCalBox117);
            this.gb_l.Controls.Add(this.curveCalBox118);
            this.gb_l.Controls.Add(this.curveCalBox119);
            this.gb_l.Controls.Add(this.curveCalBox120);
            this.gb_l.Dock = System.Windows.Forms.DockStyle.Right;
            this.gb_l.Location = new System.Drawing.Point(384, 0);
            this.gb_l.Name = "gb_l";
            this.gb_l.Size = new System.Drawing.Size(397, 459);
            this.gb_l.TabIndex = 10;
            this.gb_l.TabStop = false;
            this.gb_l.Text = "低浓度";
            // 
            // curveCalBox17
            // 
            this.curveCalBox17.LabName = "浓度6:";
            this.curveCalBox17.Location = new System.Drawing.Point(20, 215);
            this.curveCalBox17.Name = "curveCalBox17";
            this.curveCalBox17.Size = new System.Drawing.Size(337, 39);
            this.curveCalBox17.TabIndex = 42;
            this.curveCalBox17.Y = 2;
            this.curveCalBox17.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox17.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // buttonNihe_l
            // 
            this.buttonNihe_l.BackColor = System.Drawing.Color.White;
            this.buttonNihe_l.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonNihe_l.Location = new System.Drawing.Point(70, 429);
            this.buttonNihe_l.Name = "buttonNihe_l";
            this.buttonNihe_l.Size = new System.Drawing.Size(51, 23);
            this.buttonNihe_l.TabIndex = 41;
            this.buttonNihe_l.Text = "校准";
            this.buttonNihe_l.UseVisualStyleBackColor = true;
            this.buttonNihe_l.Click += new System.EventHandler(this.buttonNihe_h_Click);
            // 
            // btnAdd_l
            // 
            this.btnAdd_l.Location = new System.Drawing.Point(13, 429);
            this.btnAdd_l.Name = "btnAdd_l";
            this.btnAdd_l.Size = new System.Drawing.Size(51, 23);
            this.btnAdd_l.TabIndex = 40;
            this.btnAdd_l.Text = "添加";
            this.btnAdd_l.UseVisualStyleBackColor = true;
            this.btnAdd_l.Click += new System.EventHandler(this.btnAdd_h_Click);
            // 
            // curveCalBox115
            // 
            this.curveCalBox115.LabName = "浓度7:";
            this.curveCalBox115.Location = new System.Drawing.Point(20, 254);
            this.curveCalBox115.Name = "curveCalBox115";
            this.curveCalBox115.Size = new System.Drawing.Size(337, 39);
            this.curveCalBox115.TabIndex = 15;
            this.curveCalBox115.Y = 0;
            this.curveCalBox115.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox115.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox116
            // 
            this.curveCalBox116.LabName = "浓度5:";
            this.curveCalBox116.Location = new System.Drawing.Point(20, 176);
            this.curveCalBox116.Name = "curveCalBox116";
            this.curveCalBox116.Size = new System.Drawing.Size(337, 39);
            this.curveCalBox116.TabIndex = 14;
            this.curveCalBox116.Y = 5;
            this.curveCalBox116.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox116.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox117
            // 
            this.curveCalBox117.LabName = "浓度4:";
            this.curveCalBox117.Location = new System.Drawing.Point(20, 137);
            this.curveCalBox117.Name = "curveCalBox117";
            this.curveCalBox117.Size = new System.Drawing.Size(337, 39);
            this.curveCalBox117.TabIndex = 13;
            this.curveCalBox117.Y = 8;
            this.curveCalBox117.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox117.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox118
            // 
            this.curveCalBox118.LabName = "浓度3:";
            this.curveCalBox118.Location = new System.Drawing.Point(20, 98);
            this.curveCalBox118.Name = "curveCalBox118";
            this.curveCalBox118.Size = new System.Drawing.Size(337, 39);
            this.curveCalBox118.TabIndex = 12;
            this.curveCalBox118.Y = 12;
            this.curveCalBox118.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox118.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox119
            // 
            this.curveCalBox119.LabName = "浓度2:";
            this.curveCalBox119.Location = new System.Drawing.Point(20, 59);
            this.curveCalBox119.Name = "curveCalBox119";
            this.curveCalBox119.Size = new System.Drawing.Size(337, 39);
            this.curveCalBox119.TabIndex = 11;
            this.curveCalBox119.Y = 16;
            this.curveCalBox119.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
			this.curveCalBox119.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // curveCalBox120
            // 
            this.curveCalBox120.LabName = "浓度1:";
            this.curveCalBox120.Location = new System.Drawing.Point(20, 20);
            this.curveCalBox120.Name = "curveCalBox120";
            this.curveCalBox120.Size = new System.Drawing.Size(337, 39);
            this.curveCalBox120.TabIndex = 10;
            this.curveCalBox120.Y = 20;
            this.curveCalBox120.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.curveCalBox120_SelectEvent);
			this.curveCalBox120.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.curveCalBox11_DeleteEvent);
            // 
            // NewAuantityCalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 497);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewAuantityCalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量校准";
            this.TopMost = true;
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gb_h.ResumeLayout(false);
            this.gb_l.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonNihe_h;
		System.Collections.Generic.List<string> nodeList = new System.Collections.Generic.List<string>();
		System.Collections.Generic.List<double> yList = new System.Collections.Generic.List<double>();
		private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAdd_h;
        private CurveCalBox1 curveCalBox11;
        private CurveCalBox1 curveCalBox16;
        private CurveCalBox1 curveCalBox15;
        private CurveCalBox1 curveCalBox14;
        private CurveCalBox1 curveCalBox13;
        private CurveCalBox1 curveCalBox12;
        private System.Windows.Forms.Button btn_ChoseItems;
        public System.Collections.Generic.List<TOFMS.BuessinessApp.NodeValue> NodeValueList;
        private System.Windows.Forms.GroupBox gb_l;
        private System.Windows.Forms.GroupBox gb_h;
        private CurveCalBox1 curveCalBox115;
        private CurveCalBox1 curveCalBox116;
        private CurveCalBox1 curveCalBox117;
        private CurveCalBox1 curveCalBox118;
        private CurveCalBox1 curveCalBox119;
        private CurveCalBox1 curveCalBox120;
        private System.Windows.Forms.Button buttonNihe_l;
        private System.Windows.Forms.Button btnAdd_l;
        private CurveCalBox1 curveCalBox17;
    }
}
