// Stand-in for System.IO.Ports.SerialPort, built into the program where it is not built on
// Windows (see src/HubConfigTool.csproj). Mono's SerialPort never raises DataReceived, and its
// Open fails on a pseudo-terminal while it sets DTR, so AppUart could not reach the hub here.
// This one opens PortName as a character device through libc, keeps the line settings only as
// set (a raw pseudo-terminal has none), and reads on a thread of its own that raises
// DataReceived after bytes arrive. That thread waits with poll(2) and a short timeout, and Close
// waits for it to end, so a reconnect loses no bytes to an old reader.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    class SerialPort
    {
        const int O_RDWR = 2, O_NOCTTY = 0x100;
        const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags);
        [DllImport("libc")]
        static extern int close(int fd);
        [DllImport("libc")]
        static extern int poll(ref PollFd fds, uint nfds, int timeout);
        [DllImport("libc")]
        static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        volatile int fd = -1;
        Thread reader;
        readonly Queue<byte> received = new Queue<byte>();

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBits { get; set; } = StopBits.One;

        public event SerialDataReceivedEventHandler DataReceived;

        public bool IsOpen
        {
            get { return fd >= 0; }
        }

        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();
            foreach (string pattern in new[] { "ttyS*", "ttyUSB*", "ttyACM*" })
            {
                names.AddRange(Directory.GetFiles("/dev", pattern));
            }
            return names.ToArray();
        }

        public void Open()
        {
            int handle = open(PortName, O_RDWR | O_NOCTTY);
            if (handle < 0)
            {
                throw new IOException("Cannot open " + PortName + ", errno " + Marshal.GetLastWin32Error());
            }
            lock (received)
            {
                received.Clear();
            }
            fd = handle;
            reader = new Thread(() => ReadLoop(handle)) { IsBackground = true };
            reader.Start();
        }

        void ReadLoop(int handle)
        {
            byte[] chunk = new byte[1024];
            while (fd == handle)
            {
                PollFd pfd = new PollFd { fd = handle, events = POLLIN };
                int ready = poll(ref pfd, 1, 50);
                int length = ready > 0 ? (int)read(handle, chunk, (IntPtr)chunk.Length) : 0;
                if (length <= 0)
                {
                    // The other end has hung up: wait as poll would have, instead of spinning.
                    if (ready > 0)
                    {
                        Thread.Sleep(50);
                    }
                    continue;
                }
                lock (received)
                {
                    for (int i = 0; i < length; ++i)
                    {
                        received.Enqueue(chunk[i]);
                    }
                }
                DataReceived?.Invoke(this, null);
            }
        }

        public void Close()
        {
            int handle = fd;
            if (handle < 0)
            {
                return;
            }
            fd = -1;
            reader.Join();
            close(handle);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            lock (received)
            {
                int length = Math.Min(count, received.Count);
                for (int i = 0; i < length; ++i)
                {
                    buffer[offset + i] = received.Dequeue();
                }
                return length;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            if ((long)write(fd, data, (IntPtr)count) != count)
            {
                throw new IOException("Write to " + PortName + " failed, errno " + Marshal.GetLastWin32Error());
            }
        }
    }
}
