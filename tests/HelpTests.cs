/*
 * Checks that the help button opens one visible help window whose text mentions the Ctrl+S
 * shortcut.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace arduino.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpButtonOpensHelp()
        {
            using (Ui ui = new Ui())
            {
                ui.Call("btnHelp_Click", null, null);
                // Single fails the test unless exactly one Form2 is open.
                using (Form2 help = Application.OpenForms.OfType<Form2>().Single())
                {
                    Assert.True(help.Visible);
                    Assert.Contains("Ctrl+S", Ui.Field<TextBox>(help, "tbHelp").Text);
                }
            }
        }
    }
}
