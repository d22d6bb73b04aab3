/*
 * Checks MainForm on its own: the values and button states it starts with, the rebuilt port list,
 * and the filter on the timeout boxes. Two tests make the form directly and pump its messages with
 * Application.DoEvents; the port-list test uses Harness, which also starts socat.
 */
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRINOLIA
{
    public class MainFormTests
    {
        [Fact]
        public void StartsWithDefaultsAndDeviceActionsDisabled()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("RS-485 HUB Config Tool-v1.1-En", form.Text);
                // Each of the five port groups starts at 9600 baud, 8 data bits, no parity and 1
                // stop bit.
                foreach (string group in new[] { "M1", "M2", "M3", "M4", "S1" })
                {
                    Assert.Equal("9600", form.Controls.Find("cbx" + group + "Band", true)[0].Text);
                    Assert.Equal("8 bits", form.Controls.Find("cbx" + group + "Length", true)[0].Text);
                    Assert.Equal("NONE", form.Controls.Find("cbx" + group + "Parity", true)[0].Text);
                    Assert.Equal("1", form.Controls.Find("cbx" + group + "Stop", true)[0].Text);
                }
                foreach (string timeout in new[] { "tbxM1Timeout", "tbxM2Timeout", "tbxM3Timeout", "tbxM4Timeout" })
                {
                    Assert.Equal("1000", form.Controls.Find(timeout, true)[0].Text);
                }
                Assert.Equal("No Operation", ((StatusStrip)form.Controls.Find("statusStrip1", true)[0]).Items["tspInfo"].Text);
                // No action works before a connect.
                foreach (string button in Harness.Actions)
                {
                    Assert.False(form.Controls.Find(button, true)[0].Enabled);
                }
                Assert.Equal(Color.Black, form.Controls.Find("labelConnectLight", true)[0].ForeColor);
            }
        }

        [Fact]
        public void PortListIsRebuiltOnDropDown()
        {
            using (Harness ui = new Harness())
            {
                ComboBox ports = ui.Find<ComboBox>("cbxComName");
                // The stale entry must vanish, which shows that opening the drop-down rebuilds the
                // list instead of adding to it.
                ports.Items.Add("/dev/stale");
                ports.DroppedDown = true;
                // Pumping messages lets the drop-down handler run before the list is read.
                Application.DoEvents();
                ports.DroppedDown = false;
                // The list must match AppUart.GetUartNames in content and order.
                Assert.Equal(AppUart.GetUartNames(), ports.Items.Cast<string>());
            }
        }

        [Fact]
        public void TimeoutBoxesTakeDigitsOnly()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                TextBox box = (TextBox)form.Controls.Find("tbxM2Timeout", true)[0];
                // Cleared first, so the result is only what the keys typed.
                box.Text = "";
                box.Focus();
                // With no window manager under Xvfb, the form becomes the active window, the one
                // that SendKeys types into, only when it holds the X input focus.
                Process.Start("xdotool", "windowfocus --sync " + form.Handle).WaitForExit();
                Application.DoEvents();
                // The letter must be refused and the digit kept, leaving "7".
                SendKeys.SendWait("a7");
                Application.DoEvents();
                Assert.Equal("7", box.Text);
            }
        }
    }
}
