namespace Sytazo.Quiz.HS
{
    /// <summary>
    /// Native error codes, one per failing call.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// 初始化设备集合
        /// </summary>
        EXCEPTION_HX_INIT = -100,
        /// <summary>
        /// 枚举设备
        /// </summary>
        EXCEPTION_HX_ENUM_DEVICES = -101,
        /// <summary>
        /// 打开设备
        /// </summary>
        EXCEPTION_HX_OPEN_DEVICES = -102,
        /// <summary>
        /// 启动测试
        /// </summary>
        EXCEPTION_HX_START = -103,
        /// <summary>
        /// 停止测试
        /// </summary>
        EXCEPTION_HX_STOP = -104,
        /// <summary>
        /// 设置白名单
        /// </summary>
        EXCEPTION_HX_ENABLE_WHITELIST = -105,
        /// <summary>
        /// 增加答题器到设备的白名单
        /// </summary>
        EXCEPTION_HX_ADD_WHITELIST = -106,
        /// <summary>
        /// 删除答题器
        /// </summary>
        EXCEPTION_HX_DELETE_WHITELIST = -107,
        /// <summary>
        /// 获取设备信息
        /// </summary>
        EXCEPTION_HX_GET_DEVICE_STATUS = -108,
        /// <summary>
        /// 测试连线
        /// </summary>
        EXCEPTION_HX_CON_TEST = -109,
        /// <summary>
        /// 自动测试
        /// </summary>
        EXCEPTION_HX_AUTO_TEST = -110,
        /// <summary>
        /// 异常获取白名单列表
        /// </summary>
        EXCEPTION_HX_GET_WHITELIST = -111,
        /// <summary>
        /// 解锁答题器
        /// </summary>
        EXCEPTION_HX_UNLOCK_REGISTER = -112,
        /// <summary>
        /// 活动签到启动
        /// </summary>
        EXCEPTION_HX_START_ATTENCE = -113,
        /// <summary>
        /// 活动签到结束
        /// </summary>
        EXCEPTION_HX_STOP_ATTENCE = -114,
        /// <summary>
        /// 启动注册
        /// </summary>
        EXCEPTION_HX_START_REGISTER = -115,
        /// <summary>
        /// 停止注册
        /// </summary>
        EXCEPTION_HX_STOP_REGISTER = -116,
    };
}
