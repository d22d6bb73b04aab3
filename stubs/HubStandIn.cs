// The hub, a plain stand-in: the RS-485 hub is a device we don't have. It reads the program's
// frames on standard input and writes the hub's replies on standard output, so that socat joins
// it to a pseudo-terminal:
//   socat pty,raw,echo=0,link=/tmp/ttyHUB exec:"mono stubs/bin/Release/net48/HubStandIn.exe"
// Its parameter block lives for the run and starts at the factory defaults.
using System;
using System.Collections.Generic;
using System.IO;

namespace PRINOLIA
{
    static class HubStandIn
    {
        // 4, then the firmware version (4 bytes) and the serial number (4 bytes).
        static readonly byte[] identity = { 4, 1, 1, 0, 0, 0x20, 0x26, 0x12, 0x13 };

        static byte[] param = FactoryParams();

        /// <summary>
        /// 9600 baud, 8 data bits, no parity and 1 stop bit on M1-M4 and S1, then the M1-M4
        /// timeouts of 1000 ms, high byte first: the layout of MainForm.btnWrite_Click.
        /// </summary>
        static byte[] FactoryParams()
        {
            byte[] block = new byte[28];
            for (int port = 0; port < 5; ++port)
            {
                block[port * 4] = 3;
                block[port * 4 + 1] = 1;
            }
            for (int i = 20; i < 28; i += 2)
            {
                block[i] = 1000 >> 8;
                block[i + 1] = 1000 & 0xFF;
            }
            return block;
        }

        static void Main()
        {
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            List<byte> pending = new List<byte>();
            byte[] chunk = new byte[1024];
            int length;
            while ((length = input.Read(chunk, 0, chunk.Length)) > 0)
            {
                for (int i = 0; i < length; ++i)
                {
                    pending.Add(chunk[i]);
                }
                while (pending.Count >= 9)
                {
                    int size = pending[6] + 9;
                    if (pending[0] != CmdPack.head)
                    {
                        pending.RemoveAt(0);
                        continue;
                    }
                    if (pending.Count < size)
                    {
                        break;
                    }
                    CmdPack request = CmdPack.Decode(pending.GetRange(0, size).ToArray());
                    if (request == null)
                    {
                        pending.RemoveAt(0);
                        continue;
                    }
                    pending.RemoveRange(0, size);
                    CmdPack reply = Answer(request);
                    if (reply != null)
                    {
                        byte[] frame = CmdPack.Encode(reply);
                        output.Write(frame, 0, frame.Length);
                        output.Flush();
                    }
                }
            }
        }

        static CmdPack Answer(CmdPack request)
        {
            CmdPack reply = new CmdPack { cmd = request.cmd | (Command)0x80 };
            switch (request.cmd)
            {
                case Command.CONNECT:
                case Command.READ_VERSION:
                    reply.FillData(identity);
                    break;
                case Command.READ_PARAMS:
                    reply.FillData(param);
                    break;
                case Command.WRITE_PARAMS:
                    bool stored = request.data_len == param.Length;
                    if (stored)
                    {
                        param = request.data;
                    }
                    reply.FillData(new byte[] { (byte)(stored ? 1 : 0) });
                    break;
                case Command.RESET:
                    param = FactoryParams();
                    break;
                default:
                    return null;
            }
            return reply;
        }
    }
}
