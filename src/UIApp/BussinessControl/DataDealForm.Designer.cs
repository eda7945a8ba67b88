namespace TOFMS.UIApp.BussinessControl
{
    partial class DataDealForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.cbSameM = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnMap = new System.Windows.Forms.Button();
            this.btnStand = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.btn_PLJZ = new System.Windows.Forms.Button();
            this.btnExport1 = new System.Windows.Forms.Button();
            this.btnCalibrator = new System.Windows.Forms.Button();
            this.btn_InputDatas = new System.Windows.Forms.Button();
            this.btn_ChoseItems = new System.Windows.Forms.Button();
            this.btnTempCalibrator = new System.Windows.Forms.Button();
            this.btnDensityCalibrator = new System.Windows.Forms.Button();
            this.panel_Content = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDensity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItem_SavaData = new System.Windows.Forms.ToolStripMenuItem();
            this.massChart = new TOFMS.UIApp.BussinessControl.myZedControl();
            this.dgvFileList = new System.Windows.Forms.DataGridView();
            this.densityChart = new TOFMS.UIApp.BussinessControl.myZedControl();
            this.ICChart = new TOFMS.UIApp.BussinessControl.myZedControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Top.SuspendLayout();
            this.panel_Content.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            this.toolStripMenuItem1.ToolTipText = "abc";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem3.Text = "toolStripMenuItem3";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem4.Text = "toolStripMenuItem4";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem5.Text = "toolStripMenuItem5";
            this.toolStripMenuItem5.ToolTipText = "fff";
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel_Top.Controls.Add(this.cbSameM);
            this.panel_Top.Controls.Add(this.button2);
            this.panel_Top.Controls.Add(this.btnMap);
            this.panel_Top.Controls.Add(this.btnStand);
            this.panel_Top.Controls.Add(this.label2);
            this.panel_Top.Controls.Add(this.cmbUnit);
            this.panel_Top.Controls.Add(this.btn_PLJZ);
            this.panel_Top.Controls.Add(this.btnExport1);
            this.panel_Top.Controls.Add(this.btnCalibrator);
            this.panel_Top.Controls.Add(this.btn_InputDatas);
            this.panel_Top.Controls.Add(this.btn_ChoseItems);
            this.panel_Top.Controls.Add(this.btnDensityCalibrator);
            this.panel_Top.Controls.Add(this.btnTempCalibrator);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(1251, 40);
            this.panel_Top.TabIndex = 1;
            // 
            // cbSameM
            // 
            this.cbSameM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSameM.AutoSize = true;
            this.cbSameM.Location = new System.Drawing.Point(995, 12);
            this.cbSameM.Name = "cbSameM";
            this.cbSameM.Size = new System.Drawing.Size(72, 16);
            this.cbSameM.TabIndex = 13;
            this.cbSameM.Text = "同质荷比";
            this.cbSameM.UseVisualStyleBackColor = true;
            this.cbSameM.CheckedChanged += new System.EventHandler(this.cbSameM_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(673, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(93, 30);
            this.button2.TabIndex = 12;
            this.button2.Text = "导入参数";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // btnMap
            // 
            this.btnMap.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnMap.Location = new System.Drawing.Point(574, 5);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(93, 30);
            this.btnMap.TabIndex = 11;
            this.btnMap.Text = "地图处理";
            this.btnMap.UseVisualStyleBackColor = true;
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // btnStand
            // 
            this.btnStand.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnStand.Location = new System.Drawing.Point(472, 5);
            this.btnStand.Name = "btnStand";
            this.btnStand.Size = new System.Drawing.Size(93, 30);
            this.btnStand.TabIndex = 10;
            this.btnStand.Text = "标准联动";
            this.btnStand.UseVisualStyleBackColor = true;
            this.btnStand.Click += new System.EventHandler(this.button3_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(1073, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "测量单位";
            // 
            // cmbUnit
            // 
            this.cmbUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            "ug/m^3",
            "mg/m^3",
            "ppm",
            "ppb"});
            this.cmbUnit.Location = new System.Drawing.Point(1151, 9);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(90, 20);
            this.cmbUnit.TabIndex = 8;
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // btn_PLJZ
            // 
            this.btn_PLJZ.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn_PLJZ.Location = new System.Drawing.Point(284, 5);
            this.btn_PLJZ.Name = "btn_PLJZ";
            this.btn_PLJZ.Size = new System.Drawing.Size(80, 30);
            this.btn_PLJZ.TabIndex = 7;
            this.btn_PLJZ.Text = "批量校准";
            this.btn_PLJZ.UseVisualStyleBackColor = true;
            this.btn_PLJZ.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnExport1
            // 
            this.btnExport1.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnExport1.Location = new System.Drawing.Point(772, 5);
            this.btnExport1.Name = "btnExport1";
            this.btnExport1.Size = new System.Drawing.Size(93, 30);
            this.btnExport1.TabIndex = 6;
            this.btnExport1.Text = "导出质量数";
            this.btnExport1.UseVisualStyleBackColor = true;
            this.btnExport1.Visible = false;
            this.btnExport1.Click += new System.EventHandler(this.btnExport1_Click);
            // 
            // btnCalibrator
            // 
            this.btnCalibrator.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnCalibrator.Location = new System.Drawing.Point(378, 5);
            this.btnCalibrator.Name = "btnCalibrator";
            this.btnCalibrator.Size = new System.Drawing.Size(80, 30);
            this.btnCalibrator.TabIndex = 5;
            this.btnCalibrator.Text = "质量校准";
            this.btnCalibrator.UseVisualStyleBackColor = true;
            this.btnCalibrator.Click += new System.EventHandler(this.btnCalibrator_Click);
            // 
            // btn_InputDatas
            // 
            this.btn_InputDatas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_InputDatas.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn_InputDatas.Location = new System.Drawing.Point(2, 5);
            this.btn_InputDatas.Name = "btn_InputDatas";
            this.btn_InputDatas.Size = new System.Drawing.Size(80, 30);
            this.btn_InputDatas.TabIndex = 2;
            this.btn_InputDatas.Text = "数据导入";
            this.btn_InputDatas.UseVisualStyleBackColor = true;
            this.btn_InputDatas.Click += new System.EventHandler(this.btn_InputDatas_Click);
            // 
            // btn_ChoseItems
            // 
            this.btn_ChoseItems.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn_ChoseItems.Location = new System.Drawing.Point(96, 5);
            this.btn_ChoseItems.Name = "btn_ChoseItems";
            this.btn_ChoseItems.Size = new System.Drawing.Size(80, 30);
            this.btn_ChoseItems.TabIndex = 4;
            this.btn_ChoseItems.Text = "因子选择";
            this.btn_ChoseItems.UseVisualStyleBackColor = true;
            this.btn_ChoseItems.Click += new System.EventHandler(this.btn_ChoseItems_Click);
            // 
            // btnDensityCalibrator
            // 
            this.btnDensityCalibrator.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnDensityCalibrator.Location = new System.Drawing.Point(190, 5);
            this.btnDensityCalibrator.Name = "btnDensityCalibrator";
            this.btnDensityCalibrator.Size = new System.Drawing.Size(80, 30);
            this.btnDensityCalibrator.TabIndex = 3;
            this.btnDensityCalibrator.Text = "浓度校准";
            this.btnDensityCalibrator.UseVisualStyleBackColor = true;
            this.btnDensityCalibrator.Click += new System.EventHandler(this.btnDensityCalibrator_Click);
            // 
            // btnTempCalibrator
            // 
            this.btnTempCalibrator.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnTempCalibrator.Location = new System.Drawing.Point(871, 5);
            this.btnTempCalibrator.Name = "btnTempCalibrator";
            this.btnTempCalibrator.Size = new System.Drawing.Size(93, 30);
            this.btnTempCalibrator.Text = "温度补偿";
            this.btnTempCalibrator.UseVisualStyleBackColor = true;
            this.btnTempCalibrator.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel_Content
            // 
            this.panel_Content.BackColor = System.Drawing.Color.White;
            this.panel_Content.Controls.Add(this.label1);
            this.panel_Content.Controls.Add(this.panel1);
            this.panel_Content.Controls.Add(this.massChart);
            this.panel_Content.Controls.Add(this.dgvFileList);
            this.panel_Content.Controls.Add(this.densityChart);
            this.panel_Content.Controls.Add(this.ICChart);
            this.panel_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Content.Location = new System.Drawing.Point(0, 40);
            this.panel_Content.Name = "panel_Content";
            this.panel_Content.Size = new System.Drawing.Size(1251, 634);
            this.panel_Content.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(233, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Mass:0";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1011, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 634);
            this.panel1.TabIndex = 18;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.ColumnHeadersHeight = 25;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colDensity});
            this.dgvList.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(0, 0);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(240, 634);
            this.dgvList.TabIndex = 12;
            // 
            // colIndex
            // 
            this.colIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colIndex.FillWeight = 98.98476F;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colName.DefaultCellStyle = dataGridViewCellStyle4;
            this.colName.FillWeight = 100.1846F;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 95;
            // 
            // colDensity
            // 
            this.colDensity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDensity.HeaderText = "浓度（ppb）";
            this.colDensity.Name = "colDensity";
            this.colDensity.ReadOnly = true;
            this.colDensity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDensity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDensity.Width = 104;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItem_SavaData});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // tsmItem_SavaData
            // 
            this.tsmItem_SavaData.Name = "tsmItem_SavaData";
            this.tsmItem_SavaData.Size = new System.Drawing.Size(124, 22);
            this.tsmItem_SavaData.Text = "导出数据";
            this.tsmItem_SavaData.Click += new System.EventHandler(this.tsmItem_SavaData_Click);
            // 
            // massChart
            // 
            this.massChart.IsEnableWheelZoom = false;
            this.massChart.IsShowPointValues = true;
            this.massChart.Location = new System.Drawing.Point(223, 3);
            this.massChart.Name = "massChart";
            this.massChart.ScalButtomVisible = true;
            this.massChart.ScrollGrace = 0D;
            this.massChart.ScrollMaxX = 0D;
            this.massChart.ScrollMaxY = 0D;
            this.massChart.ScrollMaxY2 = 0D;
            this.massChart.ScrollMinX = 0D;
            this.massChart.ScrollMinY = 0D;
            this.massChart.ScrollMinY2 = 0D;
            this.massChart.Size = new System.Drawing.Size(492, 201);
            this.massChart.TabIndex = 14;
            // 
            // dgvFileList
            // 
            this.dgvFileList.AllowUserToAddRows = false;
            this.dgvFileList.AllowUserToDeleteRows = false;
            this.dgvFileList.AllowUserToResizeRows = false;
            this.dgvFileList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFileList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvFileList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFileList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFileList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvFileList.ColumnHeadersHeight = 25;
            this.dgvFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3});
            this.dgvFileList.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFileList.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvFileList.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvFileList.Location = new System.Drawing.Point(0, 0);
            this.dgvFileList.MultiSelect = false;
            this.dgvFileList.Name = "dgvFileList";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFileList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvFileList.RowHeadersVisible = false;
            this.dgvFileList.RowTemplate.Height = 23;
            this.dgvFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFileList.Size = new System.Drawing.Size(200, 634);
            this.dgvFileList.TabIndex = 17;
            this.dgvFileList.SelectionChanged += new System.EventHandler(this.dgvFileList_SelectionChanged);
            // 
            // densityChart
            // 
            this.densityChart.IsEnableWheelZoom = false;
            this.densityChart.IsShowPointValues = true;
            this.densityChart.Location = new System.Drawing.Point(223, 412);
            this.densityChart.Name = "densityChart";
            this.densityChart.ScalButtomVisible = true;
            this.densityChart.ScrollGrace = 0D;
            this.densityChart.ScrollMaxX = 0D;
            this.densityChart.ScrollMaxY = 0D;
            this.densityChart.ScrollMaxY2 = 0D;
            this.densityChart.ScrollMinX = 0D;
            this.densityChart.ScrollMinY = 0D;
            this.densityChart.ScrollMinY2 = 0D;
            this.densityChart.Size = new System.Drawing.Size(491, 202);
            this.densityChart.TabIndex = 16;
            // 
            // ICChart
            // 
            this.ICChart.IsEnableWheelZoom = false;
            this.ICChart.IsShowPointValues = true;
            this.ICChart.Location = new System.Drawing.Point(223, 204);
            this.ICChart.Name = "ICChart";
            this.ICChart.ScalButtomVisible = true;
            this.ICChart.ScrollGrace = 0D;
            this.ICChart.ScrollMaxX = 0D;
            this.ICChart.ScrollMaxY = 0D;
            this.ICChart.ScrollMaxY2 = 0D;
            this.ICChart.ScrollMinX = 0D;
            this.ICChart.ScrollMinY = 0D;
            this.ICChart.ScrollMinY2 = 0D;
            this.ICChart.Size = new System.Drawing.Size(491, 202);
            this.ICChart.TabIndex = 15;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.FillWeight = 98.98476F;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "实验名";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DataDealForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1251, 674);
            this.Controls.Add(this.panel_Content);
            this.Controls.Add(this.panel_Top);
            this.MaximizeBox = false;
            this.Name = "DataDealForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TOFMS数据展示工具";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DataDealForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Content.ResumeLayout(false);
            this.panel_Content.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Panel panel_Content;
        private System.Windows.Forms.Label label1;
        private myZedControl massChart;
        private myZedControl ICChart;
        private myZedControl densityChart;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmItem_SavaData;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridView dgvFileList;
        private System.Windows.Forms.Button btn_InputDatas;
        private System.Windows.Forms.Button btn_ChoseItems;
        private System.Windows.Forms.Button btnTempCalibrator;
        private System.Windows.Forms.Button btnDensityCalibrator;
        private System.Windows.Forms.Button btnCalibrator;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDensity;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExport1;
        private System.Windows.Forms.Button btn_PLJZ;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Button btnStand;
        private System.Windows.Forms.Button btnMap;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox cbSameM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
