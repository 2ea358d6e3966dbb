namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// A student's sign-in state, kept as <see cref="UserStateViewModel.State"/>.
    /// </summary>
    internal enum State
    {
        NotSigned = 0,
        Signed = 1
    }
}
