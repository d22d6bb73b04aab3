/*
 * Checks CmdPack framing and CmdProcess reply rules without a port. Frame builds an encoded frame
 * with FillData and Encode; Decode returns null for a frame it rejects.
 */
using System.Collections.Generic;
using Xunit;

namespace PRINOLIA
{
    public class ProtocolTests
    {
        static byte[] Frame(Command cmd, params byte[] data)
        {
            CmdPack pack = new CmdPack { cmd = cmd };
            pack.FillData(data);
            return CmdPack.Encode(pack);
        }

        /// <summary>A good frame with one byte changed, and its checksum made to fit again.</summary>
        static byte[] Changed(int index, byte value)
        {
            byte[] frame = Frame(Command.READ_PARAMS_ACK, 1, 2, 3);
            // Changing the byte at Length-2 by old XOR new keeps that check byte fitting, so
            // Decode has to reject the change for a reason of its own.
            frame[frame.Length - 2] ^= (byte)(frame[index] ^ value);
            frame[index] = value;
            return frame;
        }

        [Fact]
        public void DecodeRejectsDamagedFrames()
        {
            byte[] good = Frame(Command.READ_PARAMS_ACK, 1, 2, 3);
            Assert.Equal(new byte[] { 1, 2, 3 }, CmdPack.Decode(good).data);

            byte[] badChecksum = Frame(Command.READ_PARAMS_ACK, 1, 2, 3);
            badChecksum[badChecksum.Length - 2] ^= 0x01;
            Assert.Null(CmdPack.Decode(badChecksum));
            Assert.Null(CmdPack.Decode(Changed(2, 0x00)));
            // Byte 6 is the data length (HubStandIn reads frame size as it plus 9), so 4 no longer
            // matches the three data bytes.
            Assert.Null(CmdPack.Decode(Changed(6, 4)));
        }

        [Fact]
        public void RepliesThatBreakTheRulesAreErrors()
        {
            CmdProcess process = new CmdProcess();
            List<CmdResult> results = new List<CmdResult>();
            process.ReadVersionEvent = (result, data) => results.Add(result);
            process.WriteParamsEvent = result => results.Add(result);

            // Eight bytes is one short of the version reply that HubStandIn sends, and a write
            // reply has to carry exactly one byte, 1; HubStandIn answers 0 when it refuses a
            // block.
            process.RecvProcess(Frame(Command.READ_VERSION_ACK, new byte[8]));
            process.RecvProcess(Frame(Command.WRITE_PARAMS_ACK, 0));
            process.RecvProcess(Frame(Command.WRITE_PARAMS_ACK));
            process.RecvProcess(Frame(Command.WRITE_PARAMS_ACK, 1));
            Assert.Equal(new[] { CmdResult.CMD_RESULT_ERROR, CmdResult.CMD_RESULT_ERROR, CmdResult.CMD_RESULT_ERROR, CmdResult.CMD_RESULT_SUCCESS }, results.ToArray());
        }
    }
}
