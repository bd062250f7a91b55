namespace arduino
{
    partial class Form1
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.LegendItem legendItem1 = new System.Windows.Forms.DataVisualization.Charting.LegendItem();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell1 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cbStageTextShow = new System.Windows.Forms.CheckBox();
            this.cbAutoY = new System.Windows.Forms.CheckBox();
            this.cbLineType = new System.Windows.Forms.CheckBox();
            this.nudYPrimMin = new System.Windows.Forms.NumericUpDown();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbStage = new System.Windows.Forms.TextBox();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnProgButtons = new System.Windows.Forms.Panel();
            this.btnProgStop = new System.Windows.Forms.Button();
            this.btnProgRun = new System.Windows.Forms.Button();
            this.btnProgDownload = new System.Windows.Forms.Button();
            this.btnProgUpload = new System.Windows.Forms.Button();
            this.btnProgSave = new System.Windows.Forms.Button();
            this.btnProgLoad = new System.Windows.Forms.Button();
            this.tbProgram = new System.Windows.Forms.TextBox();
            this.lbLog = new System.Windows.Forms.ListBox();
            this.btnSendMessage = new System.Windows.Forms.Button();
            this.btnSendCommand = new System.Windows.Forms.Button();
            this.tbTextIn = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.texts9 = new System.Windows.Forms.TextBox();
            this.labels9 = new System.Windows.Forms.Label();
            this.texts8 = new System.Windows.Forms.TextBox();
            this.labels8 = new System.Windows.Forms.Label();
            this.texts7 = new System.Windows.Forms.TextBox();
            this.labels7 = new System.Windows.Forms.Label();
            this.texts6 = new System.Windows.Forms.TextBox();
            this.labels6 = new System.Windows.Forms.Label();
            this.texts5 = new System.Windows.Forms.TextBox();
            this.labels5 = new System.Windows.Forms.Label();
            this.udGWidth = new System.Windows.Forms.NumericUpDown();
            this.cbPortSpeed = new System.Windows.Forms.ComboBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.texts4 = new System.Windows.Forms.TextBox();
            this.labels4 = new System.Windows.Forms.Label();
            this.texts3 = new System.Windows.Forms.TextBox();
            this.labels3 = new System.Windows.Forms.Label();
            this.texts2 = new System.Windows.Forms.TextBox();
            this.labels2 = new System.Windows.Forms.Label();
            this.texts1 = new System.Windows.Forms.TextBox();
            this.labels1 = new System.Windows.Forms.Label();
            this.texts0 = new System.Windows.Forms.TextBox();
            this.labels0 = new System.Windows.Forms.Label();
            this.btnPort = new System.Windows.Forms.Button();
            this.cbPorts = new System.Windows.Forms.ComboBox();
            this.btnFiles = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYPrimMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnProgButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udGWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Лог ИС-1|*.ис1";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Зарядка ИС-1";
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 87);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cbStageTextShow);
            this.splitContainer1.Panel1.Controls.Add(this.cbAutoY);
            this.splitContainer1.Panel1.Controls.Add(this.cbLineType);
            this.splitContainer1.Panel1.Controls.Add(this.nudYPrimMin);
            this.splitContainer1.Panel1.Controls.Add(this.chart1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tbStage);
            this.splitContainer1.Panel2.Controls.Add(this.tbTime);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.btnSendMessage);
            this.splitContainer1.Panel2.Controls.Add(this.btnSendCommand);
            this.splitContainer1.Panel2.Controls.Add(this.tbTextIn);
            this.splitContainer1.Size = new System.Drawing.Size(791, 539);
            this.splitContainer1.SplitterDistance = 358;
            this.splitContainer1.TabIndex = 18;
            // 
            // cbStageTextShow
            // 
            this.cbStageTextShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbStageTextShow.AutoSize = true;
            this.cbStageTextShow.Checked = true;
            this.cbStageTextShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStageTextShow.Location = new System.Drawing.Point(8, 233);
            this.cbStageTextShow.Name = "cbStageTextShow";
            this.cbStageTextShow.Size = new System.Drawing.Size(43, 17);
            this.cbStageTextShow.TabIndex = 9;
            this.cbStageTextShow.Text = "стд";
            this.toolTip1.SetToolTip(this.cbStageTextShow, "Показывать подписи стадий");
            this.cbStageTextShow.UseVisualStyleBackColor = true;
            this.cbStageTextShow.CheckedChanged += new System.EventHandler(this.cbStageTextShow_CheckedChanged);
            // 
            // cbAutoY
            // 
            this.cbAutoY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAutoY.AutoSize = true;
            this.cbAutoY.Location = new System.Drawing.Point(8, 256);
            this.cbAutoY.Name = "cbAutoY";
            this.cbAutoY.Size = new System.Drawing.Size(39, 17);
            this.cbAutoY.TabIndex = 8;
            this.cbAutoY.Text = "aY";
            this.toolTip1.SetToolTip(this.cbAutoY, "Автоматические границы оси Y");
            this.cbAutoY.UseVisualStyleBackColor = true;
            this.cbAutoY.CheckedChanged += new System.EventHandler(this.cbAutoY_CheckedChanged);
            // 
            // cbLineType
            // 
            this.cbLineType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbLineType.AutoSize = true;
            this.cbLineType.Location = new System.Drawing.Point(8, 279);
            this.cbLineType.Name = "cbLineType";
            this.cbLineType.Size = new System.Drawing.Size(37, 17);
            this.cbLineType.TabIndex = 7;
            this.cbLineType.Text = "sp";
            this.toolTip1.SetToolTip(this.cbLineType, "Рисовать сплайнами?");
            this.cbLineType.UseVisualStyleBackColor = true;
            this.cbLineType.CheckedChanged += new System.EventHandler(this.cbLineType_CheckedChanged);
            // 
            // nudYPrimMin
            // 
            this.nudYPrimMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudYPrimMin.Location = new System.Drawing.Point(8, 302);
            this.nudYPrimMin.Name = "nudYPrimMin";
            this.nudYPrimMin.ReadOnly = true;
            this.nudYPrimMin.Size = new System.Drawing.Size(36, 20);
            this.nudYPrimMin.TabIndex = 6;
            this.nudYPrimMin.TabStop = false;
            this.nudYPrimMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudYPrimMin.ValueChanged += new System.EventHandler(this.nudYPrimMin_ValueChanged);
            // 
            // chart1
            // 
            this.chart1.BorderSkin.BackColor = System.Drawing.Color.Red;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX2.IsMarginVisible = false;
            chartArea1.AxisX2.IsStartedFromZero = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDotDot;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.AutoFitMinFontSize = 8;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legendCell1.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            legendCell1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            legendCell1.Name = "Cell1";
            legendCell1.Text = "Зарядка ИС-1";
            legendItem1.Cells.Add(legendCell1);
            legend1.CustomItems.Add(legendItem1);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.ItemColumnSpacing = 150;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.Name = "Legend1";
            legend1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            legend1.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Tall;
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            series1.IsXValueIndexed = true;
            series1.LabelBorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            series1.LabelForeColor = System.Drawing.Color.DimGray;
            series1.Legend = "Legend1";
            series1.LegendText = "измерение 0";
            series1.MarkerBorderColor = System.Drawing.Color.Blue;
            series1.MarkerColor = System.Drawing.Color.Transparent;
            series1.MarkerSize = 10;
            series1.Name = "Series1";
            series1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series1.YValuesPerPoint = 2;
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.IsXValueIndexed = true;
            series2.Legend = "Legend1";
            series2.LegendText = "измерение 1";
            series2.Name = "Series2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.IsXValueIndexed = true;
            series3.Legend = "Legend1";
            series3.LegendText = "измерение 2";
            series3.Name = "Series3";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series4.IsXValueIndexed = true;
            series4.Legend = "Legend1";
            series4.Name = "Series4";
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series5.BorderWidth = 2;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.IsXValueIndexed = true;
            series5.Legend = "Legend1";
            series5.Name = "Series5";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series5.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Size = new System.Drawing.Size(791, 358);
            this.chart1.TabIndex = 5;
            this.chart1.Text = "chart1";
            this.chart1.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.SystemDefault;
            title1.Name = "Title1";
            title1.Visible = false;
            this.chart1.Titles.Add(title1);
            // 
            // tbStage
            // 
            this.tbStage.Location = new System.Drawing.Point(73, 6);
            this.tbStage.Name = "tbStage";
            this.tbStage.ReadOnly = true;
            this.tbStage.Size = new System.Drawing.Size(275, 20);
            this.tbStage.TabIndex = 27;
            // 
            // tbTime
            // 
            this.tbTime.Location = new System.Drawing.Point(12, 6);
            this.tbTime.Name = "tbTime";
            this.tbTime.ReadOnly = true;
            this.tbTime.Size = new System.Drawing.Size(55, 20);
            this.tbTime.TabIndex = 26;
            this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 33);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pnProgButtons);
            this.splitContainer2.Panel1.Controls.Add(this.tbProgram);
            this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer2.Panel1MinSize = 50;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lbLog);
            this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer2.Size = new System.Drawing.Size(791, 144);
            this.splitContainer2.SplitterDistance = 457;
            this.splitContainer2.SplitterWidth = 8;
            this.splitContainer2.TabIndex = 5;
            // 
            // pnProgButtons
            // 
            this.pnProgButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnProgButtons.Controls.Add(this.btnProgStop);
            this.pnProgButtons.Controls.Add(this.btnProgRun);
            this.pnProgButtons.Controls.Add(this.btnProgDownload);
            this.pnProgButtons.Controls.Add(this.btnProgUpload);
            this.pnProgButtons.Controls.Add(this.btnProgSave);
            this.pnProgButtons.Controls.Add(this.btnProgLoad);
            this.pnProgButtons.Location = new System.Drawing.Point(359, 3);
            this.pnProgButtons.Name = "pnProgButtons";
            this.pnProgButtons.Size = new System.Drawing.Size(93, 141);
            this.pnProgButtons.TabIndex = 1;
            // 
            // btnProgStop
            // 
            this.btnProgStop.Image = ((System.Drawing.Image)(resources.GetObject("btnProgStop.Image")));
            this.btnProgStop.Location = new System.Drawing.Point(50, 3);
            this.btnProgStop.Name = "btnProgStop";
            this.btnProgStop.Size = new System.Drawing.Size(42, 38);
            this.btnProgStop.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnProgStop, "Остановить программу в Arduino");
            this.btnProgStop.UseVisualStyleBackColor = true;
            this.btnProgStop.Click += new System.EventHandler(this.btnProgStop_Click);
            // 
            // btnProgRun
            // 
            this.btnProgRun.Image = ((System.Drawing.Image)(resources.GetObject("btnProgRun.Image")));
            this.btnProgRun.Location = new System.Drawing.Point(50, 45);
            this.btnProgRun.Name = "btnProgRun";
            this.btnProgRun.Size = new System.Drawing.Size(42, 38);
            this.btnProgRun.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnProgRun, "Запустить программу");
            this.btnProgRun.UseVisualStyleBackColor = true;
            this.btnProgRun.Click += new System.EventHandler(this.btnProgRun_Click);
            // 
            // btnProgDownload
            // 
            this.btnProgDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnProgDownload.Image")));
            this.btnProgDownload.Location = new System.Drawing.Point(50, 99);
            this.btnProgDownload.Name = "btnProgDownload";
            this.btnProgDownload.Size = new System.Drawing.Size(42, 38);
            this.btnProgDownload.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnProgDownload, "Посмотреть программу из Arduino");
            this.btnProgDownload.UseVisualStyleBackColor = true;
            this.btnProgDownload.Click += new System.EventHandler(this.btnProgDownload_Click);
            // 
            // btnProgUpload
            // 
            this.btnProgUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnProgUpload.Image")));
            this.btnProgUpload.Location = new System.Drawing.Point(3, 99);
            this.btnProgUpload.Name = "btnProgUpload";
            this.btnProgUpload.Size = new System.Drawing.Size(42, 38);
            this.btnProgUpload.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnProgUpload, "Загрузить программу в Arduino");
            this.btnProgUpload.UseVisualStyleBackColor = true;
            this.btnProgUpload.Click += new System.EventHandler(this.btnProgUpload_Click);
            // 
            // btnProgSave
            // 
            this.btnProgSave.Image = ((System.Drawing.Image)(resources.GetObject("btnProgSave.Image")));
            this.btnProgSave.Location = new System.Drawing.Point(3, 45);
            this.btnProgSave.Name = "btnProgSave";
            this.btnProgSave.Size = new System.Drawing.Size(42, 38);
            this.btnProgSave.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnProgSave, "Сохранить программу на диск (Ctrl+S)");
            this.btnProgSave.UseVisualStyleBackColor = true;
            this.btnProgSave.Click += new System.EventHandler(this.btnProgSave_Click);
            // 
            // btnProgLoad
            // 
            this.btnProgLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnProgLoad.Image")));
            this.btnProgLoad.Location = new System.Drawing.Point(3, 3);
            this.btnProgLoad.Name = "btnProgLoad";
            this.btnProgLoad.Size = new System.Drawing.Size(42, 38);
            this.btnProgLoad.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnProgLoad, "Прочитать программу с диска");
            this.btnProgLoad.UseVisualStyleBackColor = true;
            this.btnProgLoad.Click += new System.EventHandler(this.btnProgLoad_Click);
            // 
            // tbProgram
            // 
            this.tbProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProgram.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbProgram.Location = new System.Drawing.Point(3, 3);
            this.tbProgram.Multiline = true;
            this.tbProgram.Name = "tbProgram";
            this.tbProgram.Size = new System.Drawing.Size(352, 138);
            this.tbProgram.TabIndex = 0;
            this.tbProgram.Text = "10:MD80,2500;I0,0.0;V11.90,14.60 # зарядка\r\n20:W3600\r\n30:?<13.20;G10\r\n40:MU100,3500;O0,0.0;V11.90,13.70 # разрядка \r\n50:W3600\r\n60:?>12.20;G40\r\n70:G10\r\n";
            this.tbProgram.WordWrap = false;
            this.tbProgram.TextChanged += new System.EventHandler(this.tbProgram_TextChanged);
            this.tbProgram.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProgram_KeyPress);
            // 
            // lbLog
            // 
            this.lbLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLog.Location = new System.Drawing.Point(0, 0);
            this.lbLog.Margin = new System.Windows.Forms.Padding(0);
            this.lbLog.Name = "lbLog";
            this.lbLog.ScrollAlwaysVisible = true;
            this.lbLog.Size = new System.Drawing.Size(326, 144);
            this.lbLog.TabIndex = 1;
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendMessage.Enabled = false;
            this.btnSendMessage.Location = new System.Drawing.Point(697, 4);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Size = new System.Drawing.Size(91, 23);
            this.btnSendMessage.TabIndex = 4;
            this.btnSendMessage.Text = "напоминание";
            this.btnSendMessage.UseVisualStyleBackColor = true;
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
            // 
            // btnSendCommand
            // 
            this.btnSendCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendCommand.Enabled = false;
            this.btnSendCommand.Location = new System.Drawing.Point(616, 4);
            this.btnSendCommand.Name = "btnSendCommand";
            this.btnSendCommand.Size = new System.Drawing.Size(75, 23);
            this.btnSendCommand.TabIndex = 3;
            this.btnSendCommand.Text = "команда";
            this.btnSendCommand.UseVisualStyleBackColor = true;
            this.btnSendCommand.Click += new System.EventHandler(this.btnSendCommand_Click);
            // 
            // tbTextIn
            // 
            this.tbTextIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTextIn.Enabled = false;
            this.tbTextIn.Location = new System.Drawing.Point(354, 6);
            this.tbTextIn.Name = "tbTextIn";
            this.tbTextIn.Size = new System.Drawing.Size(253, 20);
            this.tbTextIn.TabIndex = 1;
            this.toolTip1.SetToolTip(this.tbTextIn, "Команда для Arduino или напоминалка для себя. По ENTER - напоминалка. \\nДля отправки команды по Enter можно начинать строку с «c:»");
            this.tbTextIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTextIn_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.texts9);
            this.panel1.Controls.Add(this.labels9);
            this.panel1.Controls.Add(this.texts8);
            this.panel1.Controls.Add(this.labels8);
            this.panel1.Controls.Add(this.texts7);
            this.panel1.Controls.Add(this.labels7);
            this.panel1.Controls.Add(this.texts6);
            this.panel1.Controls.Add(this.labels6);
            this.panel1.Controls.Add(this.texts5);
            this.panel1.Controls.Add(this.labels5);
            this.panel1.Controls.Add(this.udGWidth);
            this.panel1.Controls.Add(this.cbPortSpeed);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.texts4);
            this.panel1.Controls.Add(this.labels4);
            this.panel1.Controls.Add(this.texts3);
            this.panel1.Controls.Add(this.labels3);
            this.panel1.Controls.Add(this.texts2);
            this.panel1.Controls.Add(this.labels2);
            this.panel1.Controls.Add(this.texts1);
            this.panel1.Controls.Add(this.labels1);
            this.panel1.Controls.Add(this.texts0);
            this.panel1.Controls.Add(this.labels0);
            this.panel1.Controls.Add(this.btnPort);
            this.panel1.Controls.Add(this.cbPorts);
            this.panel1.Controls.Add(this.btnFiles);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(791, 81);
            this.panel1.TabIndex = 19;
            // 
            // texts9
            // 
            this.texts9.Location = new System.Drawing.Point(525, 50);
            this.texts9.Name = "texts9";
            this.texts9.ReadOnly = true;
            this.texts9.Size = new System.Drawing.Size(73, 20);
            this.texts9.TabIndex = 47;
            this.texts9.Text = "1024  1024<1024<1024";
            this.texts9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labels9
            // 
            this.labels9.Location = new System.Drawing.Point(522, 35);
            this.labels9.Name = "labels9";
            this.labels9.Size = new System.Drawing.Size(79, 14);
            this.labels9.TabIndex = 46;
            this.labels9.Text = "Hi there!";
            // 
            // texts8
            // 
            this.texts8.Location = new System.Drawing.Point(468, 50);
            this.texts8.Name = "texts8";
            this.texts8.ReadOnly = true;
            this.texts8.Size = new System.Drawing.Size(51, 20);
            this.texts8.TabIndex = 45;
            this.texts8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels8
            // 
            this.labels8.Location = new System.Drawing.Point(465, 35);
            this.labels8.Name = "labels8";
            this.labels8.Size = new System.Drawing.Size(57, 14);
            this.labels8.TabIndex = 44;
            this.labels8.Text = "Hi there!";
            // 
            // texts7
            // 
            this.texts7.Location = new System.Drawing.Point(411, 50);
            this.texts7.Name = "texts7";
            this.texts7.ReadOnly = true;
            this.texts7.Size = new System.Drawing.Size(51, 20);
            this.texts7.TabIndex = 43;
            this.texts7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels7
            // 
            this.labels7.Location = new System.Drawing.Point(408, 35);
            this.labels7.Name = "labels7";
            this.labels7.Size = new System.Drawing.Size(57, 14);
            this.labels7.TabIndex = 42;
            this.labels7.Text = "Hi there!";
            // 
            // texts6
            // 
            this.texts6.Location = new System.Drawing.Point(354, 50);
            this.texts6.Name = "texts6";
            this.texts6.ReadOnly = true;
            this.texts6.Size = new System.Drawing.Size(51, 20);
            this.texts6.TabIndex = 41;
            this.texts6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels6
            // 
            this.labels6.Location = new System.Drawing.Point(351, 35);
            this.labels6.Name = "labels6";
            this.labels6.Size = new System.Drawing.Size(57, 14);
            this.labels6.TabIndex = 40;
            this.labels6.Text = "Hi there!";
            // 
            // texts5
            // 
            this.texts5.Location = new System.Drawing.Point(297, 50);
            this.texts5.Name = "texts5";
            this.texts5.ReadOnly = true;
            this.texts5.Size = new System.Drawing.Size(51, 20);
            this.texts5.TabIndex = 39;
            this.texts5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels5
            // 
            this.labels5.Location = new System.Drawing.Point(294, 35);
            this.labels5.Name = "labels5";
            this.labels5.Size = new System.Drawing.Size(57, 14);
            this.labels5.TabIndex = 38;
            this.labels5.Text = "Hi there!";
            // 
            // udGWidth
            // 
            this.udGWidth.Location = new System.Drawing.Point(646, 50);
            this.udGWidth.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.udGWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udGWidth.Name = "udGWidth";
            this.udGWidth.ReadOnly = true;
            this.udGWidth.Size = new System.Drawing.Size(46, 20);
            this.udGWidth.TabIndex = 36;
            this.udGWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.udGWidth, "Толщина линии графиков");
            this.udGWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udGWidth.ValueChanged += new System.EventHandler(this.udGWidth_ValueChanged);
            // 
            // cbPortSpeed
            // 
            this.cbPortSpeed.FormattingEnabled = true;
            this.cbPortSpeed.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
            this.cbPortSpeed.Location = new System.Drawing.Point(14, 13);
            this.cbPortSpeed.Name = "cbPortSpeed";
            this.cbPortSpeed.Size = new System.Drawing.Size(96, 21);
            this.cbPortSpeed.TabIndex = 20;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(709, 11);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 35;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(709, 48);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "&Kартинку!";
            this.toolTip1.SetToolTip(this.btnSave, "Alt+K");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // texts4
            // 
            this.texts4.Location = new System.Drawing.Point(240, 50);
            this.texts4.Name = "texts4";
            this.texts4.ReadOnly = true;
            this.texts4.Size = new System.Drawing.Size(51, 20);
            this.texts4.TabIndex = 31;
            this.texts4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels4
            // 
            this.labels4.Location = new System.Drawing.Point(237, 35);
            this.labels4.Name = "labels4";
            this.labels4.Size = new System.Drawing.Size(57, 14);
            this.labels4.TabIndex = 30;
            this.labels4.Text = "Hi there!";
            // 
            // texts3
            // 
            this.texts3.Location = new System.Drawing.Point(183, 50);
            this.texts3.Name = "texts3";
            this.texts3.ReadOnly = true;
            this.texts3.Size = new System.Drawing.Size(51, 20);
            this.texts3.TabIndex = 29;
            this.texts3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels3
            // 
            this.labels3.Location = new System.Drawing.Point(180, 35);
            this.labels3.Name = "labels3";
            this.labels3.Size = new System.Drawing.Size(57, 14);
            this.labels3.TabIndex = 28;
            this.labels3.Text = "Hi there!";
            // 
            // texts2
            // 
            this.texts2.Location = new System.Drawing.Point(126, 50);
            this.texts2.Name = "texts2";
            this.texts2.ReadOnly = true;
            this.texts2.Size = new System.Drawing.Size(51, 20);
            this.texts2.TabIndex = 27;
            this.texts2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels2
            // 
            this.labels2.Location = new System.Drawing.Point(123, 35);
            this.labels2.Name = "labels2";
            this.labels2.Size = new System.Drawing.Size(57, 14);
            this.labels2.TabIndex = 26;
            this.labels2.Text = "Hi there!";
            // 
            // texts1
            // 
            this.texts1.Location = new System.Drawing.Point(69, 50);
            this.texts1.Name = "texts1";
            this.texts1.ReadOnly = true;
            this.texts1.Size = new System.Drawing.Size(51, 20);
            this.texts1.TabIndex = 25;
            this.texts1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels1
            // 
            this.labels1.Location = new System.Drawing.Point(66, 35);
            this.labels1.Name = "labels1";
            this.labels1.Size = new System.Drawing.Size(57, 14);
            this.labels1.TabIndex = 24;
            this.labels1.Text = "Hi there!";
            // 
            // texts0
            // 
            this.texts0.Location = new System.Drawing.Point(12, 50);
            this.texts0.Name = "texts0";
            this.texts0.ReadOnly = true;
            this.texts0.Size = new System.Drawing.Size(51, 20);
            this.texts0.TabIndex = 23;
            this.texts0.Text = "999.999";
            this.texts0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labels0
            // 
            this.labels0.Location = new System.Drawing.Point(10, 35);
            this.labels0.Name = "labels0";
            this.labels0.Size = new System.Drawing.Size(57, 15);
            this.labels0.TabIndex = 22;
            this.labels0.Text = "Hi there!";
            // 
            // btnPort
            // 
            this.btnPort.Enabled = false;
            this.btnPort.Location = new System.Drawing.Point(215, 11);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(71, 23);
            this.btnPort.TabIndex = 18;
            this.btnPort.Text = "Открыть";
            this.btnPort.UseVisualStyleBackColor = true;
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // cbPorts
            // 
            this.cbPorts.FormattingEnabled = true;
            this.cbPorts.Location = new System.Drawing.Point(116, 13);
            this.cbPorts.Name = "cbPorts";
            this.cbPorts.Size = new System.Drawing.Size(93, 21);
            this.cbPorts.TabIndex = 21;
            this.cbPorts.SelectedValueChanged += new System.EventHandler(this.cbPorts_SelectedValueChanged);
            this.cbPorts.EnabledChanged += new System.EventHandler(this.cbPorts_EnabledChanged);
            // 
            // btnFiles
            // 
            this.btnFiles.Location = new System.Drawing.Point(572, 11);
            this.btnFiles.Name = "btnFiles";
            this.btnFiles.Size = new System.Drawing.Size(123, 23);
            this.btnFiles.TabIndex = 20;
            this.btnFiles.Text = "Открыть файл";
            this.btnFiles.UseVisualStyleBackColor = true;
            this.btnFiles.Click += new System.EventHandler(this.btnFiles_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(292, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(263, 20);
            this.textBox1.TabIndex = 19;
            this.textBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.textBox1, "Последняя строка полученная от Arduino");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Location = new System.Drawing.Point(599, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 78);
            this.panel2.TabIndex = 37;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 626);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(614, 400);
            this.Name = "Form1";
            this.Text = "Зарядка ИС-1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudYPrimMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.pnProgButtons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udGWidth)).EndInit();
            this.ResumeLayout(false);
        }

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox texts4;
        private System.Windows.Forms.Label labels4;
        private System.Windows.Forms.TextBox texts3;
        private System.Windows.Forms.Label labels3;
        private System.Windows.Forms.TextBox texts2;
        private System.Windows.Forms.Label labels2;
        private System.Windows.Forms.TextBox texts1;
        private System.Windows.Forms.Label labels1;
        private System.Windows.Forms.TextBox texts0;
        private System.Windows.Forms.Label labels0;
        private System.Windows.Forms.Button btnPort;
        private System.Windows.Forms.ComboBox cbPorts;
        private System.Windows.Forms.Button btnFiles;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ComboBox cbPortSpeed;
        private System.Windows.Forms.NumericUpDown udGWidth;
        private System.Windows.Forms.TextBox tbTextIn;
        private System.Windows.Forms.NumericUpDown nudYPrimMin;
        private System.Windows.Forms.Button btnSendMessage;
        private System.Windows.Forms.Button btnSendCommand;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbAutoY;
        private System.Windows.Forms.CheckBox cbLineType;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListBox lbLog;
        private System.Windows.Forms.TextBox tbProgram;
        private System.Windows.Forms.Panel pnProgButtons;
        private System.Windows.Forms.Button btnProgUpload;
        private System.Windows.Forms.Button btnProgSave;
        private System.Windows.Forms.Button btnProgLoad;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox texts9;
        private System.Windows.Forms.Label labels9;
        private System.Windows.Forms.TextBox texts8;
        private System.Windows.Forms.Label labels8;
        private System.Windows.Forms.TextBox texts7;
        private System.Windows.Forms.Label labels7;
        private System.Windows.Forms.TextBox texts6;
        private System.Windows.Forms.Label labels6;
        private System.Windows.Forms.TextBox texts5;
        private System.Windows.Forms.Label labels5;
        private System.Windows.Forms.Button btnProgStop;
        private System.Windows.Forms.Button btnProgRun;
        private System.Windows.Forms.Button btnProgDownload;
        private System.Windows.Forms.CheckBox cbStageTextShow;
        private System.Windows.Forms.TextBox tbStage;
        private System.Windows.Forms.TextBox tbTime;
    }
}
