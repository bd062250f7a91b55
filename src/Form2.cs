using System.Windows.Forms;

namespace arduino
{
    /// <summary>The help window: the charger program's syntax, the input line and the program buttons.</summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
