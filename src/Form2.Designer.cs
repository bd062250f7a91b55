namespace arduino
{
    partial class Form2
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
            this.tbHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbHelp
            // 
            this.tbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHelp.Location = new System.Drawing.Point(0, 0);
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbHelp.Size = new System.Drawing.Size(584, 461);
            this.tbHelp.TabIndex = 0;
            this.tbHelp.TabStop = false;
            this.tbHelp.Text = "Программа зарядки состоит из строк вида\r\n    <ключ>:<стадия><части через «;»>\r\nПробелы не учитываются, всё после «#» — комментарий, дробные числа пишутся через точку. Ключ строки — целое число, каждый ключ встречается один раз.\r\n\r\nСтадии:\r\nM — силовая стадия, её части:\r\n    U<a>,<b> или D<a>,<b> — импульсы;\r\n    I<a>,<b> или O<a>,<b> — постоянный ток;\r\n    V<a>,<b> — остановка по напряжению;\r\n    T<a>,<b> — остановка по времени;\r\n    G<ключ> — переход.\r\n    Нужна часть импульсов или тока и часть остановки по напряжению или времени.\r\nW<пауза> — пауза, за ней можно указать «;G<ключ>» — переход.\r\n?>напряжение;G<ключ> или ?<напряжение;G<ключ> — проверка напряжения и переход.\r\nG<ключ> — переход к строке с этим ключом.\r\n\r\nПример:\r\n    10:MD80,2500;I0,0.0;V11.90,14.60 # зарядка\r\n    20:W3600\r\n    30:?<13.20;G10\r\n\r\nСтрока ввода:\r\n    Enter — записать напоминание в файл журнала;\r\n    строка, начинающаяся с «c:», или Ctrl+Enter — отправить команду зарядке.\r\n\r\nКнопки программы:\r\n    прочитать программу с диска;\r\n    сохранить программу на диск (Ctrl+S);\r\n    загрузить программу в зарядку;\r\n    посмотреть программу из зарядки;\r\n    запустить программу;\r\n    остановить программу.";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.tbHelp);
            this.Name = "Form2";
            this.Text = "Зарядка ИС-1: справка";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbHelp;
    }
}
