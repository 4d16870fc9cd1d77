/*
 * Result codes: seven names share 0 for success, and all the others are failures.
 */
namespace CommTools
{
    /// <summary>
    /// 操作结果。OK、EOK、Success、DEV_OK、RM_OK、ECNoErr 与 TProgMsgSendingFailed 同为成功值，
    /// 各流程按各自的名字判断成功；其余均为失败。名字即语言文件的键。
    /// </summary>
    public enum RetMsg
    {
        OK = 0,
        EOK = OK,
        Success = OK,
        DEV_OK = OK,
        RM_OK = OK,
        ECNoErr = OK,
        TProgMsgSendingFailed = OK,
        /// <summary>
        /// BREAK takes 1 and each later member adds one, so inserting a member renumbers those
        /// after it.
        /// </summary>
        BREAK,
        CANCEL_BURN,
        DATA_SIZE_NOT_MATCH,
        ECCheckFailed,
        ECNoEncryption,
        ECOffline,
        ECTimeOut,
        EEXSIT,
        ERUpgradeAdapterErr,
        FUN_ERROR,
        INPUT_ERROR,
        INVILED_PARAM
    }
}
