using System;

namespace Sytazo.Quiz.HS
{
    /// <summary>
    /// The low two bits hold the mode, the top two the question type; ModePaper is 0x03 and so
    /// overlaps Single | Multi.
    /// </summary>
    [Flags]
    public enum BusinessMode
    {
        /// <summary>
        /// 常规
        /// </summary>
        ModeNone = 0x00,
        /// <summary>
        /// 单题
        /// </summary>
        ModeSingle = 0x01,
        /// <summary>
        /// 多题
        /// </summary>
        ModeMulti = 0x02,
        /// <summary>
        /// 试卷
        /// </summary>
        ModePaper = 0x03,
        /// <summary>
        /// 多选
        /// </summary>
        TypeMulti = 0x40,    //当为试卷测试或多题分析时，表示多选，或试卷中的多选
        /// <summary>
        /// 判断
        /// </summary>
        TypeJudge = 0x80,    //单题时为判断，试卷时为试卷中的判断
        /// <summary>
        /// 抢答
        /// </summary>
        TypeQuick = 0xC0
    }
}
