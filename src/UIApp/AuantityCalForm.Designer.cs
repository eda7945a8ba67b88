namespace TOFMS.UIApp
{
    partial class AuantityCalForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_ChoseItems = new System.Windows.Forms.Button();
            this.gbRows = new System.Windows.Forms.GroupBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.curveCalBox1 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox2 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox3 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox4 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox5 = new TOFMS.UIApp.CurveCalBox1();
            this.curveCalBox6 = new TOFMS.UIApp.CurveCalBox1();
            this.panel2.SuspendLayout();
            this.gbRows.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_ChoseItems);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(390, 36);
            // 
            // btn_ChoseItems
            // 
            this.btn_ChoseItems.Location = new System.Drawing.Point(12, 6);
            this.btn_ChoseItems.Name = "btn_ChoseItems";
            this.btn_ChoseItems.Size = new System.Drawing.Size(75, 23);
            this.btn_ChoseItems.Text = "因子选择";
            this.btn_ChoseItems.UseVisualStyleBackColor = true;
            this.btn_ChoseItems.Click += new System.EventHandler(this.btn_ChoseItems_Click);
            // 
            // gbRows
            // 
            this.gbRows.Controls.Add(this.curveCalBox1);
            this.gbRows.Controls.Add(this.curveCalBox2);
            this.gbRows.Controls.Add(this.curveCalBox3);
            this.gbRows.Controls.Add(this.curveCalBox4);
            this.gbRows.Controls.Add(this.curveCalBox5);
            this.gbRows.Controls.Add(this.curveCalBox6);
            this.gbRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRows.Name = "gbRows";
            this.gbRows.Text = "浓度";
            // 
            // curveCalBox1
            // 
            this.curveCalBox1.LabName = "浓度1:";
            this.curveCalBox1.Location = new System.Drawing.Point(20, 20);
            this.curveCalBox1.Name = "curveCalBox1";
            this.curveCalBox1.Y = 200;
            this.curveCalBox1.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
            this.curveCalBox1.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.ccbox_DeleteEvent);
            // 
            // curveCalBox2
            // 
            this.curveCalBox2.LabName = "浓度2:";
            this.curveCalBox2.Location = new System.Drawing.Point(20, 59);
            this.curveCalBox2.Name = "curveCalBox2";
            this.curveCalBox2.Y = 160;
            this.curveCalBox2.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
            this.curveCalBox2.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.ccbox_DeleteEvent);
            // 
            // curveCalBox3
            // 
            this.curveCalBox3.LabName = "浓度3:";
            this.curveCalBox3.Location = new System.Drawing.Point(20, 98);
            this.curveCalBox3.Name = "curveCalBox3";
            this.curveCalBox3.Y = 120;
            this.curveCalBox3.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
            this.curveCalBox3.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.ccbox_DeleteEvent);
            // 
            // curveCalBox4
            // 
            this.curveCalBox4.LabName = "浓度4:";
            this.curveCalBox4.Location = new System.Drawing.Point(20, 137);
            this.curveCalBox4.Name = "curveCalBox4";
            this.curveCalBox4.Y = 80;
            this.curveCalBox4.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
            this.curveCalBox4.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.ccbox_DeleteEvent);
            // 
            // curveCalBox5
            // 
            this.curveCalBox5.LabName = "浓度5:";
            this.curveCalBox5.Location = new System.Drawing.Point(20, 176);
            this.curveCalBox5.Name = "curveCalBox5";
            this.curveCalBox5.Y = 40;
            this.curveCalBox5.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
            this.curveCalBox5.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.ccbox_DeleteEvent);
            // 
            // curveCalBox6
            // 
            this.curveCalBox6.LabName = "浓度6:";
            this.curveCalBox6.Location = new System.Drawing.Point(20, 215);
            this.curveCalBox6.Name = "curveCalBox6";
            this.curveCalBox6.Y = 20;
            this.curveCalBox6.SelectEvent += new TOFMS.UIApp.CurveCalBox1.SelectHandler(this.ccbox_SelectEvent);
            this.curveCalBox6.DeleteEvent += new TOFMS.UIApp.CurveCalBox1.DeleteHandler(this.ccbox_DeleteEvent);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(390, 26);
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(390, 26);
            this.btnCalibrate.Text = "校准";
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // AuantityCalForm
            // 
            this.ClientSize = new System.Drawing.Size(390, 400);
            this.Controls.Add(this.gbRows);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCalibrate);
            this.Controls.Add(this.panel2);
            this.Name = "AuantityCalForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量校准";
            this.TopMost = true;
            this.panel2.ResumeLayout(false);
            this.gbRows.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_ChoseItems;
        private System.Windows.Forms.GroupBox gbRows;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCalibrate;
        private CurveCalBox1 curveCalBox1;
        private CurveCalBox1 curveCalBox2;
        private CurveCalBox1 curveCalBox3;
        private CurveCalBox1 curveCalBox4;
        private CurveCalBox1 curveCalBox5;
        private CurveCalBox1 curveCalBox6;
    }
}
