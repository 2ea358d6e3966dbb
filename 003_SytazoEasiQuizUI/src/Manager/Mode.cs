namespace Sytazo.EasiQuiz.UI.Manager
{
    /// <summary>
    /// Where answers come from. EasiClass (no receiver) relays rounds through the board and is the
    /// default; HsQuiz adds the HS receiver's handsets.
    /// </summary>
    public enum Mode
    {
        EasiClass,
        /// <summary>
        /// The receiver removal's name for the mode without a receiver: the same mode as EasiClass.
        /// </summary>
        StandAlone = EasiClass,
        HsQuiz,
        /// <summary>
        /// The receiver connection's name for the handset mode: the same mode as HsQuiz.
        /// </summary>
        GroupQuiz = HsQuiz,
        QiBao,
        AnswerQuiz
    }
}
