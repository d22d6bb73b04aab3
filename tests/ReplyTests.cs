/*
 * Plays the hub from the test: a second AppUart opens the other end of the Harness pseudo-terminal
 * pair, decodes each request and answers with the ACK command and data that the answer function
 * picks. Each test checks that the form reports a malformed reply in its status and that no
 * exception escapes a UI handler.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PRINOLIA
{
    /// <summary>
    /// Replies that the hub should not give: the test plays the hub on the other end of a
    /// pseudo-terminal pair, through AppUart and CmdPack, and the form must report them.
    /// </summary>
    public class ReplyTests
    {
        /// <summary>
        /// The same bytes HubStandIn sends, so the connect itself succeeds.
        /// </summary>
        static readonly byte[] identity = { 4, 1, 1, 0, 0, 0x20, 0x26, 0x12, 0x13 };

        static void PlayHub(Harness ui, AppUart hub, Func<Command, byte[]> answer)
        {
            hub.name = ui.hubEnd;
            Assert.True(hub.Open());
            hub.recvPackHandler = frame =>
            {
                CmdPack request = CmdPack.Decode(frame);
                CmdPack reply = new CmdPack { cmd = request.cmd | (Command)0x80 };
                reply.FillData(answer(request.cmd));
                hub.Send(CmdPack.Encode(reply));
            };
        }

        static void Expect(Func<Command, byte[]> answer, string button, string status)
        {
            Exception thrown = null;
            // Exceptions from form event handlers arrive here; they are recorded so that the test
            // fails on one instead of the form hiding it.
            ThreadExceptionEventHandler record = (sender, e) => thrown = e.Exception;
            Application.ThreadException += record;
            AppUart hub = new AppUart();
            try
            {
                using (Harness ui = new Harness("-hub"))
                {
                    PlayHub(ui, hub, answer);
                    ui.Connect();
                    if (button != null)
                    {
                        Harness.WaitFor(() => ui.Find<Button>(button).Enabled);
                        ui.Click(button);
                    }
                    Harness.WaitFor(() => ui.Status == status);
                    Assert.Null(thrown);
                }
            }
            finally
            {
                // Closed in finally, so a failed assertion still releases the hub end.
                hub.Close();
                Application.ThreadException -= record;
            }
        }

        [Fact]
        public void ParameterBlockOfTheWrongLengthIsReported()
        {
            // One byte short of the 28-byte block that FactoryParams builds.
            Expect(cmd => cmd == Command.CONNECT ? identity : new byte[27], "btnRead", "Failed to read configuration parameters");
        }

        [Fact]
        public void ConnectReplyOfTheWrongLengthIsReported()
        {
            // Eight bytes where the connect reply carries nine, as in identity.
            Expect(cmd => new byte[8], null, "Connection Failed");
        }
    }
}
