/*
 * Drives MainForm through Harness against HubStandIn over a socat pseudo-terminal, much as a user
 * would: connecting, reading the version, writing and reading back parameters, factory reset, and
 * the paths where a port cannot open, a timeout is out of range or nothing answers. Each test
 * makes its own Harness, and disposing it disconnects the form and kills socat, so parameters that
 * HubStandIn keeps start again from its factory block in the next test. Results are checked only
 * through the status text, button states and control values.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PRINOLIA
{
    /// <summary>The device jobs, against the hub stand-in on a pseudo-terminal.</summary>
    public class DeviceTests
    {
        /// <summary>
        /// The status the form shows once HubStandIn has answered a connect or a version request;
        /// tests compare the whole text.
        /// </summary>
        const string Identity = "设备：NORTERO41-20261213 | 固件版本号：1.1.0.0";

        /// <summary>
        /// The caller owns the returned Harness and must dispose it; WaitFor fails the test if the
        /// form is not ready within five seconds.
        /// </summary>
        static Harness Connected()
        {
            Harness ui = new Harness();
            ui.Connect();
            // The status is shown before the buttons are enabled, in a second Invoke.
            Harness.WaitFor(() => ui.Status == Identity && ui.Find<Button>("btnReset").Enabled);
            return ui;
        }

        [Fact]
        public void ConnectShowsTheDeviceAndEnablesItsActions()
        {
            using (Harness ui = Connected())
            {
                // The light turns red only on a connected hub; it is black at start and after a
                // timed-out connect.
                Assert.Equal(Color.Red, ui.Find<Label>("labelConnectLight").ForeColor);
                Assert.Equal("Disconnect", ui.Find<Button>("btnConnect").Text);
                foreach (string button in Harness.Actions)
                {
                    Assert.True(ui.Find<Button>(button).Enabled);
                }
            }
        }

        [Fact]
        public void PortThatCannotOpenShowsAnErrorAndStaysClosed()
        {
            using (Harness ui = new Harness())
            {
                // No such device exists, so opening the port throws, and the form must show an
                // "Error" box instead of connecting.
                ui.Find<ComboBox>("cbxComName").Text = "/dev/nosuch";
                Assert.True(ui.ClickThroughErrorBox("btnConnect"));
                Assert.Equal("Connect Device", ui.Find<Button>("btnConnect").Text);
                foreach (string button in Harness.Actions)
                {
                    Assert.False(ui.Find<Button>(button).Enabled);
                }
            }
        }

        [Fact]
        public void TimeoutAbove65535OrEmptyShowsAnErrorAndWritesNothing()
        {
            using (Harness ui = Connected())
            {
                // 70000 does not fit the two bytes that a timeout takes in the parameter block,
                // high byte first, and an empty box holds no number; each must be refused before
                // sending, so the status still reads the connect result.
                foreach (string timeout in new[] { "70000", "" })
                {
                    ui.Find<TextBox>("tbxM1Timeout").Text = timeout;
                    Assert.True(ui.ClickThroughErrorBox("btnWrite"));
                    Assert.Equal(Identity, ui.Status);
                }
            }
        }

        [Fact]
        public void DisconnectClosesThePortAndDisablesTheActions()
        {
            using (Harness ui = Connected())
            {
                // Clicking the same button while connected disconnects.
                ui.Click("btnConnect");
                Assert.Equal("Disconnect", ui.Status);
                Assert.Equal("Connect Device", ui.Find<Button>("btnConnect").Text);
                // The port list is usable again, so that another port can be chosen.
                Assert.True(ui.Find<ComboBox>("cbxComName").Enabled);
                Assert.False(ui.Find<Button>("btnRead").Enabled);
            }
        }

        [Fact]
        public void ReadVersionShowsTheDevice()
        {
            using (Harness ui = Connected())
            {
                ui.ClickAndExpect("btnReadVersion", Identity);
            }
        }

        [Fact]
        public void WrittenConfigReadsBack()
        {
            using (Harness ui = Connected())
            {
                // The new values differ from the defaults, and 50000 still fits in two bytes.
                ui.Find<ComboBox>("cbxM2Band").SelectedIndex = 5;
                ui.Find<ComboBox>("cbxS1Parity").SelectedIndex = 2;
                ui.Find<TextBox>("tbxM3Timeout").Text = "50000";
                ui.ClickAndExpect("btnWrite", "Parameters written successfully");

                // The controls are set to other values first, so the read has to restore the
                // written ones rather than find them unchanged.
                ui.Find<ComboBox>("cbxM2Band").SelectedIndex = 3;
                ui.Find<ComboBox>("cbxS1Parity").SelectedIndex = 0;
                ui.Find<TextBox>("tbxM3Timeout").Text = "1000";
                ui.ClickAndExpect("btnRead", "Configuration parameters read successfully");
                Harness.WaitFor(() => ui.Find<TextBox>("tbxM3Timeout").Text == "50000");
                Assert.Equal(5, ui.Find<ComboBox>("cbxM2Band").SelectedIndex);
                Assert.Equal(2, ui.Find<ComboBox>("cbxS1Parity").SelectedIndex);
            }
        }

        [Fact]
        public void FactoryResetRestoresTheDefaults()
        {
            using (Harness ui = Connected())
            {
                // The write is made first so that the reset has something to undo; the read then
                // has to show the defaults that the form also starts with: a timeout of 1000 and
                // the first stop-bit entry.
                ui.Find<ComboBox>("cbxM4Stop").SelectedIndex = 1;
                ui.Find<TextBox>("tbxM1Timeout").Text = "7";
                ui.ClickAndExpect("btnWrite", "Parameters written successfully");
                ui.ClickAndExpect("btnReset", "Factory reset successful");
                ui.ClickAndExpect("btnRead", "Configuration parameters read successfully");
                Harness.WaitFor(() => ui.Find<TextBox>("tbxM1Timeout").Text == "1000");
                Assert.Equal(0, ui.Find<ComboBox>("cbxM4Stop").SelectedIndex);
            }
        }

        [Fact]
        public void ConnectingWhereNobodyAnswersTimesOut()
        {
            // With a name, Harness makes a pseudo-terminal pair whose other end nobody opens, so
            // the connect request gets no reply.
            using (Harness ui = new Harness("-silent"))
            {
                ui.Connect();
                Harness.WaitFor(() => ui.Status == "Connection timeout");
                Assert.Equal("Connect Device", ui.Find<Button>("btnConnect").Text);
                // A failed connect leaves the light black, as at start.
                Assert.Equal(Color.Black, ui.Find<Label>("labelConnectLight").ForeColor);
            }
        }
    }
}
