/*
 * Declares the C# bindings to the native HS_AnswersCollection.dll that drives the
 * answer-collection hardware. Every imported function returns an int status, and none takes a
 * device handle, so the library keeps the opened device's state itself. HSQuizProvider calls
 * HX_Init, HX_EnumDevices, HX_OpenDevice and HX_SetCallbackAddr in that order before any mode,
 * start or whitelist call, and ends with HX_CloseDevice and HX_Release. After registration,
 * records and events come back through the CallbackDelegate, tagged with a CallbackMsg value.
 * HX_EnumDevices writes into the StringBuilder the caller passes in, so the caller sets its
 * capacity.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Sytazo.Quiz.HS
{
    partial class AnswersCollection
    {
        /// <summary>
        /// StdCall fixes how the native library calls the function pointer made from this delegate.
        /// param2 arrives as a marshalled string; for data messages HSQuizProvider reads it as a
        /// JSON array. The marshaller does not keep the delegate alive once HX_SetCallbackAddr
        /// returns. The managed side must hold a reference for as long as the library may call
        /// back, or the garbage collector can free it under the native pointer. HSQuizProvider
        /// keeps it in a field for that reason.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void CallbackDelegate(int iDevice, CallbackMsg msg, int param1, string param2);


        /// 初始化设备
        /// 为0：初始化成功。
        /// 不为0：为错误码。
        [DllImport("HS_AnswersCollection.dll")]
        public static extern int HX_Init();

        ///  获取设备列表
        /// 参数1：设备列表字符串，如果列表中有多个应用HPSE2210，设备间的分隔符为“;”分，如“HPSE2210_1;HPSE2210_2”。
       [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_EnumDevices(StringBuilder devices);

        /// 通过设备的获取设备名称打开设备
        /// 参数1：设备名称，由HX_EnumDevices获得。
        /// 返回值：正整数，为打开设备的实例句柄。
        ///              当返回值≤0时，表示没有正确打开设备 。
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_OpenDevice(string device);

        /// 设置回调函数
        /// 参数1：回调函数，该函数用于处理应该分析仪的运行主程序池拨。
        /// 为0：设置成功。
        /// 不为0：为错误码。
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_SetCallbackAddr(CallbackDelegate mCallback);

        /// 设置设备工作模式及模式参数
        /// 参数1：分析仪工作模式。参数1合成可参考：MODE_SINGLE | TYPE_MULTI | TYPE_JUDGE。
        /// 参数2：题目数。共4种格式：
        /// “10”整型值，表示当前为常规作业，目前可输入的数量为1-8023；
        /// “20:1,25,39,100”表示包含四道题的试卷，1为单选，25为判断，40和100为多选，其个数范围为15个以下；
        /// “3:1.2.3”，表示自动抢答，参与的抢答选手总数为3个；
        /// “4:10”，表示进入教师评价，目前可输入的数量为1-255。
        /// 为0：设置工作模式及模式参数成功。
        /// 不为0：为错误码。
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_SetWorkMode(BusinessMode mode, string param);

        /// 启动作业统计
        /// 为0：设置成功。
        /// 不为0：为错误码。
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_Start();

        /// 停止作业统计   
        /// 为0：设置成功。
        /// 不为0：为错误码。
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_Stop();

        /// 启动设置学号
        /// studentID：学生ID
        /// 为0：设置成功。
        /// 不为0：为错误码。 
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_StartSetStudentID(byte studentID);

        /// 停止设置学号
        /// 为0：设置成功。
        /// 不为0：为错误码。
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_StopSetStudentID();

        /// 关闭设备
        /// 为0：关闭成功。
        /// 不为0：为错误码。 
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_CloseDevice();

        /// 使能白名单
        /// 参数1：如果true表示开启白名单，如果false则表示关闭白名单。
        /// 为0：设置成功。
        /// 不为0：为错误码。  
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_EnableWhitelist(bool enableWhitelist);

        /// 增加卡编号到白名单
        /// 参数1：需要增加的卡编号。
        /// 为0：设置成功。
        /// 不为0：为错误码。  
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_AddtoWhitelist(string cardID);

        /// 通过编号删除白名单成员
        /// 参数1：需要删除的卡编号。
        /// 为0：设置成功。
        /// 不为0：为错误码。   
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_DeletefromWhitelist(string cardID);

        /// 更新为本机时间,参与者对时
        /// 为0：设置成功。
        /// 不为0：为错误码。 
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_UpdateTime();

        /// 获取设备信息  
        /// 为0：设置成功。
        /// 不为0：为错误码。 
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_GetDeviceStatus();

        /// 连接性测试，等待约3秒钟
        /// 为0：命令执行成功。
        /// 不为0：为错误码。 
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_ConTest();

        /// 连接性测试，无需等待  
        /// 为0：命令执行成功。
        /// 不为0：为错误码。 
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_AutoTest();

        /// 获取白名单信息  
        /// 为0：命令执行成功。
        /// 不为0：为错误码。
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_GetWhitelist();

        /// <summary>
        /// 释放设备资源  
        /// </summary>  
        /// <returns>一个正整数，为操作成功，一个负数为错误的错误代码</returns>
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_Release();

        /// <summary>
        /// 启动签到，（该方法兼容 2210、2211 设备使用）
        /// </summary>  
        /// <returns>一个正整数，为操作成功，一个负数为错误的错误代码</returns>
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_StartActiveAttence();

        /// <summary>
        /// 停止签到，（该方法兼容 2210、2211 设备使用）
        /// </summary>  
        /// <returns>一个正整数，为操作成功，一个负数为错误的错误代码</returns> 
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_StopActiveAttence();

        /// <summary>
        /// 教师评价启动
        /// </summary>  
        /// <returns>一个正整数，为操作成功，一个负数为错误的错误代码</returns>
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_StartGrade();

        /// <summary>
        /// 教师评价停止
        /// </summary>  
        /// <returns>一个正整数，为操作成功，一个负数为错误的错误代码</returns>
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_StopGrade();

        /// <summary>
        /// 启动注册，（该方法兼容 2210、2211 设备使用）
        /// </summary>  
        /// <returns>一个正整数，为操作成功，一个负数为错误的错误代码</returns>
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_StartRegister();

        /// <summary>
        /// 停止注册，（该方法兼容 2210、2211 设备使用）
        /// </summary>
        /// <returns>一个正整数，为操作成功，一个负数为错误的错误代码</returns>
        [DllImport("HS_AnswersCollection.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int HX_StopRegister();


        /// <summary>
        /// 返回类型
        /// </summary>
        public enum ReturnCode : int
        {
            /// <summary>
            /// 成功
            /// </summary>
            SUCCESS = 0,

            /// <summary>
            ///  用户不在白名单中 
            /// </summary>
            USER_IN_WHITELIST = -9000,

            /// <summary>
            /// 用户已经签到过 
            /// </summary>
            USER_SIGNUP = -9001,

            /// <summary>
            /// 用户已经在白名单中 
            /// </summary>
            USER_ADDED = -9002,
        }

        /// <summary>
        /// 发生的消息类型
        /// </summary>
        public enum CallbackMsg : int
        {

            /// <summary>
            /// 答题的作业数据
            /// </summary>
            AnswerData = 0,

            /// <summary>
            /// 签到数据
            /// </summary>
            SignIn = 1,

            /// <summary>
            /// 评价数据
            /// </summary>
            Assessment = 2,

            /// <summary>
            /// 设备被拔出
            /// </summary>
            Pulledout = 3,

            /// <summary>
            /// 错误
            /// </summary>
            Error = 4,

            /// <summary>
            /// 注册
            /// </summary>
            Register = 5
        }

    }
}
