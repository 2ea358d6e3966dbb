using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Sytazo.Quiz.HS
{
    /// <summary>
    /// 芯锐答题框
    /// </summary>
    public class AnswersCollection
    {
        /// <summary>
        /// 回调函数委托
        /// </summary>
        /// <param name="device"></param>
        /// <param name="msg"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallbackDelegate(int device, CallbackMsg msg, int param1, string param2);

        /// <summary>
        /// 回调函数中呈现的事件
        /// </summary>
        public enum CallbackMsg
        {
            /// <summary>
            /// 拨出光驱
            /// </summary>
            Pulledout = 1,

            /// <summary>
            /// 测试数据
            /// </summary>
            TestData = 2,

            /// <summary>
            /// 答题数据
            /// </summary>
            AnswerData = 3,

            /// <summary>
            /// 考勤数据
            /// </summary>
            AttenceData = 4,

            /// <summary>
            /// 人员注册数据
            /// </summary>
            RegisterData = 5,

            /// <summary>
            /// 错误消息
            /// </summary>
            Error = 6,

            /// <summary>
            /// 同步时间
            /// </summary>
            Vritime = 7,

            /// <summary>
            /// 测评数据
            /// </summary>
            Assessment = 8,

            /// <summary>
            /// 签到数据
            /// </summary>
            SignIn = 9,

            /// <summary>
            /// 计数、填空数据
            /// </summary>
            NumFillData = 10
        }

        private const string DllName = "AnswersCollection.dll";


        #region 基础函数

        /// <summary>
        /// 初始化答题器数据采集器
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_Init();

        /// <summary>
        /// 释放答题器数据采集器
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_Release();

        /// <summary>
        /// 枚举数据采集器设备
        /// </summary>
        /// <param name="comStringBuilder">W
        /// hole valid COM names, separated by spaces.</param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_EnumDevices(StringBuilder comStringBuilder);

        /// <summary>
        /// 打开答题器数据采集器端口
        /// </summary>
        /// <param name="deviceName">COM1</param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_OpenDevice(string deviceName);

        /// <summary>
        /// 关闭数据采集器端口
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_CloseDevice();

        /// <summary>
        /// 设置回调函数
        /// </summary>
        /// <param name="callbackAddr">函数地址</param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_SetCallbackAddr(CallbackDelegate callbackAddr);

        /// <summary>
        /// 查询答题器主频版本
        /// </summary>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_GetFirmwareVer(string major, string minor);

        /// <summary>
        /// 查询答题器中间件版本
        /// </summary>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_GetMiddlewareVer(string major, string minor);

        /// <summary>
        /// 设置是否启动白名单
        /// </summary>
        /// <param name="isEnable"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_EnableWhitelist([MarshalAs(UnmanagedType.Bool)] bool isEnable);

        /// <summary>
        /// 添加到白名单
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_AddtoWhitelist(string cardId);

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
        internal static extern int HX_GetWhitelist(IList<long> tagIdList);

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
        /// struct, so the field order here must match the native layout.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_GetDeviceStatus(DeviceStatus deviceStatus);

        /// <summary>
        /// 校对时间
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_UpdateTime();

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
        /// 启动设意模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StartRegister();

        /// <summary>
        /// 停止注册模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StopRegister();

        /// <summary>
        /// 进入指定测试模式：SignIn	签到/测试
        /// 参数为nWorkMode＝ EWorkMode_SIGNIN（对应指针，SIGNIN)
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_SetWorkMode(BusinessMode mode, string param);

        /// <summary>
        /// 令卡：命令进入答题器的签到模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_Start();

        /// <summary>
        /// 令卡：答题器在当前模式马上停止，进入等待令卡的状态。
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_Stop();

        /// <summary>
        /// 令卡：清除答题器当前屏幕数据并进入等待令卡状态。
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_Reset();

        /// <summary>
        /// 启动批阅模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StartGrade();

        /// <summary>
        /// 停止批阅模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StopGrade();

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
        /// 启动设置学生号
        /// </summary>
        /// <param name="sid">从1～99</param>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StartSetStudentID(byte sid);

        /// <summary>
        /// 关闭设置学号模式
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StopSetStudentID();

        /// <summary>
        /// 假如当前状态可以发送考勤。答题器即发送车次引导帧，然后模块直接送要求号发送到答题器
        /// 班级号，老师签到状态待机状态300ms发送一次心跳包
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StartActiveAttence();

        /// <summary>
        /// 停止主动考勤
        /// </summary>
        /// <returns></returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        internal static extern int HX_StopActiveAttence();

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
