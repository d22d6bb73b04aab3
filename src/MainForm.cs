/*
 * A Windows Forms tool that sets up a serial hub device over a COM port. The user picks a port and
 * connects through a CmdProcess instance. After that, the device's settings are exchanged as a
 * 28-byte block: four serial-setting bytes for each of the ports M1, M2, M3, M4 and S1, then four
 * two-byte timeouts. The tool can also read the firmware version and send a factory reset.
 * Commands go out through CmdProcess's Send methods, and answers come back through delegates
 * assigned in the constructor. Those answers may arrive off the UI thread, so every control update
 * is marshalled with Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PRINOLIA
{
    public class MainForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxCom;
        /// <summary>
        /// Acts as a connection light: black while no device has answered, red after a connect or
        /// version reply decodes successfully.
        /// </summary>
        private System.Windows.Forms.Label labelConnectLight;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label labelCom;
        private System.Windows.Forms.ComboBox cbxComName;
        private System.Windows.Forms.GroupBox gbxM1Config;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tspLabelStatus;
        /// <summary>
        /// The only status text the code changes at run time; UpdateInfo sets its text and colour.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tspInfo;
        private System.Windows.Forms.TextBox tbxM2Timeout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxM1Timeout;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbxM1Parity;
        private System.Windows.Forms.ComboBox cbxM1Stop;
        private System.Windows.Forms.ComboBox cbxM1Band;
        private System.Windows.Forms.GroupBox gbxM2config;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbxM2Parity;
        private System.Windows.Forms.ComboBox cbxM2Stop;
        private System.Windows.Forms.ComboBox cbxM2Band;
        private System.Windows.Forms.GroupBox gbxS1Config;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbxS1Parity;
        private System.Windows.Forms.ComboBox cbxS1Stop;
        private System.Windows.Forms.ComboBox cbxS1Band;
        private System.Windows.Forms.ToolStripStatusLabel labelSpring;
        private System.Windows.Forms.Button btnReadVersion;
        private System.Windows.Forms.Button btnReset;
        /// <summary>
        /// The single command channel the form owns. Its port name is set in Connect, and its
        /// result callbacks are wired once in the constructor.
        /// </summary>
        private CmdProcess cmdProcess = new CmdProcess();
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbxM1Length;
        private System.Windows.Forms.ComboBox cbxM2Length;
        private System.Windows.Forms.ComboBox cbxS1Length;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbxM3Length;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbxM3Parity;
        private System.Windows.Forms.ComboBox cbxM3Stop;
        private System.Windows.Forms.ComboBox cbxM3Band;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cbxM4Length;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbxM4Parity;
        private System.Windows.Forms.ComboBox cbxM4Stop;
        private System.Windows.Forms.ComboBox cbxM4Band;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbxM4Timeout;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbxM3Timeout;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// Chooses the status colour in UpdateInfo: NORMAL is black, ERROR is red and SUCCESS is
        /// green.
        /// </summary>
        enum InfoType
        {
            INFO_TYPE_NORMAL = 0,
            INFO_TYPE_ERROR,
            INFO_TYPE_SUCCESS,
        };

        public MainForm()
        {
            // Must run first, because every later line in the constructor touches controls that it
            // creates.
            InitializeComponent();

            UpdataUartName();

            // These three link settings are set only here, and nothing in this form changes them
            // later. The per-port combos feed only the parameter block sent to the device.
            cmdProcess.bandrate = "9600";
            cmdProcess.parity = "NONE";
            cmdProcess.stopbit = "1";

            // The four device buttons stay disabled until OnConnectResult or OnReadVersion decodes
            // a valid reply.
            btnRead.Enabled = false;
            btnWrite.Enabled = false;
            btnReset.Enabled = false;
            btnReadVersion.Enabled = false;

            // Plain assignment, not +=, so each event has exactly this one handler from this form.
            cmdProcess.ConnectResultEvent = new CmdProcess.CmdResultWithDataHandler(OnConnectResult);
            cmdProcess.ReadVersionEvent = new CmdProcess.CmdResultWithDataHandler(OnReadVersion);
            cmdProcess.ReadParamsEvent = new CmdProcess.CmdResultWithDataHandler(OnReadParams);
            cmdProcess.CmdTimeoutEvent = new CmdProcess.CmdTimeoutHandler(OnCmdTimeout);
            cmdProcess.WriteParamsEvent = new CmdProcess.CmdResultHandler(OnWriteParams);
            cmdProcess.ResetResultEvent = new CmdProcess.CmdResultHandler(OnReset);

            // In the designer item lists, index 3 is "9600", Length index 1 is "8 bits", Parity
            // index 0 is "NONE" and Stop index 0 is "1". Every port starts at 9600 8N1.
            cbxM1Band.SelectedIndex = 3;
            cbxM1Length.SelectedIndex = 1;
            cbxM1Parity.SelectedIndex = 0;
            cbxM1Stop.SelectedIndex = 0;
            cbxM2Band.SelectedIndex = 3;
            cbxM2Length.SelectedIndex = 1;
            cbxM2Parity.SelectedIndex = 0;
            cbxM2Stop.SelectedIndex = 0;
            cbxM3Band.SelectedIndex = 3;
            cbxM3Length.SelectedIndex = 1;
            cbxM3Parity.SelectedIndex = 0;
            cbxM3Stop.SelectedIndex = 0;
            cbxM4Band.SelectedIndex = 3;
            cbxM4Length.SelectedIndex = 1;
            cbxM4Parity.SelectedIndex = 0;
            cbxM4Stop.SelectedIndex = 0;
            cbxS1Band.SelectedIndex = 3;
            cbxS1Length.SelectedIndex = 1;
            cbxS1Parity.SelectedIndex = 0;
            cbxS1Stop.SelectedIndex = 0;
            // Replaces the designer's "1" with a 1000 ms default, which is within the 0-50000
            // range that btnWrite_Click checks.
            tbxM1Timeout.Text = "1000";
            tbxM2Timeout.Text = "1000";
            tbxM3Timeout.Text = "1000";
            tbxM4Timeout.Text = "1000";

            // Overrides the designer's red, so the light starts in its not-connected colour.
            labelConnectLight.ForeColor = System.Drawing.Color.Black;
        }

        private void UpdataUartName()
        {
            string[] portNames = AppUart.GetUartNames();
            // Clearing first keeps repeated refreshes from listing the same port twice.
            cbxComName.Items.Clear();
            cbxComName.Items.AddRange(portNames);
        }

        /// <summary>
        /// Re-lists the ports every time the list opens, so ports that appeared after start-up can
        /// be picked.
        /// </summary>
        private void cbxComName_DropDown(object sender, EventArgs e)
        {
            UpdataUartName();
        }
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // isOpen decides what the single button does: close when open, open otherwise.
            if (cmdProcess.isOpen == true)
            {
                Disconnect();
                return;
            }

            Connect();
        }
        private void btnRead_Click(object sender, EventArgs e)
        {
            // The reply arrives later in OnReadParams, or in OnCmdTimeout with READ_PARAMS. The
            // status shows only that the request went out.
            cmdProcess.SendReadParams();
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Read Parameters");
        }
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Layout: bytes 0-19 are four bytes per port in the order M1, M2, M3, M4, S1, each as
            // Band, Length, Parity and Stop combo indexes. Bytes 20-27 are the four timeouts.
            // OnReadParams decodes the same offsets.
            byte[] param = new byte[28];
            // A cleared box, or other text that UInt32.TryParse rejects, gets the same error as an
            // out-of-range value. UInt32 holds all five digits that the text boxes allow, so 99999
            // reaches the range check below.
            UInt32 M1Timeout, M2Timeout, M3Timeout, M4Timeout;
            
            // The upper limit 50000 matches the "ms(0-50000)" labels. The send is abandoned on the
            // first missing or out-of-range timeout, so nothing partial is written.
            if (!UInt32.TryParse(tbxM1Timeout.Text, out M1Timeout) || M1Timeout > 50000) { MessageBox.Show(this, "M1 timeout parameter must be 0-50000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (!UInt32.TryParse(tbxM2Timeout.Text, out M2Timeout) || M2Timeout > 50000) { MessageBox.Show(this, "M2 timeout parameter must be 0-50000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (!UInt32.TryParse(tbxM3Timeout.Text, out M3Timeout) || M3Timeout > 50000) { MessageBox.Show(this, "M3 timeout parameter must be 0-50000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (!UInt32.TryParse(tbxM4Timeout.Text, out M4Timeout) || M4Timeout > 50000) { MessageBox.Show(this, "M4 timeout parameter must be 0-50000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            
            // Each byte is a position in the combo's item list, not the value itself. For example,
            // index 3 in a Band list stands for "9600".
            param[0] = (byte)cbxM1Band.SelectedIndex;
            param[1] = (byte)cbxM1Length.SelectedIndex;
            param[2] = (byte)cbxM1Parity.SelectedIndex;
            param[3] = (byte)cbxM1Stop.SelectedIndex;
            param[4] = (byte)cbxM2Band.SelectedIndex;
            param[5] = (byte)cbxM2Length.SelectedIndex;
            param[6] = (byte)cbxM2Parity.SelectedIndex;
            param[7] = (byte)cbxM2Stop.SelectedIndex;
            param[8] = (byte)cbxM3Band.SelectedIndex;
            param[9] = (byte)cbxM3Length.SelectedIndex;
            param[10] = (byte)cbxM3Parity.SelectedIndex;
            param[11] = (byte)cbxM3Stop.SelectedIndex;
            param[12] = (byte)cbxM4Band.SelectedIndex;
            param[13] = (byte)cbxM4Length.SelectedIndex;
            param[14] = (byte)cbxM4Parity.SelectedIndex;
            param[15] = (byte)cbxM4Stop.SelectedIndex;
            param[16] = (byte)cbxS1Band.SelectedIndex;
            param[17] = (byte)cbxS1Length.SelectedIndex;
            param[18] = (byte)cbxS1Parity.SelectedIndex;
            param[19] = (byte)cbxS1Stop.SelectedIndex;
            // Each timeout is stored high byte first in two bytes. For example, 1000 = 0x03E8
            // gives 0x03 then 0xE8. Because of the 50000 limit (0xC350), nothing above bit 15 is
            // lost.
            param[20] = (byte)((M1Timeout >> 8) & 0xFF);
            param[21] = (byte)((M1Timeout) & 0xFF);
            param[22] = (byte)((M2Timeout >> 8) & 0xFF);
            param[23] = (byte)((M2Timeout) & 0xFF);
            param[24] = (byte)((M3Timeout >> 8) & 0xFF);
            param[25] = (byte)((M3Timeout) & 0xFF);
            param[26] = (byte)((M4Timeout >> 8) & 0xFF);
            param[27] = (byte)((M4Timeout) & 0xFF);
            // The outcome arrives in OnWriteParams, or in OnCmdTimeout with WRITE_PARAMS.
            cmdProcess.SendWriteParams(param);
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Write Parameters");
        }
        private void btnReadVersion_Click(object sender, EventArgs e)
        {
            // The reply is handled by OnReadVersion, which decodes it the same way as the connect
            // reply.
            cmdProcess.SendReadVersion();
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Read Version");
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // The result arrives in OnReset, or in OnCmdTimeout with RESET. The form's fields are
            // not reset here.
            cmdProcess.SendReset();
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Factory Reset");
        }
        private void tbxTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Codes 48-57 are the characters '0' to '9', and 8 is Backspace. Every other typed
            // character is swallowed before it reaches the box.
            if (((int)e.KeyChar < 48 || (int)e.KeyChar > 57) && (int)e.KeyChar != 8)//keypressed event
            {
                e.Handled = true;//just ignore
            }
        }
        private void Connect()
        {
            // Covers both an empty port list and a cleared combo. Nothing is opened and the UI
            // stays unchanged.
            if (string.IsNullOrEmpty(cbxComName.Text))
            {
                MessageBox.Show(this, "Invalid port number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            cmdProcess.name = cbxComName.Text;
            // When the open fails, the button text and the enabled port combo stay as they were,
            // so the user can choose another port.
            if (false == cmdProcess.Open())
            {
                MessageBox.Show(this, "Failed to open serial port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The port cannot be changed while it is open; Disconnect re-enables it.
            cbxComName.Enabled = false;
            btnConnect.Text = "Disconnect";

            // Blocks the UI thread for 50 ms between opening the port and sending the first
            // command.
            System.Threading.Thread.Sleep(50);

            // The answer comes back in OnConnectResult, or in OnCmdTimeout with CONNECT, which
            // closes the port again.
            cmdProcess.SendConnect();
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Connect Device...");
        }

        private void Disconnect()
        {
            // Invoke lets this run from a CmdProcess callback thread as well as from a click. It
            // returns every control to its state after construction, so the device buttons need a
            // new connect.
            this.Invoke(new Action(() =>
            {
                cmdProcess.Close();

                btnConnect.Text = "Connect Device";
                labelConnectLight.ForeColor = System.Drawing.Color.Black;
                cbxComName.Enabled = true;
                btnRead.Enabled = false;
                btnWrite.Enabled = false;
                btnReset.Enabled = false;
                btnReadVersion.Enabled = false;
                UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Disconnect");
            }));
        }

        private void UpdateInfo(InfoType type, string info)
        {
            // Invoke waits until the UI thread has applied the change. Called on the UI thread, it
            // runs the lambda directly.
            this.Invoke(new Action(() =>
            {
                // Only the colour depends on the type; the text is always replaced.
                switch (type)
                {
                    case InfoType.INFO_TYPE_NORMAL:
                        tspInfo.ForeColor = System.Drawing.Color.Black;
                        break;
                    case InfoType.INFO_TYPE_ERROR:
                        tspInfo.ForeColor = System.Drawing.Color.Red;
                        break;
                    case InfoType.INFO_TYPE_SUCCESS:
                        tspInfo.ForeColor = System.Drawing.Color.Green;
                        break;
                }

                tspInfo.Text = info;
            }));
        }

        private void OnConnectResult(CmdResult result, object pdata)
        {
            if (result == CmdResult.CMD_RESULT_SUCCESS)
            {
                // A successful reply must hold at least nine bytes: a marker byte, which must be
                // 4, then four version bytes, then four serial bytes.
                byte[] data = (byte[])pdata;
                if (data[0] != 4)
                {
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Connection Failed");
                    this.Invoke(new Action(() => labelConnectLight.ForeColor = System.Drawing.Color.Black));
                    return;
                }

                string version = data[1].ToString() + '.' + data[2].ToString() + '.' + data[3].ToString() + '.' + data[4].ToString();
                // The serial is printed as lowercase two-digit hex. For example, 0x0A, 0x1B, 0x00,
                // 0xFF give "0a1b00ff".
                string sn = string.Format("{0:x2}{1:x2}{2:x2}{3:x2}",
                    data[5], data[6], data[7], data[8]);
                string tip = "设备：" + "NORTERO41-" + sn + " | 固件版本号：" + version;
                UpdateInfo(InfoType.INFO_TYPE_SUCCESS, tip);
                // Only after a valid reply do the light turn red and the four device buttons
                // unlock.
                this.Invoke(new Action(() =>
                {
                    labelConnectLight.ForeColor = System.Drawing.Color.Red;
                    btnRead.Enabled = true;
                    btnWrite.Enabled = true;
                    btnReset.Enabled = true;
                    btnReadVersion.Enabled = true;
                }));
            }
            else
            {
                // On failure only the light and the status change. The port stays open, and the
                // button keeps its Disconnect text.
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Connection Failed");
                this.Invoke(new Action(() => labelConnectLight.ForeColor = System.Drawing.Color.Black));
            }
        }

        private void OnReadVersion(CmdResult result, object pdata)
        {
            if (result == CmdResult.CMD_RESULT_SUCCESS)
            {
                // Decoded exactly as in OnConnectResult, with the same nine-byte layout and marker
                // 4, so a valid reply here also unlocks the buttons.
                byte[] data = (byte[])pdata;
                if (data[0] != 4)
                {
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Connection Failed");
                    this.Invoke(new Action(() => labelConnectLight.ForeColor = System.Drawing.Color.Black));
                    return;
                }

                string version = data[1].ToString() + '.' + data[2].ToString() + '.' + data[3].ToString() + '.' + data[4].ToString();
                string sn = string.Format("{0:x2}{1:x2}{2:x2}{3:x2}",
                    data[5], data[6], data[7], data[8]);
                string tip = "设备：" + "NORTERO41-" + sn + " | 固件版本号：" + version;
                UpdateInfo(InfoType.INFO_TYPE_SUCCESS, tip);
                this.Invoke(new Action(() =>
                {
                    labelConnectLight.ForeColor = System.Drawing.Color.Red;
                    btnRead.Enabled = true;
                    btnWrite.Enabled = true;
                    btnReset.Enabled = true;
                    btnReadVersion.Enabled = true;
                }));
            }
            else
            {
                // A non-success result changes only the status; the light and the buttons keep
                // their state.
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Failed to read version");
            }
        }

        /// <summary>
        /// Any result other than SUCCESS stops here; a SUCCESS is decoded as a 28-byte block. Each
        /// index must lie inside its combo's item list, or setting SelectedIndex throws.
        /// </summary>
        private void OnReadParams(CmdResult result, object data)
        {
            if (result != CmdResult.CMD_RESULT_SUCCESS)
            {
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Failed to read configuration parameters");
                return;
            }
            // Cast outside the marshalled lambda; the lambda captures this array reference.
            byte[] param = (byte[])data;
            // BeginInvoke queues the update on the UI thread and returns at once, without waiting
            // as Invoke does.
            this.BeginInvoke(new Action(() =>
            {
                UpdateInfo(InfoType.INFO_TYPE_SUCCESS, "Configuration parameters read successfully");
                // Offsets match the block built in btnWrite_Click, so the read and write layouts
                // must change together.
                cbxM1Band.SelectedIndex = param[0];
                cbxM1Length.SelectedIndex = param[1];
                cbxM1Parity.SelectedIndex = param[2];
                cbxM1Stop.SelectedIndex = param[3];

                cbxM2Band.SelectedIndex = param[4];
                cbxM2Length.SelectedIndex = param[5];
                cbxM2Parity.SelectedIndex = param[6];
                cbxM2Stop.SelectedIndex = param[7];

                cbxM3Band.SelectedIndex = param[8];
                cbxM3Length.SelectedIndex = param[9];
                cbxM3Parity.SelectedIndex = param[10];
                cbxM3Stop.SelectedIndex = param[11];

                cbxM4Band.SelectedIndex = param[12];
                cbxM4Length.SelectedIndex = param[13];
                cbxM4Parity.SelectedIndex = param[14];
                cbxM4Stop.SelectedIndex = param[15];

                cbxS1Band.SelectedIndex = param[16];
                cbxS1Length.SelectedIndex = param[17];
                cbxS1Parity.SelectedIndex = param[18];
                cbxS1Stop.SelectedIndex = param[19];

                // The inverse of the write packing. For example, 0x03 and 0xE8 give (3 << 8) + 232
                // = 1000. Two bytes reach at most 65535, so the value always fits a UInt16.
                UInt16 Timeout1 = Convert.ToUInt16((param[20] << 8) + param[21]);
                UInt16 Timeout2 = Convert.ToUInt16((param[22] << 8) + param[23]);
                UInt16 Timeout3 = Convert.ToUInt16((param[24] << 8) + param[25]);
                UInt16 Timeout4 = Convert.ToUInt16((param[26] << 8) + param[27]);
                tbxM1Timeout.Text = Timeout1.ToString();
                tbxM2Timeout.Text = Timeout2.ToString();
                tbxM3Timeout.Text = Timeout3.ToString();
                tbxM4Timeout.Text = Timeout4.ToString();
            }));
        }

        private void OnWriteParams(CmdResult result)
        {
            // Only the status text changes; the form's fields already show the values that were
            // sent.
            if (result == CmdResult.CMD_RESULT_SUCCESS)
            {
                UpdateInfo(InfoType.INFO_TYPE_SUCCESS, "Parameters written successfully");
            }
            else
            {
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Failed to write parameters");
            }
        }

        private void OnReset(CmdResult result)
        {
            // On success the status changes but the form's fields do not; a Read Config shows the
            // device's new values.
            if (result == CmdResult.CMD_RESULT_SUCCESS)
            {
                UpdateInfo(InfoType.INFO_TYPE_SUCCESS, "Factory reset successful");
            }
            else
            {
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Factory reset failed");
            }
        }

        private void OnCmdTimeout(Command cmd)
        {
            // Only a CONNECT timeout closes the port. Other timeouts change only the status, so
            // the connection and buttons stay as they are.
            switch (cmd)
            {
                case Command.CONNECT:
                    // Disconnect writes "Disconnect" to the status first, so the timeout message
                    // that follows is the one left showing.
                    Disconnect();
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Connection timeout");
                    break;
                case Command.READ_VERSION:
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Read version timeout");
                    break;
                case Command.READ_PARAMS:
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Read parameters timeout");
                    break;
                case Command.WRITE_PARAMS:
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Write parameters timeout");
                    break;
                case Command.RESET:
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Factory reset timeout");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Standard Form disposal: the components container is disposed only when disposing is
        /// true, then the base class releases the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. The timeout boxes start with text "1" and the light
        /// starts red, but the constructor overrides both. Each timeout box accepts at most five
        /// characters and runs tbxTimeout_KeyPress. The window size is fixed by equal minimum and
        /// maximum sizes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.gbxCom = new System.Windows.Forms.GroupBox();
            this.labelConnectLight = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.labelCom = new System.Windows.Forms.Label();
            this.cbxComName = new System.Windows.Forms.ComboBox();
            this.gbxM1Config = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxM1Parity = new System.Windows.Forms.ComboBox();
            this.cbxM1Length = new System.Windows.Forms.ComboBox();
            this.cbxM1Stop = new System.Windows.Forms.ComboBox();
            this.cbxM1Band = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbxM4Timeout = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbxM3Timeout = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxM2Timeout = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxM1Timeout = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.gbxS1Config = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbxS1Parity = new System.Windows.Forms.ComboBox();
            this.cbxS1Length = new System.Windows.Forms.ComboBox();
            this.cbxS1Stop = new System.Windows.Forms.ComboBox();
            this.cbxS1Band = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tspLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelSpring = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbxM2config = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxM2Length = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxM2Parity = new System.Windows.Forms.ComboBox();
            this.cbxM2Stop = new System.Windows.Forms.ComboBox();
            this.cbxM2Band = new System.Windows.Forms.ComboBox();
            this.btnReadVersion = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cbxM3Length = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbxM3Parity = new System.Windows.Forms.ComboBox();
            this.cbxM3Stop = new System.Windows.Forms.ComboBox();
            this.cbxM3Band = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cbxM4Length = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbxM4Parity = new System.Windows.Forms.ComboBox();
            this.cbxM4Stop = new System.Windows.Forms.ComboBox();
            this.cbxM4Band = new System.Windows.Forms.ComboBox();
            this.gbxCom.SuspendLayout();
            this.gbxM1Config.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbxS1Config.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbxM2config.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxCom
            // 
            this.gbxCom.Controls.Add(this.labelConnectLight);
            this.gbxCom.Controls.Add(this.btnConnect);
            this.gbxCom.Controls.Add(this.labelCom);
            this.gbxCom.Controls.Add(this.cbxComName);
            this.gbxCom.Location = new System.Drawing.Point(30, 12);
            this.gbxCom.Name = "gbxCom";
            this.gbxCom.Size = new System.Drawing.Size(628, 84);
            this.gbxCom.TabIndex = 5;
            this.gbxCom.TabStop = false;
            this.gbxCom.Text = "Connection Config";
            // 
            // labelConnectLight
            // 
            this.labelConnectLight.AutoSize = true;
            this.labelConnectLight.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelConnectLight.ForeColor = System.Drawing.Color.Red;
            this.labelConnectLight.Location = new System.Drawing.Point(508, 42);
            this.labelConnectLight.Name = "labelConnectLight";
            this.labelConnectLight.Size = new System.Drawing.Size(42, 29);
            this.labelConnectLight.TabIndex = 9;
            this.labelConnectLight.Text = "●";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(366, 42);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(108, 28);
            this.btnConnect.TabIndex = 8;
            this.btnConnect.Text = "Connect Device";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // labelCom
            // 
            this.labelCom.AutoSize = true;
            this.labelCom.Location = new System.Drawing.Point(13, 52);
            this.labelCom.Name = "labelCom";
            this.labelCom.Size = new System.Drawing.Size(53, 12);
            this.labelCom.TabIndex = 4;
            this.labelCom.Text = "COM Port";
            // 
            // cbxComName
            // 
            this.cbxComName.FormattingEnabled = true;
            this.cbxComName.Location = new System.Drawing.Point(69, 47);
            this.cbxComName.Name = "cbxComName";
            this.cbxComName.Size = new System.Drawing.Size(88, 20);
            this.cbxComName.TabIndex = 0;
            this.cbxComName.DropDown += new System.EventHandler(this.cbxComName_DropDown);
            // 
            // gbxM1Config
            // 
            this.gbxM1Config.Controls.Add(this.label4);
            this.gbxM1Config.Controls.Add(this.label5);
            this.gbxM1Config.Controls.Add(this.label6);
            this.gbxM1Config.Controls.Add(this.label17);
            this.gbxM1Config.Controls.Add(this.cbxM1Parity);
            this.gbxM1Config.Controls.Add(this.cbxM1Length);
            this.gbxM1Config.Controls.Add(this.cbxM1Stop);
            this.gbxM1Config.Controls.Add(this.cbxM1Band);
            this.gbxM1Config.Location = new System.Drawing.Point(29, 132);
            this.gbxM1Config.Name = "gbxM1Config";
            this.gbxM1Config.Size = new System.Drawing.Size(628, 60);
            this.gbxM1Config.TabIndex = 6;
            this.gbxM1Config.TabStop = false;
            this.gbxM1Config.Text = "M1 Port Config";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(487, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "Stop Bits";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(337, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "Parity";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "Baud Rate";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(171, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 28;
            this.label17.Text = "Data Bits";
            // 
            // cbxM1Parity
            // 
            this.cbxM1Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM1Parity.FormattingEnabled = true;
            this.cbxM1Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.cbxM1Parity.Location = new System.Drawing.Point(384, 24);
            this.cbxM1Parity.Name = "cbxM1Parity";
            this.cbxM1Parity.Size = new System.Drawing.Size(65, 20);
            this.cbxM1Parity.TabIndex = 9;
            // 
            // cbxM1Length
            // 
            this.cbxM1Length.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM1Length.FormattingEnabled = true;
            this.cbxM1Length.Items.AddRange(new object[] {
            "7 bits",
            "8 bits"});
            this.cbxM1Length.Location = new System.Drawing.Point(237, 24);
            this.cbxM1Length.Name = "cbxM1Length";
            this.cbxM1Length.Size = new System.Drawing.Size(65, 20);
            this.cbxM1Length.TabIndex = 25;
            // 
            // cbxM1Stop
            // 
            this.cbxM1Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM1Stop.FormattingEnabled = true;
            this.cbxM1Stop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxM1Stop.Location = new System.Drawing.Point(551, 24);
            this.cbxM1Stop.Name = "cbxM1Stop";
            this.cbxM1Stop.Size = new System.Drawing.Size(65, 20);
            this.cbxM1Stop.TabIndex = 10;
            // 
            // cbxM1Band
            // 
            this.cbxM1Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM1Band.FormattingEnabled = true;
            this.cbxM1Band.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cbxM1Band.Location = new System.Drawing.Point(78, 24);
            this.cbxM1Band.Name = "cbxM1Band";
            this.cbxM1Band.Size = new System.Drawing.Size(65, 20);
            this.cbxM1Band.TabIndex = 8;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.tbxM4Timeout);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.tbxM3Timeout);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.tbxM2Timeout);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.tbxM1Timeout);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(29, 466);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(629, 93);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Timeout Config";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(558, 63);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(71, 12);
            this.label25.TabIndex = 25;
            this.label25.Text = "ms(0-50000)";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(238, 63);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(71, 12);
            this.label26.TabIndex = 24;
            this.label26.Text = "ms(0-50000)";
            // 
            // tbxM4Timeout
            // 
            this.tbxM4Timeout.Location = new System.Drawing.Point(487, 59);
            this.tbxM4Timeout.MaxLength = 5;
            this.tbxM4Timeout.Name = "tbxM4Timeout";
            this.tbxM4Timeout.Size = new System.Drawing.Size(65, 21);
            this.tbxM4Timeout.TabIndex = 23;
            this.tbxM4Timeout.Text = "1";
            this.tbxM4Timeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxTimeout_KeyPress);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(327, 63);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(155, 12);
            this.label27.TabIndex = 22;
            this.label27.Text = "M4 Slave Response Timeout";
            // 
            // tbxM3Timeout
            // 
            this.tbxM3Timeout.Location = new System.Drawing.Point(167, 59);
            this.tbxM3Timeout.MaxLength = 5;
            this.tbxM3Timeout.Name = "tbxM3Timeout";
            this.tbxM3Timeout.Size = new System.Drawing.Size(65, 21);
            this.tbxM3Timeout.TabIndex = 21;
            this.tbxM3Timeout.Text = "1";
            this.tbxM3Timeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxTimeout_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(9, 63);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(155, 12);
            this.label28.TabIndex = 20;
            this.label28.Text = "M3 Slave Response Timeout";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(558, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "ms(0-50000)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(238, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "ms(0-50000)";
            // 
            // tbxM2Timeout
            // 
            this.tbxM2Timeout.Location = new System.Drawing.Point(487, 32);
            this.tbxM2Timeout.MaxLength = 5;
            this.tbxM2Timeout.Name = "tbxM2Timeout";
            this.tbxM2Timeout.Size = new System.Drawing.Size(65, 21);
            this.tbxM2Timeout.TabIndex = 17;
            this.tbxM2Timeout.Text = "1";
            this.tbxM2Timeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxTimeout_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(327, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "M2 Slave Response Timeout";
            // 
            // tbxM1Timeout
            // 
            this.tbxM1Timeout.Location = new System.Drawing.Point(167, 32);
            this.tbxM1Timeout.MaxLength = 5;
            this.tbxM1Timeout.Name = "tbxM1Timeout";
            this.tbxM1Timeout.Size = new System.Drawing.Size(65, 21);
            this.tbxM1Timeout.TabIndex = 15;
            this.tbxM1Timeout.Text = "1";
            this.tbxM1Timeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxTimeout_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(155, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "M1 Slave Response Timeout";
            // 
            // gbxS1Config
            // 
            this.gbxS1Config.Controls.Add(this.label16);
            this.gbxS1Config.Controls.Add(this.label10);
            this.gbxS1Config.Controls.Add(this.label11);
            this.gbxS1Config.Controls.Add(this.label12);
            this.gbxS1Config.Controls.Add(this.cbxS1Parity);
            this.gbxS1Config.Controls.Add(this.cbxS1Length);
            this.gbxS1Config.Controls.Add(this.cbxS1Stop);
            this.gbxS1Config.Controls.Add(this.cbxS1Band);
            this.gbxS1Config.Location = new System.Drawing.Point(29, 399);
            this.gbxS1Config.Name = "gbxS1Config";
            this.gbxS1Config.Size = new System.Drawing.Size(629, 58);
            this.gbxS1Config.TabIndex = 19;
            this.gbxS1Config.TabStop = false;
            this.gbxS1Config.Text = "S1 Port Config";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(171, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 29;
            this.label16.Text = "Data Bits";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(487, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "Stop Bits";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(337, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 12;
            this.label11.Text = "Parity";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 11;
            this.label12.Text = "Baud Rate";
            // 
            // cbxS1Parity
            // 
            this.cbxS1Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxS1Parity.FormattingEnabled = true;
            this.cbxS1Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.cbxS1Parity.Location = new System.Drawing.Point(384, 24);
            this.cbxS1Parity.Name = "cbxS1Parity";
            this.cbxS1Parity.Size = new System.Drawing.Size(65, 20);
            this.cbxS1Parity.TabIndex = 9;
            // 
            // cbxS1Length
            // 
            this.cbxS1Length.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxS1Length.FormattingEnabled = true;
            this.cbxS1Length.Items.AddRange(new object[] {
            "7 bits",
            "8 bits"});
            this.cbxS1Length.Location = new System.Drawing.Point(237, 24);
            this.cbxS1Length.Name = "cbxS1Length";
            this.cbxS1Length.Size = new System.Drawing.Size(65, 20);
            this.cbxS1Length.TabIndex = 24;
            // 
            // cbxS1Stop
            // 
            this.cbxS1Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxS1Stop.FormattingEnabled = true;
            this.cbxS1Stop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxS1Stop.Location = new System.Drawing.Point(551, 24);
            this.cbxS1Stop.Name = "cbxS1Stop";
            this.cbxS1Stop.Size = new System.Drawing.Size(65, 20);
            this.cbxS1Stop.TabIndex = 10;
            // 
            // cbxS1Band
            // 
            this.cbxS1Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxS1Band.FormattingEnabled = true;
            this.cbxS1Band.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cbxS1Band.Location = new System.Drawing.Point(78, 24);
            this.cbxS1Band.Name = "cbxS1Band";
            this.cbxS1Band.Size = new System.Drawing.Size(65, 20);
            this.cbxS1Band.TabIndex = 8;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(26, 576);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(108, 28);
            this.btnRead.TabIndex = 10;
            this.btnRead.Text = "Read Config";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(186, 576);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(108, 28);
            this.btnWrite.TabIndex = 11;
            this.btnWrite.Text = "Write Config";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspLabelStatus,
            this.tspInfo,
            this.labelSpring});
            this.statusStrip1.Location = new System.Drawing.Point(0, 631);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 24);
            this.statusStrip1.TabIndex = 17;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tspLabelStatus
            // 
            this.tspLabelStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspLabelStatus.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F, System.Drawing.FontStyle.Bold);
            this.tspLabelStatus.Name = "tspLabelStatus";
            this.tspLabelStatus.Size = new System.Drawing.Size(57, 19);
            this.tspLabelStatus.Text = "Status:";
            // 
            // tspInfo
            // 
            this.tspInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tspInfo.Name = "tspInfo";
            this.tspInfo.Size = new System.Drawing.Size(89, 19);
            this.tspInfo.Text = "No Operation";
            // 
            // labelSpring
            // 
            this.labelSpring.Name = "labelSpring";
            this.labelSpring.Size = new System.Drawing.Size(523, 19);
            this.labelSpring.Spring = true;
            // 
            // gbxM2config
            // 
            this.gbxM2config.Controls.Add(this.label15);
            this.gbxM2config.Controls.Add(this.label7);
            this.gbxM2config.Controls.Add(this.label8);
            this.gbxM2config.Controls.Add(this.cbxM2Length);
            this.gbxM2config.Controls.Add(this.label9);
            this.gbxM2config.Controls.Add(this.cbxM2Parity);
            this.gbxM2config.Controls.Add(this.cbxM2Stop);
            this.gbxM2config.Controls.Add(this.cbxM2Band);
            this.gbxM2config.Location = new System.Drawing.Point(29, 198);
            this.gbxM2config.Name = "gbxM2config";
            this.gbxM2config.Size = new System.Drawing.Size(629, 61);
            this.gbxM2config.TabIndex = 18;
            this.gbxM2config.TabStop = false;
            this.gbxM2config.Text = "M2 Port Config";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(171, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "Data Bits";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(487, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "Stop Bits";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(337, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "Parity";
            // 
            // cbxM2Length
            // 
            this.cbxM2Length.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM2Length.FormattingEnabled = true;
            this.cbxM2Length.Items.AddRange(new object[] {
            "7 bits",
            "8 bits"});
            this.cbxM2Length.Location = new System.Drawing.Point(237, 24);
            this.cbxM2Length.Name = "cbxM2Length";
            this.cbxM2Length.Size = new System.Drawing.Size(65, 20);
            this.cbxM2Length.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "Baud Rate";
            // 
            // cbxM2Parity
            // 
            this.cbxM2Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM2Parity.FormattingEnabled = true;
            this.cbxM2Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.cbxM2Parity.Location = new System.Drawing.Point(384, 24);
            this.cbxM2Parity.Name = "cbxM2Parity";
            this.cbxM2Parity.Size = new System.Drawing.Size(65, 20);
            this.cbxM2Parity.TabIndex = 9;
            // 
            // cbxM2Stop
            // 
            this.cbxM2Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM2Stop.FormattingEnabled = true;
            this.cbxM2Stop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxM2Stop.Location = new System.Drawing.Point(551, 24);
            this.cbxM2Stop.Name = "cbxM2Stop";
            this.cbxM2Stop.Size = new System.Drawing.Size(65, 20);
            this.cbxM2Stop.TabIndex = 10;
            // 
            // cbxM2Band
            // 
            this.cbxM2Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM2Band.FormattingEnabled = true;
            this.cbxM2Band.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cbxM2Band.Location = new System.Drawing.Point(78, 24);
            this.cbxM2Band.Name = "cbxM2Band";
            this.cbxM2Band.Size = new System.Drawing.Size(65, 20);
            this.cbxM2Band.TabIndex = 8;
            // 
            // btnReadVersion
            // 
            this.btnReadVersion.Location = new System.Drawing.Point(347, 576);
            this.btnReadVersion.Name = "btnReadVersion";
            this.btnReadVersion.Size = new System.Drawing.Size(108, 28);
            this.btnReadVersion.TabIndex = 20;
            this.btnReadVersion.Text = "Read Version";
            this.btnReadVersion.UseVisualStyleBackColor = true;
            this.btnReadVersion.Click += new System.EventHandler(this.btnReadVersion_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(510, 576);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(108, 28);
            this.btnReset.TabIndex = 21;
            this.btnReset.Text = "Factory Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.cbxM3Length);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.cbxM3Parity);
            this.groupBox1.Controls.Add(this.cbxM3Stop);
            this.groupBox1.Controls.Add(this.cbxM3Band);
            this.groupBox1.Location = new System.Drawing.Point(29, 265);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(629, 61);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "M3 Port Config";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(171, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 29;
            this.label14.Text = "Data Bits";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(487, 28);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 13;
            this.label18.Text = "Stop Bits";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(337, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 12;
            this.label19.Text = "Parity";
            // 
            // cbxM3Length
            // 
            this.cbxM3Length.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM3Length.FormattingEnabled = true;
            this.cbxM3Length.Items.AddRange(new object[] {
            "7 bits",
            "8 bits"});
            this.cbxM3Length.Location = new System.Drawing.Point(237, 24);
            this.cbxM3Length.Name = "cbxM3Length";
            this.cbxM3Length.Size = new System.Drawing.Size(65, 20);
            this.cbxM3Length.TabIndex = 23;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 28);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 11;
            this.label20.Text = "Baud Rate";
            // 
            // cbxM3Parity
            // 
            this.cbxM3Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM3Parity.FormattingEnabled = true;
            this.cbxM3Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.cbxM3Parity.Location = new System.Drawing.Point(384, 24);
            this.cbxM3Parity.Name = "cbxM3Parity";
            this.cbxM3Parity.Size = new System.Drawing.Size(65, 20);
            this.cbxM3Parity.TabIndex = 9;
            // 
            // cbxM3Stop
            // 
            this.cbxM3Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM3Stop.FormattingEnabled = true;
            this.cbxM3Stop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxM3Stop.Location = new System.Drawing.Point(551, 24);
            this.cbxM3Stop.Name = "cbxM3Stop";
            this.cbxM3Stop.Size = new System.Drawing.Size(65, 20);
            this.cbxM3Stop.TabIndex = 10;
            // 
            // cbxM3Band
            // 
            this.cbxM3Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM3Band.FormattingEnabled = true;
            this.cbxM3Band.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cbxM3Band.Location = new System.Drawing.Point(78, 24);
            this.cbxM3Band.Name = "cbxM3Band";
            this.cbxM3Band.Size = new System.Drawing.Size(65, 20);
            this.cbxM3Band.TabIndex = 8;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.cbxM4Length);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.cbxM4Parity);
            this.groupBox2.Controls.Add(this.cbxM4Stop);
            this.groupBox2.Controls.Add(this.cbxM4Band);
            this.groupBox2.Location = new System.Drawing.Point(29, 332);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(629, 61);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "M4 Port Config";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(171, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 12);
            this.label21.TabIndex = 29;
            this.label21.Text = "Data Bits";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(487, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 12);
            this.label22.TabIndex = 13;
            this.label22.Text = "Stop Bits";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(337, 28);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 12;
            this.label23.Text = "Parity";
            // 
            // cbxM4Length
            // 
            this.cbxM4Length.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM4Length.FormattingEnabled = true;
            this.cbxM4Length.Items.AddRange(new object[] {
            "7 bits",
            "8 bits"});
            this.cbxM4Length.Location = new System.Drawing.Point(237, 24);
            this.cbxM4Length.Name = "cbxM4Length";
            this.cbxM4Length.Size = new System.Drawing.Size(65, 20);
            this.cbxM4Length.TabIndex = 23;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 28);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 12);
            this.label24.TabIndex = 11;
            this.label24.Text = "Baud Rate";
            // 
            // cbxM4Parity
            // 
            this.cbxM4Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM4Parity.FormattingEnabled = true;
            this.cbxM4Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.cbxM4Parity.Location = new System.Drawing.Point(384, 24);
            this.cbxM4Parity.Name = "cbxM4Parity";
            this.cbxM4Parity.Size = new System.Drawing.Size(65, 20);
            this.cbxM4Parity.TabIndex = 9;
            // 
            // cbxM4Stop
            // 
            this.cbxM4Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM4Stop.FormattingEnabled = true;
            this.cbxM4Stop.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxM4Stop.Location = new System.Drawing.Point(551, 24);
            this.cbxM4Stop.Name = "cbxM4Stop";
            this.cbxM4Stop.Size = new System.Drawing.Size(65, 20);
            this.cbxM4Stop.TabIndex = 10;
            // 
            // cbxM4Band
            // 
            this.cbxM4Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxM4Band.FormattingEnabled = true;
            this.cbxM4Band.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cbxM4Band.Location = new System.Drawing.Point(78, 24);
            this.cbxM4Band.Name = "cbxM4Band";
            this.cbxM4Band.Size = new System.Drawing.Size(65, 20);
            this.cbxM4Band.TabIndex = 8;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 655);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.gbxS1Config);
            this.Controls.Add(this.btnReadVersion);
            this.Controls.Add(this.gbxM2config);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.gbxM1Config);
            this.Controls.Add(this.gbxCom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 694);
            this.MinimumSize = new System.Drawing.Size(700, 694);
            this.Name = "MainForm";
            this.Text = "RS-485 HUB Config Tool-v1.1-En";
            this.gbxCom.ResumeLayout(false);
            this.gbxCom.PerformLayout();
            this.gbxM1Config.ResumeLayout(false);
            this.gbxM1Config.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbxS1Config.ResumeLayout(false);
            this.gbxS1Config.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbxM2config.ResumeLayout(false);
            this.gbxM2config.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
