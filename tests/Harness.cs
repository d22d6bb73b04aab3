using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share one display and start socat; they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PRINOLIA
{
    /// <summary>
    /// MainForm shown as Program shows it, its controls reached by their designer Name, and a
    /// socat process that gives it a pseudo-terminal to the hub.
    /// </summary>
    sealed class Harness : IDisposable
    {
        /// <summary>The four buttons that act on a connected hub.</summary>
        public static readonly string[] Actions = { "btnRead", "btnWrite", "btnReadVersion", "btnReset" };

        public readonly MainForm form = new MainForm();
        public readonly string port = "/tmp/ttyTEST-" + Guid.NewGuid().ToString("N");
        public readonly string hubEnd;
        readonly Process socat;

        /// <summary>
        /// With no argument, the hub stand-in answers on the port; with a name, the port is one
        /// end of a pseudo-terminal pair and that name the other end, for a test to play the hub.
        /// </summary>
        public Harness(string hubEndName = null)
        {
            string hub = "exec:\"mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HubStandIn.exe") + "\"";
            if (hubEndName != null)
            {
                hubEnd = port + hubEndName;
                hub = "pty,raw,echo=0,link=" + hubEnd;
            }
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " " + hub) { UseShellExecute = false });
            WaitFor(() => File.Exists(port) && (hubEnd == null || File.Exists(hubEnd)));
            form.Show();
            Application.DoEvents();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public string Status
        {
            get { return Find<StatusStrip>("statusStrip1").Items["tspInfo"].Text; }
        }

        public void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        public void Connect()
        {
            Find<ComboBox>("cbxComName").Text = port;
            Click("btnConnect");
        }

        /// <summary>Clicks the button and pumps the UI until the status reads the text.</summary>
        public void ClickAndExpect(string button, string status)
        {
            Click(button);
            WaitFor(() => Status == status);
        }

        /// <summary>
        /// Clicks the button and closes the "Error" box that it shows; true when the box was
        /// shown. The closing action is queued before the click and runs in the box's modal loop.
        /// </summary>
        public bool ClickThroughErrorBox(string button)
        {
            bool shown = false;
            form.BeginInvoke(new Action(() =>
            {
                foreach (Form other in Application.OpenForms)
                {
                    if (other != form && other.Text == "Error")
                    {
                        shown = true;
                        other.Close();
                        return;
                    }
                }
            }));
            Click(button);
            Application.DoEvents();
            return shown;
        }

        public static void WaitFor(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(5);
            while (!done())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            if (Find<Button>("btnConnect").Text == "Disconnect")
            {
                // Through the box too: a test that failed with the port closed and the button
                // left at "Disconnect" would otherwise hang here, the click showing the box.
                ClickThroughErrorBox("btnConnect");
            }
            form.Dispose();
            socat.Kill();
            socat.WaitForExit();
        }
    }
}
