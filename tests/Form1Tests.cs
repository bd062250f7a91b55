/*
 * xUnit tests that drive Form1 and check what reaches its chart, text boxes, log list, files and
 * message boxes. Every test opens its own Ui in a using block and names Form1's fields, controls
 * and methods as strings, so a renamed member only breaks a test when that test runs. Logs are
 * replayed through btnFiles_Click with a file written in the test's folder, and live lines go
 * through LineReceived after writingFileName is set. Parallel runs are turned off for the
 * assembly, so the tests run one after another.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace arduino.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// The seconds are one digit short: each record below appends its index digit, so record 1
        /// is stamped at second 01, record 2 at 02, and so on, and the '|' in the stamp becomes ':'
        /// in the log list.
        /// </summary>
        private const string Date = "13.12.2026 10|00|0";

        // A log as the program writes it: the built-in header, "##", then dated records.
        private static string[] LogLines(Ui ui)
        {
            // The header is taken from Form1's aHeader rather than written out. The records are
            // two g readings, a stage begun (b) and ended (e) on either side of the second
            // reading, a note (m), a check (c) and a program end (s).
            return ui.Get<string[]>("aHeader").Concat(new[] {
                "##",
                Date + "1:g:12.5:1.5:0.10:0.20:00|00|05:00|10|00:0.30:0.40:512",
                Date + "2:b:10:MD80,2500;I0,0.0;V11.90,14.60",
                Date + "3:g:12.7:1.4:0.11:0.21:00|01|05:00|11|00:0.31:0.41:510",
                Date + "4:e:10:MD80,2500;I0,0.0;V11.90,14.60",
                Date + "5:m:hello:world",
                Date + "6:c:13.10",
                Date + "7:s:done",
            }).ToArray();
        }

        // Replays the lines through btnFiles_Click, its dialog answered with a log file holding them.
        private static void Replay(Ui ui, string[] lines)
        {
            string file = Path.Combine(ui.Folder, "log.ис1");
            File.WriteAllLines(file, lines);
            Assert.Equal(1, Ui.AnsweringFileDialogs(file, () => ui.Call("btnFiles_Click", null, null)));
        }

        [Fact]
        public void StartLoadsResourcesAndTitle()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("Зарядка ИС-1", ui.Form.Text);
                Assert.NotNull(ui.Form.Icon);
                Assert.NotNull(ui.Get<NotifyIcon>("notifyIcon1").Icon);
                Assert.NotNull(ui.Get<Button>("btnProgLoad").Image);
                Assert.Equal(0, ui.Get<ComboBox>("cbPorts").SelectedIndex);
                Assert.Equal("9600", ui.Get<ComboBox>("cbPortSpeed").SelectedItem);
            }
        }

        [Fact]
        public void ReplayPlotsShowsAndLogs()
        {
            using (Ui ui = new Ui())
            {
                Replay(ui, LogLines(ui));
                Chart chart = ui.Get<Chart>("chart1");
                // Each g record puts its first value on series 0 and its second on series 1, in
                // record order.
                Assert.Equal(new[] { 12.5, 12.7 }, chart.Series[0].Points.Select(p => p.YValues[0]));
                Assert.Equal(new[] { 1.5, 1.4 }, chart.Series[1].Points.Select(p => p.YValues[0]));
                Assert.EndsWith(12.7.ToString(), chart.Series[0].LegendText);
                TextBox[] boxes = ui.Get<TextBox[]>("TextBoxes");
                // The boxes show the last reading: box 0 its first value, box 4 its first time
                // with '|' turned to ':', and box 9 its last field, 510.
                Assert.Equal("12.7", boxes[0].Text);
                Assert.Equal("00:01:05", boxes[4].Text);
                Assert.Equal("510", boxes[9].Text);
                var log = ui.Log();
                // Each record kind has its own wording in the log: b 'стадия начата' (stage
                // begun), e 'стадия завершена' (stage ended), m the text after 'm:', c 'проверка в
                // силовой стадии' (check in the power stage) and s 'программа завершена' (program
                // ended).
                Assert.Contains(log, l => l.EndsWith(": стадия начата: 10:MD80,2500;I0,0.0;V11.90,14.60"));
                Assert.Contains(log, l => l.EndsWith(": стадия завершена: 10:MD80,2500;I0,0.0;V11.90,14.60"));
                Assert.Contains(log, l => l.EndsWith(": hello:world"));
                Assert.Contains(log, l => l.EndsWith(": проверка в силовой стадии: 13.10"));
                Assert.Contains(log, l => l.EndsWith(": программа завершена: done"));
                // The b and e records around the second reading leave one strip, labelled with the
                // stage line, that starts at point 1 and is one point wide.
                StripLine strip = Assert.Single(chart.ChartAreas[0].AxisX.StripLines);
                Assert.Equal(1, strip.IntervalOffset);
                Assert.Equal(1, strip.StripWidth);
                Assert.Equal("10:MD80,2500;I0,0.0;V11.90,14.60", strip.Text);

                // After the replay, a bare g record with no values and a '#t' header arriving
                // after '##' must add neither a point nor a log line.
                int count = log.Count;
                ui.Call("showData", Date + "8:g");
                ui.Call("showData", "#t,0,1,late header");
                Assert.Equal(2, chart.Series[0].Points.Count);
                Assert.Equal(count, ui.Log().Count);
            }
        }

        [Fact]
        public void ChecksReplaceTheLastCheckLine()
        {
            using (Ui ui = new Ui())
            {
                string[] header = ui.Get<string[]>("aHeader").Concat(new[] { "##" }).ToArray();
                Replay(ui, header.Concat(new[] { Date + "1:c:13.10", Date + "2:c:13.20" }).ToArray());
                // Only the second check is left: the last log line carries its stamp with ':' in
                // place of '|', and no other line mentions a check.
                Assert.Equal(Date.Replace("|", ":") + "2: проверка в силовой стадии: 13.20", ui.Log().Last());
                Assert.Single(ui.Log(), l => l.Contains("проверка"));
            }
        }

        [Fact]
        public void ReceivedLinesAreWrittenWithTheirDate()
        {
            using (Ui ui = new Ui())
            {
                string file = Path.Combine(ui.Folder, "COM1.ис1");
                ui.Set("writingFileName", file);
                ui.Call("LineReceived", "##");
                ui.Call("LineReceived", "g:12.5:1.5");
                ui.Call("LineReceived", "c:13.10");
                // The file ends up as aHeader, '##' and the stamped g line; the c line is shown in
                // textBox1 and logged but not written.
                string[] written = File.ReadAllLines(file);
                string[] header = ui.Get<string[]>("aHeader");
                Assert.Equal(header.Concat(new[] { "##" }), written.Take(header.Length + 1));
                Assert.Equal(header.Length + 2, written.Length);
                Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d\|\d\d\|\d\d:g:12\.5:1\.5$", written.Last());
                Assert.Equal(12.5, ui.Get<Chart>("chart1").Series[0].Points[0].YValues[0]);
                Assert.Equal("c:13.10", ui.Get<TextBox>("textBox1").Text);
                Assert.Contains(ui.Log(), l => l.EndsWith(": проверка в силовой стадии: 13.10"));
            }
        }

        [Fact]
        public void NoteGoesToTheLogFile()
        {
            using (Ui ui = new Ui())
            {
                string file = Path.Combine(ui.Folder, "log.ис1");
                ui.Set("writingFileName", file);
                ui.Get<TextBox>("tbTextIn").Text = "долили воды";
                ui.Call("sendMessage");
                // The note is written as an m record with 'hands: ' in front of it and logged, and
                // the input line is cleared.
                Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d\|\d\d\|\d\d:m:hands: долили воды$", File.ReadAllLines(file).Single());
                Assert.EndsWith(": hands: долили воды", ui.Log().Last());
                Assert.Equal("", ui.Get<TextBox>("tbTextIn").Text);
            }
        }

        [Fact]
        public void ProgramSavesAndSavesAgain()
        {
            using (Ui ui = new Ui())
            {
                string file = Path.Combine(ui.Folder, "prog.исп");
                File.WriteAllLines(file, new[] { "10:W5", "20:G10" });
                Assert.Equal(1, Ui.AnsweringFileDialogs(file, () => ui.Call("btnProgLoad_Click", null, null)));
                TextBox program = ui.Get<TextBox>("tbProgram");
                // Loading puts each line of the file into tbProgram with CRLF after it; doProgSave
                // called with an empty string then writes back to the loaded file and clears
                // progChanged.
                Assert.Equal("10:W5\r\n20:G10\r\n", program.Text);
                program.Text += "30:W6";
                ui.Call("doProgSave", "");
                Assert.Equal(new[] { "10:W5", "20:G10", "30:W6" }, File.ReadAllLines(file));
                Assert.False(ui.Get<bool>("progChanged"));
            }
        }

        [Fact]
        public void DefaultProgramLinesReturnTheirKeys()
        {
            using (Ui ui = new Ui())
            {
                // Each line of the default program returns its key, and the last line returns -2,
                // the value for a line with nothing to check.
                int[] keys = Enumerable.Range(0, ui.Get<TextBox>("tbProgram").Lines.Length).Select(i => (int)ui.Call("checkProgLine", i)).ToArray();
                Assert.Equal(new[] { 10, 20, 30, 40, 50, 60, 70, -2 }, keys);
            }
        }

        [Theory]
        [InlineData("", -2)]
        [InlineData("  # только комментарий", -2)]
        [InlineData("10MD80,2500;V11.9,14.6", -1)]
        [InlineData("10:X5", -1)]
        [InlineData("10:MV11.9,14.6", -1)]
        [InlineData("10:MD80,2500", -1)]
        [InlineData("10:MD80;V11.9,14.6", -1)]
        [InlineData("10:MD80,2500;V11.9,14.6;Q1,2", -1)]
        [InlineData("10:W5;X1", -1)]
        [InlineData("10:?<13.2", -1)]
        [InlineData("10:?G20", -1)]
        [InlineData("10:G", -1)]
        [InlineData("99999:W5", -1)]
        public void BadOrEmptyLines(string line, int expected)
        {
            using (Ui ui = new Ui())
            {
                ui.Get<TextBox>("tbProgram").Text = line + "\r\n10:W5";
                int result = 0;
                int boxes = Ui.ClosingMessageBoxes(() => result = (int)ui.Call("checkProgLine", 0));
                Assert.Equal(expected, result);
                Assert.Equal(expected == -1 ? 1 : 0, boxes);
            }
        }

        [Fact]
        public void UploadChecksTheProgramFirst()
        {
            using (Ui ui = new Ui())
            {
                // The default program passes the check: no message box, and the success line
                // 'Успешная проверка синтаксиса' (syntax check passed) is the last line in the
                // log.
                int boxes = Ui.ClosingMessageBoxes(() => ui.Call("btnProgUpload_Click", null, null));
                Assert.Equal(0, boxes);
                Assert.Equal("Успешная проверка синтаксиса", ui.Log().Last());

                ui.Get<ListBox>("lbLog").Items.Clear();
                // Key 10 appears twice, so there is one message box and nothing is logged.
                ui.Get<TextBox>("tbProgram").Text = "10:W5\r\n20:G10\r\n10:W6";
                boxes = Ui.ClosingMessageBoxes(() => ui.Call("btnProgUpload_Click", null, null));
                Assert.Equal(1, boxes);
                Assert.Empty(ui.Log());
            }
        }

        [Fact]
        public void ViewControlsChangeTheChart()
        {
            using (Ui ui = new Ui())
            {
                Replay(ui, LogLines(ui));
                Chart chart = ui.Get<Chart>("chart1");

                // The line width goes to every series and is also stored in the settings under
                // udGWidth.
                ui.Get<NumericUpDown>("udGWidth").Value = 3;
                Assert.All(chart.Series, s => Assert.Equal(3, s.BorderWidth));
                Assert.Equal(3, Ui.Settings("udGWidth"));
                ui.Get<NumericUpDown>("udGWidth").Value = 1;

                CheckBox spline = ui.Get<CheckBox>("cbLineType");
                spline.Checked = true;
                Assert.All(chart.Series, s => Assert.Equal(SeriesChartType.Spline, s.ChartType));
                // Turning splines off gives series 0 Line and all other series FastLine, not
                // whatever type they had before.
                spline.Checked = false;
                Assert.Equal(SeriesChartType.Line, chart.Series[0].ChartType);
                Assert.All(chart.Series.Skip(1), s => Assert.Equal(SeriesChartType.FastLine, s.ChartType));

                Axis y = chart.ChartAreas[0].AxisY;
                NumericUpDown yMin = ui.Get<NumericUpDown>("nudYPrimMin");
                // With Y on automatic, the stub's Minimum falls back to the lowest point on the
                // primary axis. Getting 12.5 rather than series 1's 1.4 means series 1 is on the
                // secondary axis or disabled.
                Assert.Equal(12.5, y.Minimum);
                // Manual Y enables nudYPrimMin and takes the axis minimum from it; switching back
                // to automatic disables it and brings Minimum back to 12.5.
                ui.Get<CheckBox>("cbAutoY").Checked = false;
                Assert.True(yMin.Enabled);
                Assert.Equal((double)yMin.Value, y.Minimum);
                ui.Get<CheckBox>("cbAutoY").Checked = true;
                Assert.False(yMin.Enabled);
                Assert.Equal(12.5, y.Minimum);

                StripLine strip = chart.ChartAreas[0].AxisX.StripLines[0];
                Assert.Equal(Color.FromArgb(30, 30, 30), strip.ForeColor);
                // Hiding the stage text paints it in the strip's back colour, and showing it again
                // restores dark grey 30,30,30.
                ui.Get<CheckBox>("cbStageTextShow").Checked = false;
                Assert.Equal(strip.BackColor, strip.ForeColor);
                ui.Get<CheckBox>("cbStageTextShow").Checked = true;
                Assert.Equal(Color.FromArgb(30, 30, 30), strip.ForeColor);
            }
        }

        [Fact]
        public void TrayHidesAndBringsBack()
        {
            using (Ui ui = new Ui())
            {
                NotifyIcon icon = ui.Get<NotifyIcon>("notifyIcon1");
                // Minimizing must hide the window and show the tray icon, and Until waits for
                // that.
                ui.Form.WindowState = FormWindowState.Minimized;
                Assert.True(Ui.Until(() => !ui.Form.Visible));
                Assert.True(icon.Visible);
                // Mono raises Resize while Show maps a window it still holds minimized, so here
                // Form1_Resize hides it again; the state is restored and the icon taken away.
                ui.Call("notifyIcon1_MouseClick", icon, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(Ui.Until(() => ui.Form.WindowState == FormWindowState.Normal));
                Assert.False(icon.Visible);
            }
        }
    }
}
