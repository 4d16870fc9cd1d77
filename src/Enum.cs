/*
 * Defines two enums: FlowStyle names the data-flow kinds, and NetResult lists the failure outcomes
 * of a network operation.
 */
namespace DrariLin
{
    /// <summary>
    /// 数据流类型
    /// </summary>
    public enum FlowStyle
    {     
        PPX,
        IC = PPX,   //IC 流程即 PPX
        /// <summary>
        /// Because IC takes PPX's value 0, the later members count on from there: PP is 1, FICA 2,
        /// DD 3, TD 4; IC and PPX compare equal.
        /// </summary>
        PP,
        FICA,
        DD,
        TD    //avs
    }
}
namespace DrariLin
{
    ///<summary>
	///网络操作结果
	///</summary>
    public enum NetResult
    {
        /// <summary>
        /// 操作失败
        /// </summary>
        Failure,
        /// <summary>
        /// CRC校验失败
        /// </summary>
        CrcCheckfail,
        /// <summary>
        /// 设备黑名单
        /// </summary>
        BlackDev,
        /// <summary>
        /// 未授权
        /// </summary>
        Unauthorized,
        /// <summary>
        /// 打开数据库失败
        /// </summary>
        OpenLocalDBErr
    }
}
