/*
 * Drives the repair-order-number prompt through its controller with a timer that acts once the
 * view is visible. On the first tick it submits blank text and records whether the view stayed
 * open. On the next it types a number with a trailing space and submits. The test then checks that
 * the refusal kept the view open, the returned number is trimmed, and the status is SUCCESS.
 */
using System.Linq;
using System.Windows.Forms;
using MVC;
using Xunit;

namespace BackEnd.Tests
{
    public class RepairOrderPromptTests
    {
        /// <summary>
        /// Depth-first search for the first TextBox among the descendants; null when there is none.
        /// </summary>
        static TextBox Box(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is TextBox box) return box;
                TextBox inner = Box(child);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void TheRendererReturnsTheTypedNumberAndAnEmptyOneIsRefused()
        {
            bool openAfterEmptyOk = false;
            Timer driver = new Timer { Interval = 200 };
            int step = 0;
            driver.Tick += (s, e) =>
            {
                Form view = Application.OpenForms.Cast<Form>().OfType<MixLogic.MessageBox.Views.RepairOrderNumberRequired>().FirstOrDefault();
                if (view == null || !view.Visible) return;
                Button ok = (Button)view.Controls.Find("TheSaveOrSelectButton", true)[0];
                TextBox number = Box(view);
                // The step is compared before it is incremented, so only the first tick tries the
                // blank number.
                if (step++ == 0)
                {
                    number.Focus();
                    number.Text = "   ";
                    ok.PerformClick();
                    // After OK on whitespace-only text, the view must still be open and visible.
                    openAfterEmptyOk = !view.IsDisposed && view.Visible;
                }
                else
                {
                    // Stopped before the second click, so no tick runs once the view has closed.
                    driver.Stop();
                    number.Focus();
                    number.Text = "ro-77 ";
                    ok.PerformClick();
                }
            };
            driver.Start();

            string roNumber;
            // Run shows the view and returns only after it closes, giving the typed number through
            // roNumber.
            ControllerStatus status = new MixLogic.MessageBox.Controllers.RepairOrderNumberRequired().Run(default(MixLogic.WorkFlow), out roNumber);

            Assert.True(openAfterEmptyOk);
            Assert.Equal("ro-77", roNumber);
            Assert.Equal(ControllerStatus.eStatus.SUCCESS, status.WorkFlowStatus);
        }
    }
}
