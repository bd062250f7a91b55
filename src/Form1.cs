/*
 * Runs the main window: it reads newline-terminated text lines from a serial device, appends them
 * to a log file, and turns them into chart points, text-box values and log-list entries. It can
 * also replay such a log file, and it can check and upload a small line-numbered program to the
 * device. Each received line goes from serialPort1_DataReceived on the port's thread, through
 * BeginInvoke, into LineReceived on the UI thread, which stamps it, writes it and hands it to
 * showData. Lines starting with '#' go to decodeInfo until SysMessagesDone turns true, and they
 * fill GraphsPos, TextsPos and the series settings through which later data lines are read.
 * resetGraphs clears that shared state before a new session or replay. Upload first runs
 * checkProgLine over every line, then uploadProgram takes the port from the event handler for a
 * synchronous ok-handshake.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.IO;
using System.IO.Ports;

namespace arduino
{
    /// <summary>Collected from user call back methods and used to manipulate UIthread (Form1) objects</summary>
	public partial class Form1 : Form
	{

        /// <summary>
        /// Signature matching LineReceived, so the port thread can queue it on the UI thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void LineReceivedEvent(string data);
        private IContainer components = null;
        /// <summary>
        /// Set while the form closes or a program uploads; serialPort1_DataReceived then skips
        /// reading so it does not consume those lines.
        /// </summary>
        private bool disablePort = false;
        /// <summary>
        /// False during the header phase, when '#' lines describe the layout; it turns true on a
        /// "#s", "##" or "#sysmessagesdone" line, after which lines are read as data.
        /// </summary>
        private bool SysMessagesDone = false;
        /// <summary>
        /// Set by every tbProgram text change and cleared by doProgSave; Application_Idle uses it
        /// to enable the save button.
        /// </summary>
        private bool progChanged = false;
        /// <summary>
        /// Target of doProgSave; an empty value makes Ctrl+S do nothing.
        /// </summary>
        private string progFileName = "";
        /// <summary>
        /// Log file that received lines and reminders are appended to; set when the port opens on a
        /// new file or when a file is replayed.
        /// </summary>
        private string writingFileName = "";
        private String fileName = "";

        /// <summary>
        /// For each of the five series, the index into a ':'-split data line that holds its value;
        /// -1 means the series has no field.
        /// </summary>
        private int[] GraphsPos =   new int[] { -1, -1, -1, -1, -1 };
        /// <summary>
        /// Same mapping for the ten text boxes; filled from "#t" header lines.
        /// </summary>
        private int[] TextsPos =    new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };

        /// <summary>
        /// Header sent through LineReceived each time the port opens. "#g" is series, field, axis p
        /// or s, a value shown in the legend, name and RGB colour; "#t" is box, field and label;
        /// "#o" goes to the oscill window.
        /// </summary>
        private string[] aHeader =  new string[] {
            "#g,0,1,p,15,Напряжение,0,0,255",
            "#g,1,2,s,20,Ток,255,0,0",
            "#t,0,1,U, V",
            "#t,1,2,I, A",
            "#t,2,3,P, Ah ст",
            "#t,3,4,P, Wh ст",
            "#t,4,5,t ст",
            "#t,5,6,t пр",
            "#t,6,7,P, Ah пр",
            "#t,7,8,P, Wh пр",
            "#t,9,9,RAM",
            "#o,10,40,AKB pulse,255,0,0"
        };

        /// <summary>
        /// Per-box statistics that resetGraphs sets back to a minimum of 99999999 and a maximum,
        /// sum and count of 0.
        /// </summary>
        double[] TextMin = new double[] { 99999999, 99999999, 99999999, 99999999, 99999999, 99999999, 99999999, 99999999, 99999999, 99999999};
        double[] TextMax = new double[10];
        double[] TextAcc = new double[10];
        int[] TextCnt = new int[10];

        /// <summary>
        /// Index-addressable views of the designer text boxes and labels, filled in the constructor
        /// so that header fields can pick a box by number.
        /// </summary>
        private TextBox[] TextBoxes = new TextBox[10];
        private Label[] Labels = new Label[10];
        /// <summary>
        /// Second window that receives "#o" header lines and "o" data lines.
        /// </summary>
        private oscill fOscill;

        public Form1()
        {
            InitializeComponent();
            // Application_Idle keeps button states in step with the port and the header phase.
            Application.Idle += Application_Idle;
            // These arrays must be filled before resetGraphs runs, because it clears every box and
            // label through them.
            TextBoxes[0] = texts0;
            TextBoxes[1] = texts1;
            TextBoxes[2] = texts2;
            TextBoxes[3] = texts3;
            TextBoxes[4] = texts4;
            TextBoxes[5] = texts5;
            TextBoxes[6] = texts6;
            TextBoxes[7] = texts7;
            TextBoxes[8] = texts8;
            TextBoxes[9] = texts9;
            Labels[0] = labels0;
            Labels[1] = labels1;
            Labels[2] = labels2;
            Labels[3] = labels3;
            Labels[4] = labels4;
            Labels[5] = labels5;
            Labels[6] = labels6;
            Labels[7] = labels7;
            Labels[8] = labels8;
            Labels[9] = labels9;

            // Created before resetGraphs, which calls deInitOscill on it.
            fOscill = new oscill();

            resetGraphs();

            // The tray icon is shown only while the window is minimized to the tray; see
            // Form1_Resize.
            notifyIcon1.Visible = false;
            notifyIcon1.MouseClick += new MouseEventHandler(notifyIcon1_MouseClick);
            Resize += new EventHandler(Form1_Resize);

            // Placeholder only; btnPort_Click replaces it with the speed chosen in cbPortSpeed.
            serialPort1.BaudRate = 57600;
            // ReadLine splits on LF; a trailing CR is removed later by Trim.
            serialPort1.NewLine = "\n";
            string[] ports = SerialPort.GetPortNames();
            cbPorts.Items.Clear();
            if (ports.Length > 0)
            {
                // Index 0 is always a placeholder, so a real port starts at index 1 and the
                // selection handler can tell the two apart by the "COM" prefix.
                cbPorts.Items.Add("Select Port");

                for (int i = 0; i < ports.GetLength(0); i++)
                {
                    cbPorts.Items.Add(ports[i]);
                }
            }
            else
            {
                cbPorts.Items.Add("No Ports found");
            }

            // A saved port that is no longer present gives IndexOf -1, which Math.Max turns into
            // 0, the placeholder.
            if (Properties.Settings.Default.lastCom != null && Properties.Settings.Default.lastCom.StartsWith("COM"))
                cbPorts.SelectedIndex = Math.Max(0, cbPorts.Items.IndexOf(Properties.Settings.Default.lastCom)); 
            else
                cbPorts.SelectedIndex = 0;


            // The saved speed is used only if it is one of the listed rates; otherwise 9600 is
            // chosen.
            if (Properties.Settings.Default.lastComSpeed != null && cbPortSpeed.Items.IndexOf(Properties.Settings.Default.lastComSpeed) >= 0)
                cbPortSpeed.SelectedIndex = cbPortSpeed.Items.IndexOf(Properties.Settings.Default.lastComSpeed); 
            else
                cbPortSpeed.SelectedIndex = cbPortSpeed.Items.IndexOf("9600");

            // The saved width is clamped to 1..3, inside the control's own range of 1..4.
            udGWidth.Value = Math.Min(3, Math.Max(1, Properties.Settings.Default.udGWidth));
            nudYPrimMin.Value = Properties.Settings.Default.nudYPrimMin;

            // Yellow cursors and zoomable, scrollable axes let the user select a range on either
            // axis to zoom in.
            chart1.ChartAreas[0].CursorX.LineColor = Color.Yellow;
            chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
            chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;

            chart1.ChartAreas[0].CursorY.LineColor = Color.Yellow;
            chart1.ChartAreas[0].CursorY.IsUserEnabled = true;
            chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
            chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
            chart1.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = true;

            // resetGraphs has just checked cbAutoY, so this normally takes the automatic (NaN)
            // branch.
            if (cbAutoY.Checked)
                chart1.ChartAreas[0].AxisY.Minimum = Double.NaN;
            else
                chart1.ChartAreas[0].AxisY.Minimum = (double)nudYPrimMin.Value;

            for (int i = 0; i < chart1.Series.Count; i++)
            {
                // "#VAL" is the chart keyword that shows the hovered point's Y value.
                chart1.Series[i].ToolTip = "#VAL";
                chart1.Series[i].BorderWidth = (int)udGWidth.Value;
            }
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // Skipped while minimized, because the window is then hidden in the tray.
            if (WindowState == FormWindowState.Minimized) return;
            // An image can be saved only when at least one series has been enabled by a "#g"
            // header.
            btnSave.Enabled = chart1.Series[0].Enabled || chart1.Series[1].Enabled || chart1.Series[2].Enabled
                || chart1.Series[3].Enabled || chart1.Series[4].Enabled;
            btnProgSave.Enabled = progChanged && tbProgram.Text.Length > 0;
            // Program buttons need an open port and a finished header phase, so the device has
            // finished its start-up lines.
            btnProgStop.Enabled = btnProgRun.Enabled = btnProgDownload.Enabled = btnProgUpload.Enabled = serialPort1.IsOpen && SysMessagesDone;
        }

        void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= Application_Idle;
            if (serialPort1.IsOpen)
            {
                // The flag is set before Close so that a late DataReceived event skips ReadLine
                // instead of reading from a closing port.
                disablePort = true;
                serialPort1.Close();
            }
        }

        void Form1_Resize(object sender, System.EventArgs e)

        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Minimizing hides the window and the oscill window and leaves only the tray icon;
                // any exception from the second window is swallowed so the hide still happens.
                Hide();
                try { fOscill.WindowState = FormWindowState.Minimized; fOscill.Hide(); } catch { }
                notifyIcon1.Visible = true;
            }
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // No reading while disablePort is set or the port is closed; the bytes stay in the
            // port buffer.
            if (disablePort || !serialPort1.IsOpen){}else
            {
                try
                {
                    // The event runs on a secondary thread; ReadLine blocks until "\n", and
                    // BeginInvoke queues the trimmed line for the UI thread without waiting for
                    // it.
                    string line = serialPort1.ReadLine();
                    LineReceivedEvent lineReceived = new LineReceivedEvent(LineReceived);
                    this.BeginInvoke(lineReceived, new object[] { line.Trim() });
                }catch(Exception err){ MessageBox.Show(err.Message); }
            }
        }

        /* 
        Формат файла
        -что угодно до первого # как комментарий
        #text,0,1,строка
        #graph,0,1,p,15,Напряжение,0,0,255

        Обобщенный формат строки
        <datetime>:g:<float strings>     (ног для графика , если в исходном потоке есть другие строки с таким кодом
        <datetime>:t:<text strings      (ног для текстового бокса , если 
        <datetime>:m:<message    (message для списка, можно писать в файл, как есть
        <datetime>:h:<team    (debug для списка, можно писать в файл, как есть, маркирован кодом "h"
        <datetime>:b:<stage started    (переход на начало стадии для списка, можно писать в файл, как есть
        <datetime>:e:<stage end    (переход на конец стадии для списка, можно писать в файл, как есть
        <datetime>:c:<pulse check    Измерение в силовой стадии для списка, можно писать в файл, как есть
        <datetime>:s:<program finished    (финиш для списка, можно писать в файл, как есть
        */
        private void LineReceived(string data)
        {
            DateTime dt = DateTime.Now;
            bool writeData = true;
            textBox1.Text = data;
            if (data.Length > 0)
            {
                // Device lines get the local time prepended, with every ':' replaced by '|' so ':'
                // stays the field separator; a time part 13:45:10 becomes 13|45|10, and showData
                // turns it back. '#' header lines are stored without a stamp.
                if (!data.StartsWith("#"))
                {
                    // Lines starting "c:" (checks during a power stage) are shown but never
                    // written to the file.
                    writeData = !data.StartsWith("c:");
                    data = dt.ToString().Replace(":", "|") + ":" + data;
                }
                // The file is opened for append and closed for each line, so every line is on disk
                // once this call returns.
                using (System.IO.StreamWriter s = File.AppendText(writingFileName))
                {
                    // On "##" the full default header is written again just before the marker, so
                    // the file carries field mappings ahead of the data that follows, and each
                    // header line also passes through showData.
                    if (data == "##") // начало новой сессии (во избежание внезапного перезапуска)
                    {
                        for (int i = 0; i < aHeader.Length; i++)
                        {
                            s.WriteLine(aHeader[i]);
                            showData(aHeader[i]);
                        }
                    }
                    if (writeData)
                        s.WriteLine(data);
                }
            }
            // Runs after the file write for every line, including an empty one, which showData
            // ignores.
            showData(data);
        }

        private void decodeInfo(string data)
        {
            // заголовочная информация
            // для графика    #graph , x, y, type , len , name, red , green , blue 
            // для текста     #text , x, y , name 
            DateTime dt = DateTime.Now;
            // Each header line is listed in the log with the local time before it is parsed.
            lbLog.SelectedIndex = lbLog.Items.Add(dt.ToString() + ": " + data);

            // Header fields are comma-separated; the type code is compared case-insensitively.
            string[] split = data.Split(',');
            switch (split[0].ToLower())
            {  // "graph" = "g" или "text" = "t" или ##
                case "#t":
                case "#text":
                    if (split.Length >= 4)
                    {
                        // Convert.ToInt16 throws on non-numeric text, and a box number above 9
                        // indexes past the arrays; neither is caught here.
                        int pos = Convert.ToInt16(split[1]);
                        int len = Convert.ToInt16(split[2]);
                        // The field number counts from 1 among the values after the code, and +1
                        // maps it into the ':'-split line, where index 0 is the stamp and index 1
                        // the code. For example, "#t,0,1,U, V" gives TextsPos[0] = 2 and the label
                        // "U,  V", because any extra comma parts are joined back with ", ".
                        int dst = len + 1;
                        TextsPos[pos] = dst;
                        Labels[pos].Text = split[3];
                        for (int i = 4; i < split.Length; i++)
                        {
                            Labels[pos].Text += ", " + split[i];
                        }
                    }
                    break;
                case "#g":
                case "#graph":
                    // Graph headers need exactly nine fields; any other count is ignored without a
                    // message.
                    if (split.Length == 9){
                        int pos = Convert.ToInt16(split[1]);
                        int dst = Convert.ToInt16(split[2]);
                        double gl;
                        // The '.'-to-',' form is tried first, then the raw text, so either decimal
                        // separator can parse, depending on the current culture.
                        try
                            {gl = Convert.ToDouble(split[4].Replace(".", ","));}
                        catch
                            {gl = Convert.ToDouble(split[4]);}

                        // For example, "#g,0,1,p,15,Напряжение,0,0,255" gives GraphsPos[0] = 2 and
                        // enables series 0 in blue with the legend "Напряжение, 15" on the primary
                        // axis; "s" in the fourth field moves a series to the secondary Y axis.
                        // dst is reused for the red component.
                        GraphsPos[pos] = dst + 1; //+1 так как дата
                        dst = Convert.ToInt16(split[6]);
                        int grn = Convert.ToInt16(split[7]);
                        int blu = Convert.ToInt16(split[8]);
                        chart1.Series[pos].Enabled = true;
                        chart1.Series[pos].Color = Color.FromArgb(dst, grn, blu);
                        chart1.Series[pos].LegendText = split[5] + ", " + split[4];
                        chart1.Series[pos].ToolTip = split[5] + ": #VAL";
                        chart1.Series[pos].YAxisType = (split[3] == "s" ? AxisType.Secondary : AxisType.Primary);
                    }
                    break;
                case "#o":
                case "#oscill":
                    // #o,10,40,AKB pulse,255,0,0
                    fOscill.initOscill(data, writingFileName);
                    showOscill();
                    break;
                case "#s":
                case "##":
                case "#sysmessagesdone":
                    // Ends the header phase; from now on showData reads lines as data, and the
                    // program buttons can be enabled.
                    SysMessagesDone = true;
                    break;
                default:
                    break;
            }
        }

        private void showOscill()
        {
            fOscill.Show();
            // A minimized window is restored first so that BringToFront has a visible effect.
            if (fOscill.WindowState == FormWindowState.Minimized) fOscill.WindowState = FormWindowState.Normal;
            fOscill.BringToFront();
        }

        double avg = 0;
        int cnt = 0;
        private void showData(String data)
        { // формат данных
            // Until the header phase ends, '#' lines go to decodeInfo and all other lines are
            // dropped.
            if (data.StartsWith("#") && !SysMessagesDone){ decodeInfo(data); return; } // ждем описания графиков

            // After it ends, header lines contain no ':' and fall out at the length check below.
            if (SysMessagesDone)
            {
                // Data lines have the form stamp:code:fields..., split on ':'; lines with fewer
                // than three parts are ignored.
                String[] split = data.Split(':');
                if (split.Length < 3) return; // чтобы не глючил при неверном формате
                String stageMessage = "";
                // t is the stamp with its ':' restored; tbTime shows the part after the first
                // space, and the space becomes a newline so X-axis labels take two lines.
                string t = split[0].Replace("|", ":");
                tbTime.Text = t.Substring(t.IndexOf(" ") + 1);
                t = t.Replace(" ", "\n");
                switch (split[1])
                {
                    case "g":
                        // A "g" line fills every text box whose mapped field lies inside the line;
                        // boxes 4 and 5 carry '|' in place of ':' so that their times survive the
                        // split.
                        for (int i = 0; i < TextBoxes.Length; i++)
                        {
                            if (TextsPos[i] >= 0 && TextsPos[i] < split.Length)
                            {
                                if (i >= 4 && i <= 5) // время стадии и программы (восстанавливаем ':')
                                    TextBoxes[i].Text = split[TextsPos[i]].Replace("|",":");
                                else
                                    TextBoxes[i].Text = split[TextsPos[i]];
                            }
                        }
                        // графики
                        for (int i = 0; i < chart1.Series.Count; i++)
                        {
                            if (chart1.Series[i].Enabled) { 
                                // Only enabled series whose field exists in this line get a point.
                                if (GraphsPos[i] > 0 && GraphsPos[i] < split.Length)
                                {
                                    // Only enabled series whose field is in the line are read; a
                                    // value that fails to parse throws out of showData.
                                    double value = Convert.ToDouble(split[GraphsPos[i]].Replace('.', ','));
                                    // The legend keeps its text up to the first comma and appends
                                    // the latest value, so "Напряжение, 15" becomes the name, a
                                    // comma and the current reading.
                                    chart1.Series[i].LegendText = chart1.Series[i].LegendText.Substring(0, chart1.Series[i].LegendText.IndexOf(",") + 1) + value.ToString();
                                    // The X value is the stamp string, and the series are
                                    // X-indexed, so a point's position equals its index; strip
                                    // lines rely on that.
                                    chart1.Series[i].Points.AddXY(t, value);
                                }
                            }
                        }
                        break;
                    case "o":
                        // The whole line, stamp included, goes to the oscill window.
                        fOscill.showData(data);
                        break;
                    case "m":
                        // The message is joined back with ':' because the split removed any colons
                        // inside it.
                        stageMessage = split[2];
                        for (int i = 3; i < split.Length; i++) stageMessage += ":" + split[i];
                        lbLog.SelectedIndex = lbLog.Items.Add(t.Replace("\n", " ") + ": " + stageMessage);
                        break;
                    case "h": // log
                        // Only the text up to the next ':' is kept for "h" lines.
                        stageMessage = split[2];
                        lbLog.SelectedIndex = lbLog.Items.Add(t.Replace("\n", " ") + ": cmd: " + stageMessage);
                        break;
                    case "b":
                        stageMessage = split[2];
                        for (int i = 3; i < split.Length; i++) stageMessage += ":" + split[i];
                        // A blank entry separates stages in the log.
                        lbLog.SelectedIndex = lbLog.Items.Add("");
                        lbLog.SelectedIndex = lbLog.Items.Add(t.Replace("\n", " ") + ": стадия начата: " + stageMessage);
                        // The box shows the text after the first space, and the tooltip shows the
                        // full stage text.
                        tbStage.Text = stageMessage.Substring(stageMessage.IndexOf(" ") + 1);
                        toolTip1.SetToolTip(tbStage, stageMessage);
                        // маркировка вертикальной линией начала импульса
                        if (stageMessage.Contains(":M")) // импульс или в зарядку или в разрядку
                        {
                            StripLine strp = new StripLine();
                            strp.IntervalOffsetType = DateTimeIntervalType.Number;
                            strp.StripWidthType = DateTimeIntervalType.Number;
                            strp.IntervalOffset = chart1.Series[0].Points.Count; // позиция начала
                            strp.BackColor = Color.FromArgb(240, 255, 255);
                            strp.StripWidth = 5; // растет по мере поступления данных
                            chart1.ChartAreas[0].AxisX.StripLines.Add(strp); // создали и теперь "растим" ширину
                        }
                        // The current last point of series 0 is marked with a diamond when a stage
                        // starts; at least two points are needed.
                        if (chart1.Series[0].Points.Count > 1)
                        {
                            chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].MarkerStyle = MarkerStyle.Diamond;
                            chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].MarkerSize = 7;
                        }
                        break;
                    case "e":
                        stageMessage = split[2];
                        for (int i = 3; i < split.Length; i++) stageMessage += ":" + split[i];
                        lbLog.SelectedIndex = lbLog.Items.Add(t.Replace("\n", " ") + ": стадия завершена: " + stageMessage);
                        tbStage.Text = "";
                        toolTip1.SetToolTip(tbStage, "");
                        // The end of a stage is marked with a circle on the last point.
                        if (chart1.Series[0].Points.Count > 1)
                        {
                            chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].MarkerStyle = MarkerStyle.Circle;
                            chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].MarkerSize = 7;
                        }
                        // маркировка вертикальной линией конца входного или выходного потока
                        if (stageMessage.Contains(":M") && chart1.ChartAreas[0].AxisX.StripLines.Count > 0)
                        {
                            // The newest strip is closed: its width is the number of points since
                            // its start, at least 1, so a strip starting at 120 with 480 points
                            // now is 360 wide. It is labelled with the stage text after the first
                            // space, rotated.
                            StripLine l = chart1.ChartAreas[0].AxisX.StripLines[chart1.ChartAreas[0].AxisX.StripLines.Count-1];
                            l.StripWidth = Math.Max(1,chart1.Series[0].Points.Count - l.IntervalOffset);
                            if (cbStageTextShow.Checked)
                            {
                                l.ForeColor = Color.FromArgb(30,30,30);
                            }
                            else
                            {   
                                // With labels hidden, the text takes the first strip's back
                                // colour; every strip uses the same back colour, so the text
                                // blends in.
                                l.ForeColor = chart1.ChartAreas[0].AxisX.StripLines[0].BackColor;
                            }
                            l.TextAlignment = StringAlignment.Far;
                            l.TextLineAlignment = StringAlignment.Near;
                            l.Text = stageMessage.Substring(stageMessage.IndexOf(" ") + 1);
                            l.TextOrientation = TextOrientation.Rotated270;
                            l.Font = new Font("Times New Roman", 12f, FontStyle.Italic);
                        }
                        break;
                    case "c":
                        stageMessage = split[2];
                        for (int i = 3; i < split.Length; i++) stageMessage += ":" + split[i];
                        // If the last log entry is already a check line, it is overwritten, so
                        // repeated checks keep a single line.
                        if (lbLog.Items.Count > 0 && lbLog.Items[lbLog.Items.Count - 1].ToString().Contains("проверка"))
                        {
                            lbLog.Items[lbLog.Items.Count - 1] = t.Replace("\n", " ") + ": проверка в силовой стадии: " + stageMessage;
                        }else {
                            lbLog.SelectedIndex = lbLog.Items.Add(t.Replace("\n", " ") + ": проверка в силовой стадии: " + stageMessage);
                        }
                        break;
                    case "s":
                        stageMessage = split[2];
                        for (int i = 3; i < split.Length; i++) stageMessage += ":" + split[i];
                        lbLog.SelectedIndex = lbLog.Items.Add("");
                        lbLog.SelectedIndex = lbLog.Items.Add(t.Replace("\n", " ") + ": программа завершена: " + stageMessage);
                        // When the program finishes, the last point gets a diamond and the finish
                        // message as its label.
                        if (chart1.Series[0].Points.Count > 1)
                        {
                            chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].MarkerStyle = MarkerStyle.Diamond;
                            chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].MarkerSize = 7;
                            chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].Label = stageMessage;
                        }
                        break;
                    default:
                        break;
                 }
            }
        }

        private void btnFiles_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Reset first, so that the header lines in the file define the mappings again.
                resetGraphs();
                fileName = openFileDialog1.FileName;
                String shortFName = openFileDialog1.FileName.Substring(openFileDialog1.FileName.LastIndexOf('\\') + 1);
                Text = "ИС-1 чтение из [" + shortFName + "]";
                // The replayed file becomes the write target, so opening the port afterwards
                // offers to append to it.
                writingFileName = openFileDialog1.FileName;
                System.IO.StreamReader file = new System.IO.StreamReader(writingFileName);
                try
                {
                    while (!file.EndOfStream)
                    {
                        // Lines go straight to showData, not LineReceived, so nothing is written
                        // back; DoEvents keeps the window painting during long files.
                        showData(file.ReadLine());
                        Application.DoEvents();
                    }
                    // A replay started from the tray brings the window back when it finishes.
                    if (WindowState == FormWindowState.Minimized){
                        Show();
                        WindowState = FormWindowState.Normal;
                        notifyIcon1.Visible = false;
                    }
                }
                finally { file.Close(); }
            }
        }

        private void notifyIcon1_MouseClick(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            // Exceptions from the oscill window are swallowed so that the main window is still
            // restored.
            try{
                fOscill.Show();
                fOscill.WindowState = FormWindowState.Normal;
            }catch { }
            notifyIcon1.Visible = false;
        }

        private void resetGraphs()
        {
            // Restarts the header phase: series stay disabled until a "#g" line enables them
            // again, and strip lines, text mappings, labels and the log are cleared.
            SysMessagesDone = false;
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                chart1.Series[i].Points.Clear();
                chart1.Series[i].Enabled = false;
                GraphsPos[i] = -1;
            }
            chart1.ChartAreas[0].AxisX.StripLines.Clear();
            for (int i = 0; i < TextBoxes.Length; i++)
            {
                TextBoxes[i].Text = "";
                TextsPos[i] = -1;
                TextMin[i] = 99999999;
                TextMax[i] = TextAcc[i] = TextCnt[i] = 0;
                Labels[i].Text = "";
            }
            lbLog.Items.Clear();
            // Checking the box raises cbAutoY_CheckedChanged when it changes, which sets the Y
            // minimum to automatic.
            cbAutoY.Checked = true;
            fOscill.deInitOscill();
        }

        private void btnPort_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
                this.Text = "Зарядка ИС-1";
                // The selection handler is reused to set the button text back to open and to
                // enable the combos again, which through cbPorts_EnabledChanged also enables file
                // replay.
                cbPorts_SelectedValueChanged(sender, e);
                tbTextIn.Enabled = false;
                btnSendCommand.Enabled = false;
                btnSendMessage.Enabled = false;
            }
            else
            {
                try
                {
                    // A new file is started when no file is current or the user answers Yes; its
                    // name is the port name, '-', a yy.MM.dd HH.mm.ss stamp and ".ис1". No keeps
                    // appending to the current file without a reset.
                    if (writingFileName.Length == 0 || 
                        MessageBox.Show("Открыт файл\n" + (writingFileName.LastIndexOf("\\") >= 0 ? 
                          writingFileName.Substring(writingFileName.LastIndexOf("\\")) : 
                          writingFileName ) + "\nПродолжить запись или\n\ncоздать новый файл?", "Cоздать новый файл?", MessageBoxButtons.YesNo) == DialogResult.Yes ) 
                    {    writingFileName = serialPort1.PortName + "-" + DateTime.Now.ToString("yy.MM.dd HH.mm.ss") + ".ис1";
                        resetGraphs();
                    }
                    // The speed comes from the selected item; an empty selection throws and ends
                    // in the catch below.
                    serialPort1.BaudRate = Convert.ToInt32(cbPortSpeed.SelectedItem.ToString());
                    serialPort1.Open();
                    this.Text = "ИС-1 запись в [" + writingFileName + "]";
                    // Disabling cbPorts also disables btnFiles through cbPorts_EnabledChanged, so
                    // no replay can run during recording.
                    cbPortSpeed.Enabled = cbPorts.Enabled = false;
                    tbTextIn.Enabled = true;
                    btnSendCommand.Enabled = true;
                    btnSendMessage.Enabled = true;
                    btnPort.Text = "Закрыть";
                    // Port and speed are saved as the defaults for the next start.
                    Properties.Settings.Default.lastCom = serialPort1.PortName;
                    Properties.Settings.Default.lastComSpeed = serialPort1.BaudRate.ToString();
                    Properties.Settings.Default.Save();
                    do { } while (!serialPort1.IsOpen);
                    // The default header and then "##" are written and decoded as if the device
                    // had sent them, which ends the header phase.
                    for (int i = 0; i < aHeader.Length; i++)
                        LineReceived(aHeader[i]);
                    LineReceived("##");
                }
                catch (Exception ex)
                {
                    // Any failure, such as a busy port, is only shown; settings applied before the
                    // failure remain.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void cbPorts_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only items starting with "COM" are ports; a placeholder disables the open button.
            if (cbPorts.SelectedItem != null && cbPorts.SelectedItem.ToString().StartsWith("COM"))
            {
                serialPort1.PortName = cbPorts.SelectedItem.ToString();
                btnPort.Text = "Открыть";
                btnPort.Enabled = true;
                cbPortSpeed.Enabled = cbPorts.Enabled = true;
            }
            else
            {
                btnPort.Enabled = false;
            }
        }

        private void cbPorts_EnabledChanged(object sender, EventArgs e)
        {
            // File replay is available only while port selection is, that is while the port is
            // closed.
            btnFiles.Enabled = cbPorts.Enabled;
        }

        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|GIF (*.gif)|*.gif";
            // FilterIndex is 1-based, so PNG is preselected.
            sfd.FilterIndex = 3;
            sfd.RestoreDirectory = true;
            sfd.FileName = DateTime.Now.ToString("yy.MM.dd HH.mm.ss");
            ChartImageFormat ImageType;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Bmp is the default when no extension matches; EndsWith is case-sensitive, so
                // ".PNG" also gives Bmp.
                ImageType = ChartImageFormat.Bmp;
                if (sfd.FileName.EndsWith("bmp"))
                {
                    ImageType = ChartImageFormat.Bmp;
                }
                else if (sfd.FileName.EndsWith("jpg"))
                {
                    ImageType = ChartImageFormat.Jpeg;
                }
                else if (sfd.FileName.EndsWith("gif"))
                {
                    ImageType = ChartImageFormat.Gif;
                }
                else if (sfd.FileName.EndsWith("png"))
                {
                    ImageType = ChartImageFormat.Png;
                }
                chart1.SaveImage(sfd.FileName, ImageType);
            }
        }
            
        private void tbDropLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace (8) and tab pass through; every other key is swallowed.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == '\t') return;
            e.Handled = true;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Form2 f2 = new Form2();
            f2.StartPosition = FormStartPosition.CenterScreen;
            f2.Show();
        }

        private void udGWidth_ValueChanged(object sender, EventArgs e)
        {
            // Applies the width to all five series and saves it as the default.
            for (int i = 0; i < chart1.Series.Count; i++)
                chart1.Series[i].BorderWidth = (int)udGWidth.Value;
                
            Properties.Settings.Default.udGWidth = (int)udGWidth.Value;
            Properties.Settings.Default.Save();
        }

        private void sendCommand()
        {
            // WriteLine adds NewLine "\n"; the box is then cleared.
            serialPort1.WriteLine(tbTextIn.Text);
            tbTextIn.Text = "";
        }

        private void sendMessage()
        {
            DateTime dt = DateTime.Now;
            // Stored as an "m" line with a "hands: " prefix, so a replay lists it like a device
            // message; the on-screen entry keeps the plain time.
            String data = ":m:hands: " + tbTextIn.Text;
            lbLog.SelectedIndex = lbLog.Items.Add(dt.ToString() + ": hands: " + tbTextIn.Text);
            data = dt.ToString().Replace(":", "|") + data;
            // Appends to writingFileName, which is set whenever the send buttons are enabled,
            // because they are enabled only after the port opens.
            using (System.IO.StreamWriter s = File.AppendText(writingFileName))
            {
                s.WriteLine(data);
            }
            tbTextIn.Text = "";
        }

        private void tbTextIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with text, or '\n' (the character Ctrl+Enter gives), triggers sending.
            if ((e.KeyChar == '\r' && tbTextIn.Text.Length > 0) || e.KeyChar == '\n')
            {
                tbTextIn.Text = tbTextIn.Text.Trim();
                // A "c:" prefix, in either case, is stripped and the rest is sent to the device.
                if (tbTextIn.Text.StartsWith("c:", StringComparison.OrdinalIgnoreCase))
                {
                    tbTextIn.Text = tbTextIn.Text.Substring(2).Trim();
                    sendCommand();
                }else{
                    // Holding Ctrl sends a command; a plain Enter stores a reminder.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        sendCommand();
                    }else{
                        sendMessage();
                    }
                }
                // Marking the key handled stops the text box from acting on Enter.
                e.Handled = true;
            }
        }

        private void nudYPrimMin_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the minimum at least 1 below the axis maximum; assigning Value here raises
            // this handler again only if the value changed.
            nudYPrimMin.Value = Math.Min(nudYPrimMin.Value, (int)chart1.ChartAreas[0].AxisY.Maximum-1); // assert
            chart1.ChartAreas[0].AxisY.Minimum = (double)nudYPrimMin.Value;
            Properties.Settings.Default.nudYPrimMin = (int)chart1.ChartAreas[0].AxisY.Minimum;
            Properties.Settings.Default.Save();
        }

        private void btnSendCommand_Click(object sender, EventArgs e)
        {
            sendCommand();
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            sendMessage();
        }

        private void cbLineType_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLineType.Checked)
            {   // спайн
                for (int i = 0; i < chart1.Series.Count; i++)
                {
                    chart1.Series[i].ChartType = SeriesChartType.Spline;
                }
            }else // линия
            {   // основной - линия
                // Series 0 goes back to Line and the others to FastLine, as the designer sets
                // them.
                chart1.Series[0].ChartType = SeriesChartType.Line;
                // остальные - фастлайн
                for (int i = 1; i < chart1.Series.Count; i++)
                {
                    chart1.Series[i].ChartType = SeriesChartType.FastLine;
                }
            }
        }

        private void cbAutoY_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAutoY.Checked)
            {
                // NaN lets the chart choose the minimum; the manual control is disabled meanwhile.
                chart1.ChartAreas[0].AxisY.Minimum = Double.NaN;
                nudYPrimMin.Enabled = false;
            }
            else
            {
                nudYPrimMin.Enabled = true;
                // The manual minimum is kept at least 5 below the current maximum.
                nudYPrimMin.Value = (int)Math.Min((double)nudYPrimMin.Value, chart1.ChartAreas[0].AxisY.Maximum - 5);
                Double axMin = (double)nudYPrimMin.Value;
                try
                {
                    chart1.ChartAreas[0].AxisY.Minimum = axMin;
                }
                catch (Exception ) // переполнение - включаем автоматику!
                {
                    // If the chart rejects the value, automatic scaling is switched back on.
                    chart1.ChartAreas[0].AxisY.Minimum = Double.NaN;
                    nudYPrimMin.Enabled = false;
                }
            }
        }

        private int syntaxError(string msg, int lineIndex)
        {
            // Returns -1 so callers can return its result directly; the number shown is whatever
            // the caller passes, which after the key is parsed is the stage key.
            MessageBox.Show(msg+"\nСтрока "+lineIndex.ToString());
            return -1;
        }
        private bool waitForOk()
        {
            // Reads up to 20 lines; with uploadProgram's 5000 ms timeout this can block the UI
            // thread for about 100 s.
            int tries = 0;
            while (tries < 20)
            {
                try
                {
                    string ok = serialPort1.ReadLine().Replace("\r", "");
                    if (ok.Length > 0)
                    {
                        lbLog.SelectedIndex = lbLog.Items.Add("OK: " + ok);
                        // Any line beginning "ok" confirms; other non-empty lines are logged and
                        // use up a try.
                        if (ok.StartsWith("ok")) return true;
                    }
                }
                catch (TimeoutException ){ lbLog.SelectedIndex = lbLog.Items.Add("Вместо ока TimeoutException"); }
                tries++;
            }
            return false;
        }

        private void uploadProgram()
        { // очищает память и загружает программу
            // The caller's timeout is saved so the finally block can restore it.
            int oldReadTimeout = serialPort1.ReadTimeout;
            if (!serialPort1.IsOpen) return;
            try
            {
                // The handler is detached and disablePort set so the event path does not consume
                // the ok replies that waitForOk reads here.
                disablePort = true;
                serialPort1.DataReceived -= serialPort1_DataReceived;
                serialPort1.ReadTimeout = 5000;
                try
                {
                    // The handshake is "#" to reset, "^" to start, one numbered line per command,
                    // then "$" to end, each awaiting an ok.
                    serialPort1.WriteLine("#"); // сброс предыдущей программы
                    if (!waitForOk()) throw new Exception("Нет подтверждения сброса");
                    lbLog.SelectedIndex = lbLog.Items.Add("Сброс подтверждён");
                    serialPort1.WriteLine("^"); // начало программы
                    if (!waitForOk()) throw new Exception("Нет подтверждения начала программы");
                    lbLog.SelectedIndex = lbLog.Items.Add("Начало программы подтверждено");
                    // Counts only lines actually sent, starting at 0.
                    int proper_key = 0; // нумерация строк начинается с 0
                    for (int i = 0; i < tbProgram.Lines.Length; i++)
                    {
                        // Spaces and '#' comments are removed, so
                        // "10:MD80,2500;I0,0.0;V11.90,14.60 # зарядка" is sent as
                        // "0@10:MD80,2500;I0,0.0;V11.90,14.60".
                        string cmd = tbProgram.Lines[i].Replace(" ", "");
                        int idx = cmd.IndexOf("#");
                        if (idx >= 0)
                        {
                            cmd = cmd.Substring(0, idx);
                        }
                        if (cmd.Length > 0)
                        {
                            lbLog.SelectedIndex = lbLog.Items.Add("");
                            lbLog.SelectedIndex = lbLog.Items.Add("sending " + proper_key.ToString() + "@" + cmd);
                            serialPort1.WriteLine((proper_key) + "@" + cmd);
                            if (!waitForOk()) throw new Exception("Нет подтверждения строки " + cmd);
                            proper_key++;
                        }
                    }
                    serialPort1.WriteLine("$"); 
                    if (!waitForOk()) throw new Exception("Нет подтверждения окончания программы");
                } catch (Exception ex){
                    // The first missing ok stops the upload and shows its message.
                    MessageBox.Show(ex.Message);
                }
            }
            finally{ 
                // Always restores the timeout, the flag and the handler, even after a failure.
                serialPort1.ReadTimeout = oldReadTimeout; 
                disablePort = false; 
                serialPort1.DataReceived += serialPort1_DataReceived; 
            }
              
        }

        // -2 - пустая строка
        // -1 - ошибка в строке
        // если не меньше нуля - ID успешно отсинтаксированной строки
        // синтаксис линии состоит из ключа, заканчивающегося значком ":" и текста инструкций
        // текст инструкций делится по символу ";" на части. Первый символ части - мнемоника, далее - значения.
        // числа с плавающей точкой должны быть написаны через точку
        // в каждой части можно указать только одни значения и соответствующую мнемонику
        private int checkProgLine(int lineIndex)
        {
            // Spaces are removed and anything after '#' is a comment, the same way uploadProgram
            // strips lines.
            string cmd = tbProgram.Lines[lineIndex].Replace(" ", "");
            int idx = cmd.IndexOf("#");
            if (idx >= 0)
            {
                cmd = cmd.Substring(0, idx);
            }
            // A blank or comment-only line returns -2 without a message.
            if (cmd.Length == 0) return -2;

            idx = cmd.IndexOf(':');
            // The key is the text before ':' and must fit a 16-bit signed integer.
            if (idx < 0) return syntaxError("Отсутствует номер стадии", lineIndex);
            int key;
            try
            {
                key = Convert.ToInt16(cmd.Substring(0, idx));
            }
            catch (Exception ex)
            {
                return syntaxError("Ошибка преобразования цифр в строке\n" + ex.Message, lineIndex);
            }

            try
            {
                cmd = cmd.Substring(idx + 1);
                // The first character after ':' is the stage letter; "10:" with nothing after it
                // throws here and is reported by the catch below.
                string stage = cmd.Substring(0, 1);
                cmd = cmd.Substring(1);
                // The rest splits on ';' into parts, each a code letter followed by
                // comma-separated values.
                string[] parts = cmd.Split(';');
                switch (stage)
                {
                    // For example, "MD80,2500;I0,0.0;V11.90,14.60" sets pulseA 80 and pulseB 2500,
                    // currentA 0 and currentB 0.0, and voltA 11.90 and voltB 14.60, so both checks
                    // below pass.
                    case "M":
                        {
                            double voltA = double.NaN, voltB = double.NaN;       // V
                            double timeA = double.NaN, timeB = double.NaN;       // T
                            double pulseA = double.NaN, pulseB = double.NaN;     // U, D
                            double currentA = double.NaN, currentB = double.NaN; // I, O
                            int gotoKey;
                            for (int i = 0; i < parts.Length; i++)
                            {
                                // Empty parts, such as after a trailing ';', are skipped.
                                if (parts[i].Length == 0) continue;
                                string code = parts[i].Substring(0, 1);
                                parts[i] = parts[i].Substring(1);
                                string[] values = parts[i].Split(',');
                                if (code == "G")
                                {
                                    // "G" takes one value and every other code exactly two.
                                    if (values.Length != 1) return syntaxError("В части «G» проблема с цифрой", key);
                                }
                                else
                                {
                                    if (values.Length != 2) return syntaxError("В части «" + code + "» проблема с цифрой", key);
                                }
                                switch (code)
                                {
                                    case "U":
                                    case "D":
                                        // For U/D and I/O the first value is an integer and the
                                        // second a decimal; T is the reverse.
                                        pulseA = Convert.ToInt16(values[0]);
                                        pulseB = Convert.ToDouble(values[1].Replace('.', ','));
                                        break;
                                    case "I":
                                    case "O":
                                        currentA = Convert.ToInt16(values[0]);
                                        currentB = Convert.ToDouble(values[1].Replace('.', ','));
                                        break;
                                    case "V":
                                        voltA = Convert.ToDouble(values[0].Replace('.', ','));
                                        voltB = Convert.ToDouble(values[1].Replace('.', ','));
                                        break;
                                    case "T":
                                        timeA = Convert.ToDouble(values[0].Replace('.', ','));
                                        timeB = Convert.ToInt16(values[1]);
                                        break;
                                    case "G":
                                        gotoKey = Convert.ToInt16(values[0]);
                                        break;
                                    default:
                                        return syntaxError("Неопознанный код в стадии «M»\nМожет быть U, D,   I, O,   V, T,   G", key);
                                }
                            }
                            // A stage needs pulse or current settings, and below, a voltage or
                            // time stop condition.
                            if (double.IsNaN(pulseA) && double.IsNaN(pulseB) && double.IsNaN(currentA) && double.IsNaN(currentB))
                                return syntaxError("Пустая стадия «M»\nНет параметров ни для импульсов ни для постоянного тока", key);
                            if (double.IsNaN(voltA) && double.IsNaN(voltB) && double.IsNaN(timeA) && double.IsNaN(timeB))
                                return syntaxError("Безконечная стадия «M»\nНет параметров ни для остановки по напряжению ни по наклону", key);
                            return key;
                        }
                    case "W":
                        {
                            // The first part is an integer pause, as in "20:W3600"; an optional
                            // second part must be "G" followed by a number.
                            int pause = Convert.ToInt16(parts[0]);
                            if (parts.Length > 1 && parts[1].Length > 0)
                            {
                                if (parts[1].Substring(0, 1) == "G")
                                {
                                    int gotoKey = Convert.ToInt16(parts[1].Substring(1));
                                }
                                else return syntaxError("Нераспознанная мнемоника «" + parts[1].Substring(0, 1) + "»", key);
                            }
                            return key;
                        }
                    case "?":
                        {
                            // Both a voltage after '>' or '<' and a jump are required, so
                            // "30:?<13.20;G10" gives 13.20 and 10 and returns 30.
                            int gotoKey = -1;
                            double checkVolt = double.NaN;
                            for (int i = 0; i < parts.Length; i++)
                            {
                                if (parts[i].Length == 0) continue;
                                string code = parts[i].Substring(0, 1);
                                parts[i] = parts[i].Substring(1);
                                switch (code)
                                {
                                    case ">":
                                    case "<":
                                        checkVolt = Convert.ToDouble(parts[i].Replace('.', ','));
                                        break;
                                    case "G":
                                        gotoKey = Convert.ToInt16(parts[i]);
                                        break;
                                    default:
                                        return syntaxError("Неопознанный код в стадии «?»\nМожет быть >, <,    L", key);
                                }
                            }
                            if (double.IsNaN(checkVolt)) return syntaxError("Нераспознано проверочное напряжение стадии «?»", key);
                            if (gotoKey < 0) return syntaxError("Нераспознана строка перехода в стадии «?»", key);
                            return key;
                        }
                    case "G":
                        {
                            // The last non-empty part wins, so "70:G10" jumps to 10; a negative
                            // target is rejected.
                            int gotoKey = -1;
                            for (int i = 0; i < parts.Length; i++)
                            {
                                if (parts[i].Length > 0) gotoKey = Convert.ToInt16(parts[i]);
                            }
                            if (gotoKey < 0) return syntaxError("Нераспознана строка перехода в стадии «G»", key);
                            return key;
                        }
                    default:
                        return syntaxError("Неопознанный код стадии\nДолжно быть M, W, ?, G", key);
                }
            }
            catch (Exception ex)
            {
                // Conversion errors anywhere after the key are reported against that key.
                return syntaxError("Ошибка преобразования цифр в строке\n" + ex.Message, key);
            }
        }

        private void btnProgUpload_Click(object sender, EventArgs e)
        {
            // Запуск синтаксического анализата загружаемой программы
            String keys = ":";
            // keys collects accepted keys between colons, such as ":10:20:30:", and a duplicate is
            // found by searching for ":20:".
            int key;
            for (int i = 0; i < tbProgram.Lines.Length; i++)
            {
                key = checkProgLine(i);
                // Keys of 0 and above are accepted; -2 (empty) is skipped and anything else stops
                // the check, after checkProgLine has already shown its message.
                if (key >= 0){
                        if (keys.IndexOf(":"+key.ToString()+":") >= 0){
                        MessageBox.Show("Номер строки «" + key.ToString() + "» встречается более одного раза");
                        return;
                    }            
                }else{
                    if (key == -2) continue;
                    return;
                }
                keys = keys + key.ToString() + ":";
            }
            // Uploads only when at least one key was accepted, so a program of comments alone
            // sends nothing.
            if (keys.Length > 1){
                lbLog.SelectedIndex = lbLog.Items.Add("Успешная проверка синтаксиса");
                uploadProgram();
            }
        }

        private void doProgSave(String fn)
        {
            // An empty fn keeps the current name, which is the Ctrl+S path; File.CreateText
            // overwrites the file.
            if (fn.Length > 0) progFileName = fn;
            using (System.IO.StreamWriter s = File.CreateText(progFileName))
            {
                for (int i = 0; i < tbProgram.Lines.Length; i++)
                {
                    s.WriteLine(tbProgram.Lines[i]);
                }
            }
            progChanged = false;
        }
        
        private void btnProgSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Программа для «Зарядки ИС-1» (*.исп)|*.исп";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            // The dialog opens with the current program file name.
            sfd.FileName = progFileName;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                doProgSave(sfd.FileName);
            }
        }

        private void btnProgLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Программа для «Зарядки ИС-1» (*.исп)|*.исп";
            ofd.FilterIndex = 0;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    progFileName = ofd.FileName;
                    // Lines are joined back with CRLF; each += raises TextChanged, so progChanged
                    // is true right after a load.
                    tbProgram.Text = "";
                    System.IO.StreamReader file = new System.IO.StreamReader(progFileName);
                    while (!file.EndOfStream)
                    {
                        tbProgram.Text += file.ReadLine() + "\r\n";
                    }
                    file.Close();
                }catch (System.Exception Err) { MessageBox.Show("Ошибка чтения файла: " + Err.Message); }
            }
        }

        private void tbProgram_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 19 is the Ctrl+S control character; it saves only when a file name is known,
            // and the key is swallowed either way.
            if (Control.ModifierKeys == Keys.Control && e.KeyChar==19){ // CTRL-S
                if (progFileName.Length > 0) doProgSave("");
                e.Handled = true;
            }
        }

        private void tbProgram_TextChanged(object sender, EventArgs e)
        {
            progChanged = true;
        }

        private void btnProgStop_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                // An empty line, then the same "#" that uploadProgram sends as its reset.
                serialPort1.WriteLine("");
                serialPort1.WriteLine("#");
            }
        }

        private void btnProgRun_Click(object sender, EventArgs e)
        {
            // Any reply comes back through DataReceived like other device lines.
            if (serialPort1.IsOpen) serialPort1.WriteLine("p");
        }

        private void btnProgDownload_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen) serialPort1.WriteLine("?");
        }

        private void cbStageTextShow_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same colour rule as the "e" case in showData, applied to every existing
            // strip.
            if (chart1.ChartAreas[0].AxisX.StripLines.Count == 0) return;

            Color c;
            if (cbStageTextShow.Checked)
            {
                c = Color.FromArgb(30, 30, 30);
            }
            else
            {
                c = chart1.ChartAreas[0].AxisX.StripLines[0].BackColor;
            }

            for (int i = 0; i < chart1.ChartAreas[0].AxisX.StripLines.Count; i++)
                chart1.ChartAreas[0].AxisX.StripLines[i].ForeColor = c;
        }

	}
}
