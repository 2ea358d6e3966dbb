namespace Sytazo.EasiQuiz.UI.Manager
{
    /// <summary>
    /// Where answers come from. StandAlone (nothing connected) is the default; EasiClass relays
    /// rounds through the board; HsQuiz adds the HS receiver's handsets.
    /// </summary>
    public enum Mode
    {
        StandAlone,
        EasiClass,
        HsQuiz,
        /// <summary>
        /// The receiver connection's name for the handset mode: the same mode as HsQuiz.
        /// </summary>
        GroupQuiz = HsQuiz,
        QiBao,
        AnswerQuiz
    }
}
