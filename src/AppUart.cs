/*
 * Wraps a serial port so that bytes arriving close together are delivered as one packet. Each
 * DataReceived event restarts a 5 ms one-shot timer, so the timer fires only after the line has
 * been quiet for 5 ms. OnTimedEvent then reads whatever has arrived into a shared buffer and
 * passes a fresh copy of it to recvPackHandler. The string properties keep the text they were
 * given and push the parsed setting onto the port.
 */
using System;
using System.IO.Ports;
using System.Timers;

namespace PRINOLIA
{
    class AppUart
    {
        SerialPort port = new SerialPort();
        /// <summary>
        /// Scratch buffer shared by every read. Each packet handed out is a separate copy, so a
        /// later read cannot overwrite data a handler still holds.
        /// </summary>
        byte[] recvBuf = new byte[1024];
        string _bandRate = "115200";
        string _stopbits = "1";
        string _parity = "NONE";
        System.Timers.Timer timer;

        public AppUart()
        {
            port.DataReceived += DataReceivedHandler;
            // The timer is restarted on every DataReceived, so it measures quiet time on the line
            // rather than time since the first byte.
            timer = new System.Timers.Timer(5); // 5ms超时
            timer.Elapsed += OnTimedEvent;
            // One-shot, so it fires once per quiet gap and not repeatedly while the line stays
            // idle.
            timer.AutoReset = false;
        }

        public bool isOpen
        {
            get
            {
                return port.IsOpen;
            }
        }

        public string name
        {
            get
            {
                return port.PortName;
            }
            set
            {
                port.PortName = value;
            }
        }

        public  string bandrate
        {
            get
            {
                return _bandRate;
            }
            set
            {
                this._bandRate =  value;
                // The text is kept for the getter and converted for the port; for example "9600"
                // sets BaudRate to 9600.
                port.BaudRate = Convert.ToInt32(_bandRate);
            }
        }

        public string stopbit
        {
            get
            {
                return _stopbits;
            }
            set
            {
                _stopbits = value;
                // Unrecognised text such as "3" falls back to one stop bit, while the getter still
                // returns "3".
                switch (_stopbits)
                {
                    case "1":
                        port.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        port.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        port.StopBits = StopBits.Two;
                        break;
                    default:
                        port.StopBits = StopBits.One;
                        break;
                }
            }
        }

        public string parity
        {
            get
            {
                return _parity;
            }
            set
            {
                _parity = value;
                // Matching is case-sensitive, so "none" or "MARK" both fall to the default
                // Parity.None, and the getter still returns the text as given.
                switch(parity)
                {
                    case "NONE":
                        port.Parity = Parity.None;
                        break;
                    case "EVEN":
                        port.Parity = Parity.Even;
                        break;
                    case "ODD":
                        port.Parity = Parity.Odd;
                        break;
                    default:
                        port.Parity = Parity.None;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread once 5 ms pass with no new DataReceived event.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            int length = 0;
            try
            {
                // Reads at most 1024 bytes per packet. If the read throws, for example because the
                // port is closed, nothing is delivered.
                length = port.Read(recvBuf, 0, 1024);
            }
            catch
            {
                return;
            }

            // Sized to the bytes actually read, so handlers receive no stale bytes left in
            // recvBuf.
            byte[] recvData = new byte[length];
            Array.Copy(recvBuf, recvData, length);

            recvPackHandler?.Invoke(recvData);
        }

        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            // Stopping and then starting again restarts the countdown from the full 5 ms.
            timer.Stop();
            timer.Start();
        }

        public static string[] GetUartNames()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// A failure to open, such as the port being busy or missing, is reported as false instead
        /// of an exception.
        /// </summary>
        public bool Open()
        {
            try
            {
                port.Open();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public void Close()
        {
            try
            {
                port.Close();
            }
            catch
            {
                
            }         
        }
        

        public bool Send(byte[] data)
        {
            // A closed port returns false before any write is attempted.
            if(isOpen == false)
            {
                return false;
            }
            try
            {
                port.Write(data, 0, data.Length);
            }
            catch
            {
                return true;
            }
            return true;
        }
        public delegate void RecvPackProcess(byte[] pack);
        /// <summary>
        /// Receives each idle-delimited packet on the timer's thread-pool thread.
        /// </summary>
        public RecvPackProcess recvPackHandler;

    }
}
