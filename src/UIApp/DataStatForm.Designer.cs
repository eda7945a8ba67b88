namespace TOFMS.UIApp
{
    partial class DataStatForm : Fpi.UI.PC.DockForms.BaseMainView  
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ledDistance = new LxControl.LxLedControl();
            this.label5 = new System.Windows.Forms.Label();
            this.ledS = new LxControl.LxLedControl();
            this.ledM = new LxControl.LxLedControl();
            this.ledH = new LxControl.LxLedControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ledD = new LxControl.LxLedControl();
            this.btn_autoCorect = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnStart = new System.Windows.Forms.Button(); 
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnRegulate = new System.Windows.Forms.Button();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDensity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refersh_timer = new System.Windows.Forms.Timer(this.components);
            this.logoutTimer = new System.Windows.Forms.Timer(this.components);
            this.keysightWorker = new System.ComponentModel.BackgroundWorker();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bgkAuto = new System.ComponentModel.BackgroundWorker();
            this.massChart = new TOFMS.UIApp.BussinessControl.myZedControl();
            this.ICChart = new TOFMS.UIApp.BussinessControl.myZedControl();
            this.densityChart = new TOFMS.UIApp.BussinessControl.myZedControl();
            this.topPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "时间";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // dataGridViewTextBoxColumn3
            //
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "备注";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // topPanel
            //
            this.topPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.topPanel.Controls.Add(this.label6);
            this.topPanel.Controls.Add(this.panel1);
            this.topPanel.Controls.Add(this.btn_autoCorect);
            this.topPanel.Controls.Add(this.pictureBox2);
            this.topPanel.Controls.Add(this.btnStart);
            this.topPanel.Controls.Add(this.btnEnd);
            this.topPanel.Controls.Add(this.btnRegulate);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(2, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1004, 48);
            this.topPanel.TabIndex = 1;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(308, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 48;
            this.label6.Text = "站点名称";
            this.label6.Visible = false;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.ledDistance);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.ledS);
            this.panel1.Controls.Add(this.ledM);
            this.panel1.Controls.Add(this.ledH);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ledD);
            this.panel1.Location = new System.Drawing.Point(310, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(626, 41);
            this.panel1.TabIndex = 47;
            //
            // ledDistance
            //
            this.ledDistance.BackColor = System.Drawing.Color.Transparent;
            this.ledDistance.BackColor_1 = System.Drawing.Color.Transparent;
            this.ledDistance.BackColor_2 = System.Drawing.Color.Transparent;
            this.ledDistance.BevelRate = 0F;
            this.ledDistance.BorderColor = System.Drawing.Color.Transparent;
            this.ledDistance.BorderWidth = 0;
            this.ledDistance.FadedColor = System.Drawing.Color.Transparent;
            this.ledDistance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ledDistance.HighlightOpaque = ((byte)(50));
            this.ledDistance.Location = new System.Drawing.Point(481, 7);
            this.ledDistance.Name = "ledDistance";
            this.ledDistance.Size = new System.Drawing.Size(122, 28);
            this.ledDistance.TabIndex = 55;
            this.ledDistance.Text = "0.00";
            this.ledDistance.TotalCharCount = 8;
            //
            // label5
            //
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label5.Location = new System.Drawing.Point(373, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 25);
            this.label5.TabIndex = 54;
            this.label5.Text = "行驶里程";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ledS
            //
            this.ledS.BackColor = System.Drawing.Color.Transparent;
            this.ledS.BackColor_1 = System.Drawing.Color.Transparent;
            this.ledS.BackColor_2 = System.Drawing.Color.Transparent;
            this.ledS.BevelRate = 0F;
            this.ledS.BorderColor = System.Drawing.Color.Transparent;
            this.ledS.BorderWidth = 0;
            this.ledS.FadedColor = System.Drawing.Color.Transparent;
            this.ledS.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ledS.HighlightOpaque = ((byte)(50));
            this.ledS.Location = new System.Drawing.Point(264, 8);
            this.ledS.Name = "ledS";
            this.ledS.Size = new System.Drawing.Size(40, 28);
            this.ledS.TabIndex = 53;
            this.ledS.Text = "00";
            this.ledS.TotalCharCount = 8;
            //
            // ledM
            //
            this.ledM.BackColor = System.Drawing.Color.Transparent;
            this.ledM.BackColor_1 = System.Drawing.Color.Transparent;
            this.ledM.BackColor_2 = System.Drawing.Color.Transparent;
            this.ledM.BevelRate = 0F;
            this.ledM.BorderColor = System.Drawing.Color.Transparent;
            this.ledM.BorderWidth = 0;
            this.ledM.FadedColor = System.Drawing.Color.Transparent;
            this.ledM.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ledM.HighlightOpaque = ((byte)(50));
            this.ledM.Location = new System.Drawing.Point(186, 8);
            this.ledM.Name = "ledM";
            this.ledM.Size = new System.Drawing.Size(40, 28);
            this.ledM.TabIndex = 52;
            this.ledM.Text = "00";
            this.ledM.TotalCharCount = 8;
            //
            // ledH
            //
            this.ledH.BackColor = System.Drawing.Color.Transparent;
            this.ledH.BackColor_1 = System.Drawing.Color.Transparent;
            this.ledH.BackColor_2 = System.Drawing.Color.Transparent;
            this.ledH.BevelRate = 0F;
            this.ledH.BorderColor = System.Drawing.Color.Transparent;
            this.ledH.BorderWidth = 0;
            this.ledH.FadedColor = System.Drawing.Color.Transparent;
            this.ledH.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ledH.HighlightOpaque = ((byte)(50));
            this.ledH.Location = new System.Drawing.Point(108, 8);
            this.ledH.Name = "ledH";
            this.ledH.Size = new System.Drawing.Size(40, 28);
            this.ledH.TabIndex = 51;
            this.ledH.Text = "00";
            this.ledH.TotalCharCount = 8;
            //
            // label1
            //
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label1.Location = new System.Drawing.Point(315, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 25);
            this.label1.TabIndex = 50;
            this.label1.Text = "秒";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label4
            //
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label4.Location = new System.Drawing.Point(232, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 25);
            this.label4.TabIndex = 49;
            this.label4.Text = "分";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label3
            //
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label3.Location = new System.Drawing.Point(153, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 25);
            this.label3.TabIndex = 48;
            this.label3.Text = "时";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label2
            //
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label2.Location = new System.Drawing.Point(70, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 25);
            this.label2.TabIndex = 47;
            this.label2.Text = "天";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ledD
            //
            this.ledD.BackColor = System.Drawing.Color.Transparent;
            this.ledD.BackColor_1 = System.Drawing.Color.Transparent;
            this.ledD.BackColor_2 = System.Drawing.Color.Transparent;
            this.ledD.BevelRate = 0F;
            this.ledD.BorderColor = System.Drawing.Color.Transparent;
            this.ledD.BorderWidth = 0;
            this.ledD.FadedColor = System.Drawing.Color.Transparent;
            this.ledD.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ledD.HighlightOpaque = ((byte)(50));
            this.ledD.Location = new System.Drawing.Point(24, 8);
            this.ledD.Name = "ledD";
            this.ledD.Size = new System.Drawing.Size(40, 28);
            this.ledD.TabIndex = 46;
            this.ledD.Text = "00";
            this.ledD.TotalCharCount = 8;
            //
            // btn_autoCorect
            //
            this.btn_autoCorect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_autoCorect.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_autoCorect.Location = new System.Drawing.Point(113, 8);
            this.btn_autoCorect.Name = "btn_autoCorect";
            this.btn_autoCorect.Size = new System.Drawing.Size(78, 30);
            this.btn_autoCorect.TabIndex = 46;
            this.btn_autoCorect.Text = "自动校准";
            this.btn_autoCorect.UseVisualStyleBackColor = true;
            this.btn_autoCorect.Click += new System.EventHandler(this.btn_autoCorect_Click);
            //
            // pictureBox2
            //
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Location = new System.Drawing.Point(972, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(29, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 36;
            this.pictureBox2.TabStop = false;
            //
            // btnStart
            //
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStart.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Location = new System.Drawing.Point(2, 8);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(50, 30);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "开始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            // btnEnd
            //
            this.btnEnd.Enabled = false;
            this.btnEnd.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnEnd.Location = new System.Drawing.Point(57, 8);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(50, 30);
            this.btnEnd.TabIndex = 1;
            this.btnEnd.Text = "停止";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            //
            // btnRegulate
            //
            this.btnRegulate.Enabled = false;
            this.btnRegulate.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnRegulate.Location = new System.Drawing.Point(203, 8);
            this.btnRegulate.Name = "btnRegulate";
            this.btnRegulate.Size = new System.Drawing.Size(79, 30);
            this.btnRegulate.TabIndex = 1;
            this.btnRegulate.Text = "浓度调谐";
            this.btnRegulate.UseVisualStyleBackColor = true;
            this.btnRegulate.Click += new System.EventHandler(this.btnRegulate_Click);
            //
            // dgvList
            //
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvList.ColumnHeadersHeight = 25;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colDensity,
            this.Column1});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvList.Location = new System.Drawing.Point(0, 512);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(480, 124);
            this.dgvList.TabIndex = 13;
            this.dgvList.CellErrorTextNeeded += new System.Windows.Forms.DataGridViewCellErrorTextNeededEventHandler(this.dgvList_CellErrorTextNeeded);
            this.dgvList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvList_DataError);
            this.dgvList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvList_MouseDown);
            this.dgvList.MouseLeave += new System.EventHandler(this.dgvList_MouseLeave);
            this.dgvList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvList_MouseMove);
            this.dgvList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvList_MouseUp);
            //
            // colIndex
            //
            this.colIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colIndex.FillWeight = 98.98476F;
            this.colIndex.Frozen = true;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            //
            // colName
            //
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colName.DefaultCellStyle = dataGridViewCellStyle6;
            this.colName.FillWeight = 100.1846F;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colDensity
            //
            this.colDensity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDensity.HeaderText = "浓度（ppb）";
            this.colDensity.Name = "colDensity";
            this.colDensity.ReadOnly = true;
            this.colDensity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDensity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDensity.Width = 120;
            //
            // Column1
            //
            this.Column1.HeaderText = "强度";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // refersh_timer
            //
            this.refersh_timer.Enabled = true;
            this.refersh_timer.Interval = 500;
            this.refersh_timer.Tick += new System.EventHandler(this.refersh_timer_Tick);
            //
            // logoutTimer
            //
            this.logoutTimer.Enabled = true;
            this.logoutTimer.Interval = 2000;
            this.logoutTimer.Tick += new System.EventHandler(this.logoutTimer_Tick);
            //
            // panel3
            //
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Location = new System.Drawing.Point(851, 582);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(144, 142);
            this.panel3.TabIndex = 14;
            //
            // bgkAuto
            //
            this.bgkAuto.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgkAuto_DoWork);
            this.bgkAuto.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgkAuto_RunWorkerCompleted);
            //
            // massChart
            //
            this.massChart.IsEnableWheelZoom = false;
            this.massChart.IsShowPointValues = true;
            this.massChart.Location = new System.Drawing.Point(4, 371);
            this.massChart.Name = "massChart";
            this.massChart.ScalButtomVisible = true;
            this.massChart.ScrollGrace = 0;
            this.massChart.ScrollMaxX = 0;
            this.massChart.ScrollMaxY = 0;
            this.massChart.ScrollMaxY2 = 0;
            this.massChart.ScrollMinX = 0;
            this.massChart.ScrollMinY = 0;
            this.massChart.ScrollMinY2 = 0;
            this.massChart.Size = new System.Drawing.Size(474, 124);
            this.massChart.TabIndex = 4;
            //
            // ICChart
            //
            this.ICChart.IsEnableWheelZoom = false;
            this.ICChart.IsShowPointValues = true;
            this.ICChart.Location = new System.Drawing.Point(495, 143);
            this.ICChart.Name = "ICChart";
            this.ICChart.ScalButtomVisible = true;
            this.ICChart.ScrollGrace = 0;
            this.ICChart.ScrollMaxX = 0;
            this.ICChart.ScrollMaxY = 0;
            this.ICChart.ScrollMaxY2 = 0;
            this.ICChart.ScrollMinX = 0;
            this.ICChart.ScrollMinY = 0;
            this.ICChart.ScrollMinY2 = 0;
            this.ICChart.Size = new System.Drawing.Size(511, 197);
            this.ICChart.TabIndex = 3;
            //
            // densityChart
            //
            this.densityChart.IsEnableWheelZoom = false;
            this.densityChart.IsShowPointValues = true;
            this.densityChart.Location = new System.Drawing.Point(9, 133);
            this.densityChart.Name = "densityChart";
            this.densityChart.ScalButtomVisible = true;
            this.densityChart.ScrollGrace = 0;
            this.densityChart.ScrollMaxX = 0;
            this.densityChart.ScrollMaxY = 0;
            this.densityChart.ScrollMaxY2 = 0;
            this.densityChart.ScrollMinX = 0;
            this.densityChart.ScrollMinY = 0;
            this.densityChart.ScrollMinY2 = 0;
            this.densityChart.Size = new System.Drawing.Size(480, 207);
            this.densityChart.TabIndex = 2;
            //
            // DataStatForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1008, 727);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.massChart);
            this.Controls.Add(this.ICChart);
            this.Controls.Add(this.densityChart);
            this.Controls.Add(this.topPanel);
            this.Name = "DataStatForm";
            this.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Text = "质谱图";
            this.Load += new System.EventHandler(this.DataStatForm_Load);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
