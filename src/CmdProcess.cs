/*
 * Runs a request/response command protocol over AppUart, one command at a time. Each Send method
 * encodes a CmdPack and records its code in nowCmd. It writes the packet and, if the write reports
 * success, starts a 500 ms one-shot timer. Incoming packets reach RecvProcess through
 * recvPackHandler; a packet that decodes stops the timer and is dispatched by command code to the
 * matching result event. If no decodable packet arrives in time, OnTimeout raises CmdTimeoutEvent
 * with nowCmd. All of these events fire on thread-pool threads rather than on the caller's thread.
 */
using System;
using System.Timers;

namespace PRINOLIA
{
    class CmdProcess : AppUart
    {
        public delegate void CmdResultHandler(CmdResult result);
        public delegate void CmdResultWithDataHandler(CmdResult result, object obj);
        public delegate void CmdTimeoutHandler(Command cmd);

        public CmdResultWithDataHandler ConnectResultEvent;
        public CmdTimeoutHandler CmdTimeoutEvent;

        public CmdResultWithDataHandler ReadVersionEvent;

        public CmdResultHandler WriteParamsEvent;
        public CmdResultWithDataHandler ReadParamsEvent;

        public CmdResultHandler ResetResultEvent;
       
        /// <summary>
        /// A single response timer is shared by every command, so only one request is tracked at a
        /// time.
        /// </summary>
        System.Timers.Timer cmdTimer = new System.Timers.Timer(500); // 500ms超时
        /// <summary>
        /// The code of the most recent request, which is what a timeout reports; each new send
        /// overwrites it.
        /// </summary>
        Command nowCmd = Command.CMD_NULL;

        public CmdProcess()
        {
            // Without this subscription, received packets would never reach the dispatcher and
            // every command would time out.
            recvPackHandler += RecvProcess;
            cmdTimer.AutoReset = false;
            cmdTimer.Elapsed += OnTimeout;
        }

        public bool SendConnect()
        {
            CmdPack sendCmd = new CmdPack();
            sendCmd.cmd = Command.CONNECT;
            sendCmd.data_len = 0;

            byte[] sendBuf = CmdPack.Encode(sendCmd);

            // Set before sending, so a timeout always names this request.
            nowCmd = sendCmd.cmd;

            bool result = Send(sendBuf);
            if (result)
            {
                // The timeout clock runs only when Send returned true; a closed port returns false
                // and starts no timer.
                cmdTimer.Start();
            }

            return result;
        }

        public bool SendReadVersion()
        {
            CmdPack sendCmd = new CmdPack();
            sendCmd.cmd = Command.READ_VERSION;
            sendCmd.data_len = 0;

            byte[] sendBuf = CmdPack.Encode(sendCmd);

            nowCmd = sendCmd.cmd;

            bool result = Send(sendBuf);
            if(result)
            {
                cmdTimer.Start();
            }

            return result;
        }

        public bool SendReadParams()
        {
            CmdPack sendCmd = new CmdPack();
            sendCmd.cmd = Command.READ_PARAMS;
            sendCmd.data_len = 0;

            byte[] sendBuf = CmdPack.Encode(sendCmd);

            nowCmd = sendCmd.cmd;

            bool result = Send(sendBuf);
            if (result)
            {
                cmdTimer.Start();
            }

            return result;
        }

        public bool SendReset()
        {
            CmdPack sendCmd = new CmdPack();
            sendCmd.cmd = Command.RESET;
            sendCmd.data_len = 0;

            byte[] sendBuf = CmdPack.Encode(sendCmd);

            nowCmd = sendCmd.cmd;

            bool result = Send(sendBuf);
            if (result)
            {
                cmdTimer.Start();
            }

            return result;
        }

        public bool SendWriteParams(byte[] param)
        {
            CmdPack sendCmd = new CmdPack();
            sendCmd.cmd = Command.WRITE_PARAMS;
            // The caller's array is used directly; Encode copies data_len bytes from it.
            sendCmd.data = param;
            sendCmd.data_len = (byte)param.Length;

            byte[] sendBuf = CmdPack.Encode(sendCmd);

            nowCmd = sendCmd.cmd;

            bool result = Send(sendBuf);
            if (result)
            {
                cmdTimer.Start();
            }

            return result;
        }

        public void RecvProcess(byte[] data)
        {
            CmdPack recvCmd = CmdPack.Decode(data);
            if (recvCmd == null)
            {
                return;
            }
            // Any valid packet stops the timer, even one whose code does not answer nowCmd.
            cmdTimer.Stop();

            switch (recvCmd.cmd)
            {
                case Command.CONNECT_ACK:
                    // A connect reply must carry exactly 9 data bytes; any other length reports
                    // ERROR with null data.
                    if(recvCmd.data_len != 9)
                    {
                        ConnectResultEvent?.Invoke(CmdResult.CMD_RESULT_ERROR, null);
                        break;
                    }
                    ConnectResultEvent?.Invoke(CmdResult.CMD_RESULT_SUCCESS, recvCmd.data);
                    break;
                    
                // Echoed request codes are ignored, but the timer has already been stopped for
                // them.
                case Command.READ_VERSION:
                    break;
                    
                case Command.READ_VERSION_ACK:
                    if(recvCmd.data_len != 9)
                    {
                        ReadVersionEvent?.Invoke(CmdResult.CMD_RESULT_ERROR, null);
                        break;
                    }
                    ReadVersionEvent?.Invoke(CmdResult.CMD_RESULT_SUCCESS, recvCmd.data);
                    break;

                case Command.RESET:
                    break;

                case Command.RESET_ACK:
                    // A reset acknowledgement counts as success whatever its data.
                    ResetResultEvent?.Invoke(CmdResult.CMD_RESULT_SUCCESS);
                    break;

                case Command.WRITE_PARAMS_ACK:
                    // An empty reply, or a first data byte of 0, means the write failed; any
                    // nonzero first byte means success.
                    if (recvCmd.data_len == 0 || recvCmd.data[0] == 0)
                    {
                        WriteParamsEvent?.Invoke(CmdResult.CMD_RESULT_ERROR);
                    }
                    else
                    {
                        WriteParamsEvent?.Invoke(CmdResult.CMD_RESULT_SUCCESS);
                    }
                    break;

                case Command.READ_PARAMS_ACK:
                    // A parameter reply must carry exactly 28 data bytes, which are passed to the
                    // handler as they arrived.
                    if (recvCmd.data_len != 28)
                    {
                        ReadParamsEvent?.Invoke(CmdResult.CMD_RESULT_ERROR, null);
                        break;
                    }
                    ReadParamsEvent?.Invoke(CmdResult.CMD_RESULT_SUCCESS, recvCmd.data);
                    break;

                default:
                    break;

            }
            
        }

        /// <summary>
        /// Fires 500 ms after a successful send if no decodable packet has stopped the timer.
        /// </summary>
        private void OnTimeout(Object source, ElapsedEventArgs e)
        {
            CmdTimeoutEvent?.Invoke(nowCmd);
        }
    }
}
