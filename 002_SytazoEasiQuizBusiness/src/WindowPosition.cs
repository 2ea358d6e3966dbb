namespace Sytazo.EasiQuiz.Business
{
    /// <summary>
    /// Where WindowExtension shows a window.
    /// </summary>
    public enum WindowPosition
    {
        ScreenMiddle,
        SideHalfHideLeft,
        EditableMiddle
    }
}
