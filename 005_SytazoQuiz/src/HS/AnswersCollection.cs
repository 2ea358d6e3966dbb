using System.Runtime.InteropServices;
using System.Text;

namespace Sytazo.Quiz.HS
{
    /// <summary>
    /// 芯锐答题框
    /// </summary>
    public partial class AnswersCollection
    {
        private const string DllName = "AnswersCollection.dll";


        #region 基础函数

        /// <summary>
        /// 查询答题器主频版本
        /// </summary>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_GetFirmwareVer(StringBuilder major, StringBuilder minor);

        /// <summary>
        /// 查询答题器中间件版本
        /// </summary>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_GetMiddlewareVer(StringBuilder major, StringBuilder minor);

        /// <summary>
        /// 从白名单中移除
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_RemovefromWhitelist(string cardId);

        /// <summary>
        /// 查询白名单
        /// </summary>
        /// <param name="tagIdList"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_GetWhitelist([Out] long[] tagIdList);

        #endregion

        #region 考勤模式函数

        /// <summary>
        /// 开启全功率考勤
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_Att_All_Start();

        /// <summary>
        /// 关闭全功率考勤
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_Att_All_Close();

        /// <summary>
        /// A managed class passed to native code is marshalled by reference as a sequential-layout
        /// struct, so the field order here must match the native layout; [In, Out] copies the
        /// fields the native side fills back into it.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_GetDeviceStatus([In, Out] DeviceStatus deviceStatus);

        /// <summary>
        /// 测试高密度并发工作
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_ConcurrentTest(int status);

        /// <summary>
        /// 启动和停止自检
        /// </summary>
        /// <param name="status"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_AutoTest(int status, int interval);

        /// <summary>
        /// 在注册模式中发送令卡进入的注册功能。
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_UnlockRegister(string cardId);

        /// <summary>
        /// 考勤机学号设置令卡
        /// </summary>
        /// <param name="readerID"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_SetReaderID(int readerID);

        /// <summary>
        /// 考勤机学号查询
        /// </summary>
        /// <param name="readerID"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_QueryReaderID(ref int readerID);

        #endregion

        #region 接口函数

        /// <summary>
        /// 考勤（启动答题器的考勤功能）
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StartAttence();

        /// <summary>
        /// 令卡：启动或关闭考勤功能
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StopAttence();

        /// <summary>
        /// 令卡：清除答题器当前屏幕数据并进入等待令卡状态。
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_Reset();

        /// <summary>
        /// 开始计数、填空模拟
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StartNumFillAnswer();

        /// <summary>
        /// 停止计数、答题模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StopNumFillAnswer();

        /// <summary>
        /// 启动抢答器模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StartRaceAnswer();

        /// <summary>
        /// 停止抢答器模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StopRaceAnswer();

        #endregion
    }
}
