using System;
using System.Collections.Generic;

namespace Sytazo.Quiz
{ 
    public interface IQuizProvider
    {
        /// <summary>
        /// 是否支持多题答题
        /// </summary>
        bool IsSupportMultiple { get; }
        /// <summary>
        /// 获取班级所有客户端
        /// </summary>
        IList<QuizClient> Clients { get; set; }
        /// <summary>
        /// Replaces the roster that incoming answers are checked against.
        /// </summary>
        void SetupClient(IList<QuizClient> clients);
        /// <summary>
        /// Opens the receiver; the result is reported through OnBusinessConnection.
        /// </summary>
        void Init();
        /// <summary>
        /// Stops the device and frees native resources.
        /// </summary>
        void Exit();
        /// <summary>
        /// 开始签到
        /// </summary>
        /// <returns></returns>
        bool StartSignIn();
        /// <summary>
        /// 停止签到
        /// </summary>
        /// <returns></returns>
        bool StopSignIn();
        /// <summary>
        /// 开始判断题
        /// </summary>
        /// <param name="questionNum"></param>
        /// <returns></returns>
        bool StartJudge(int questionNum);
        /// <summary>
        /// 停止判断题
        /// </summary>
        /// <returns></returns>
        bool StopJudge();
        /// <summary>
        /// 开始教学评价
        /// </summary>
        /// <returns></returns>
        bool StartAssessment();
        /// <summary>
        /// 停止教学评价
        /// </summary>
        /// <returns></returns>
        bool StopAssessment();
        /// <summary>
        /// 开始抢答
        /// </summary>
        /// <param name="quickNumber"></param>
        /// <returns></returns>
        bool StartQuick(int quickNumber);
        /// <summary>
        /// 停止抢答
        /// </summary>
        /// <returns></returns>
        bool StopQuick();
        /// <summary>
        /// 开始选择题
        /// </summary>
        /// <param name="questionNum"></param>
        /// <returns></returns>
        bool StartSingleChoice(int questionNum);
        /// <summary>
        /// 停止选择题
        /// </summary>
        /// <returns></returns>
        bool StopSingleChoice();
        /// <summary>
        /// 开始多选题
        /// </summary>
        /// <param name="questionNum"></param>
        /// <returns></returns>
        bool StartMultipleChoice(int questionNum);
        /// <summary>
        /// 停止多选题
        /// </summary>
        /// <returns></returns>
        bool StopMultipleChoice();
        /// <summary>
        /// 开始试卷 
        /// </summary>
        /// <param name="questions"></param>
        /// <returns></returns>
        bool StartTestPaper(List<TestPaperAnswerModel> questions);
        /// <summary>
        /// 停止试卷
        /// </summary>
        /// <returns></returns>
        bool StopTestPaper();
        /// <summary>
        /// 设置log记录回调
        /// </summary>
        /// <param name="action"></param>
        void OnLog(Action<string> action);
        /// <summary>
        /// 设置连接状态回调
        /// </summary>
        /// <param name="action"></param>
        void OnBusinessConnection(Action<bool> action);
        /// <summary>
        /// 设置连接失败回调
        /// </summary>
        /// <param name="action"></param>
        void OnBusinessFailed(Action action);
        /// <summary>
        /// 设置签到接收事件回调
        /// </summary>
        /// <param name="action"></param>
        void OnReceivedSignIn(Action<ReceivedSignInEventArgs> action);
        /// <summary>
        /// 设置抢答接收事件回调
        /// </summary>
        /// <param name="action"></param>
        void OnReceivedQuick(Action<ReceivedQuickEventArgs> action);
        /// <summary>
        /// 设置答题接收事件回调
        /// </summary>
        /// <param name="action"></param>
        void OnReceivedAnswer(Action<ReceivedQuizAnswerEventArgs> action);
    }
}
