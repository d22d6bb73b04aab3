/*
 * Builds and parses framed command packets laid out as: head byte, four magic bytes, command code,
 * data length, data bytes, XOR checksum, tail byte. Encode lays these fields out in order and XORs
 * every byte before the checksum. Decode first uses IsCmdPack to check the framing and the length,
 * then copies the data and recomputes the XOR. It returns null on any mismatch.
 */
using System;
using System.Linq;

namespace PRINOLIA
{
    class CmdPack
    {
        static public byte head { get; } = 0x68;
        static public byte[] magic { get; } = new byte[] { 0xCD, 0xEF, 0x89, 0xAB };
        static public byte tail { get; } = 0x1F;

        public Command cmd { get; set; }
        public byte data_len { get; set; }

        /// <summary>
        /// This 256-byte default is the space FillData copies into; Decode replaces it with an
        /// array of exactly data_len bytes.
        /// </summary>
        public byte[] data { get; set; } = new byte[256];

        public byte xor_check { get; set; }



        public void FillData(byte[] data_fill)
        {
            // The cast to byte limits the declared length to 0–255.
            data_len = (byte)data_fill.Length;
            Array.Copy(data_fill, data, data_len);
        }


        static public CmdPack Decode(byte[] raw_data)
        {
            byte xor_check_temp = 0;

            if (!IsCmdPack(raw_data))
            {
                return null;
            }

            CmdPack pack = new CmdPack();
            // Fixed offsets: 0 is the head, 1–4 the magic, 5 the command, 6 the length, and the
            // data starts at 7.
            pack.cmd = (Command)raw_data[5];
            pack.data_len = raw_data[6];

            pack.data = new byte[pack.data_len];
            Array.Copy(raw_data, 7, pack.data, 0, pack.data_len);

            // The checksum is the second-to-last byte, just before the tail. The XOR covers index
            // 0 through Length-3, that is, everything before the checksum.
            pack.xor_check = raw_data[raw_data.Length - 2];
            for (int i = 0; i < raw_data.Length-2; ++i)
            {
                xor_check_temp ^= raw_data[i];
            }

            if(xor_check_temp != pack.xor_check)
            {
                return null;
            }

            return pack;
        }

        static public byte[] Encode(CmdPack pack)
        {
            int index = 0;
            byte xor_temp = 0;

            // There are nine bytes of framing around the data. For example, a zero-length packet
            // is 9 bytes: head, four magic bytes, command, 0, checksum, tail.
            byte[] sendBuf = new byte[pack.data_len+9];
            sendBuf[index++] = head;
            Array.Copy(magic, 0, sendBuf, index, 4);
            index += 4;
            sendBuf[index++] = (byte)pack.cmd;
            sendBuf[index++] = pack.data_len;

            // Zero-length commands skip the copy, so their data may be null.
            if(pack.data_len != 0 && pack.data != null)
            {
                Array.Copy(pack.data, 0, sendBuf, index, pack.data_len);
            }

            index += pack.data_len;

            for(int i = 0; i < index; ++i)
            {
                xor_temp ^= sendBuf[i];
            }

            sendBuf[index++] = xor_temp;
            sendBuf[index++] = tail;

            return sendBuf;
        }

        static public bool IsCmdPack(byte[] raw_data)
        {
            if (raw_data == null || raw_data.Length < 9)
            {
                return false;
            }

            if (raw_data[0] != head)
            {
                return false;
            }

            if(raw_data.Last() != tail)
            {
                return false;
            }

            for(int i = 0; i < 4; ++i)
            {
                if(raw_data[1 + i] != magic[i])
                {
                    return false;
                }
            }

            // The total length must equal the declared data length plus 9; for example a declared
            // length of 28 needs 37 bytes. This check keeps Decode's copy from index 7 inside the
            // array.
            if (raw_data.Length != raw_data[6] + 9)
            {
                return false;
            }
            return true;
        }

    }
}
