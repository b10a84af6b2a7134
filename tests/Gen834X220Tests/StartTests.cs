/*
 * Starts the application through its non-public static Program.Main, found by reflection, on the
 * Ui.Run thread. It then checks the main window's title and button captions. A Windows Forms timer
 * polls every 50 ms for the visible main form. It records the form's text and its sorted button
 * texts, then closes the form so the invoked Main can return.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using cSharp_Gen834X220A1;
using Xunit;

namespace Gen834X220Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensTheMainWindowWithItsThreeButtons()
        {
            string sTitle = null;
            string[] aButtons = null;
            Ui.Run(() =>
            {
                // The timer must be started before Main is invoked, because ticks come only while
                // this thread pumps messages inside Main
                Timer oTimer = new Timer { Interval = 50 };
                oTimer.Tick += (sender, e) =>
                {
                    frmGen834X220 oMain = Application.OpenForms.OfType<frmGen834X220>().SingleOrDefault();
                    if (oMain != null && oMain.Visible)
                    {
                        oTimer.Stop();
                        sTitle = oMain.Text;
                        // Sorting makes the comparison independent of control order
                        aButtons = oMain.Controls.OfType<Button>().Select(oButton => oButton.Text).OrderBy(sText => sText).ToArray();
                        oMain.Close();
                    }
                };
                oTimer.Start();
                typeof(frmGen834X220).Assembly.GetType("cSharp_Gen834X220A1.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });

            Assert.Equal("Generate 834 5010X220 file with data from a SQL database", sTitle);
            Assert.Equal(new[] { "Add/Delete Record", "Generate", "View Tables" }, aButtons);
        }
    }
}
