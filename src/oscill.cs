using System;
using System.Drawing;
using System.Windows.Forms;

namespace arduino
{
    /// <summary>Shows the last oscillogram of a pulse: the samples of one "o" line.</summary>
    public partial class oscill : Form
    {
        private double sampleTime = 1;
        private int sampleCount = 0;

        public oscill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the "#o" header, for example "#o,10,40,AKB pulse,255,0,0": the time between two
        /// samples in ms, how many samples an oscillogram holds, the series' name and its red,
        /// green and blue.
        /// </summary>
        public void initOscill(string data, string fileName)
        {
            string[] split = data.Split(',');
            sampleTime = Convert.ToDouble(split[1].Replace('.', ','));
            sampleCount = Convert.ToInt16(split[2]);
            chart1.Series[0].LegendText = split[3];
            chart1.Series[0].Color = Color.FromArgb(Convert.ToInt16(split[4]), Convert.ToInt16(split[5]), Convert.ToInt16(split[6]));
            Text = split[3] + " [" + fileName + "]";
        }

        /// <summary>One "o" line, "date:o:v0:v1:...", replaces the shown oscillogram.</summary>
        public void showData(string data)
        {
            string[] split = data.Split(':');
            chart1.Series[0].Points.Clear();
            for (int i = 0; i < sampleCount && i + 2 < split.Length; i++)
                chart1.Series[0].Points.AddXY(i * sampleTime, Convert.ToDouble(split[i + 2].Replace('.', ',')));
        }

        public void deInitOscill()
        {
            chart1.Series[0].Points.Clear();
            Hide();
        }

        private void oscill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Form1 keeps one instance and shows it again for the next "#o" header.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
