namespace Sytazo.Quiz
{
    /// <summary>
    /// Round kinds; None means no round is running and answers are dropped.
    /// </summary>
    public enum QuizType
    {
        Single,
        Multiple,
        Judge,
        Quick,
        /// <summary>
        /// Not routed by HSQuizProvider; answers during these rounds are ignored.
        /// </summary>
        Select,
        Report,
        SignIn,
        Assessment,
        TestPaper,
        None,
        /// <summary>
        /// The names the windows use for the board's mode numbers: the same rounds as Judge,
        /// Quick, Select and Assessment.
        /// </summary>
        TrueOrFalse = Judge,
        Qiang = Quick,
        Random = Select,
        SelfAssessment = Assessment,
        MixRanReport = None + 1,
        GroupSliceDefault,
        Timer,
        TKPAD,
        QiBao
    }
}
