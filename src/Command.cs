namespace PRINOLIA
{
    /// <summary>
    /// The command byte of a frame. Each ACK is its request with the top bit set.
    /// </summary>
    enum Command : byte
    {
        CMD_NULL = 0x00,
        CONNECT = 0x01,
        READ_VERSION = 0x02,
        READ_PARAMS = 0x03,
        WRITE_PARAMS = 0x04,
        RESET = 0x05,
        CONNECT_ACK = CONNECT | 0x80,
        READ_VERSION_ACK = READ_VERSION | 0x80,
        READ_PARAMS_ACK = READ_PARAMS | 0x80,
        WRITE_PARAMS_ACK = WRITE_PARAMS | 0x80,
        RESET_ACK = RESET | 0x80,
    }

    enum CmdResult
    {
        CMD_RESULT_SUCCESS = 0,
        CMD_RESULT_ERROR,
        CMD_RESULT_FAILED,
    }
}
