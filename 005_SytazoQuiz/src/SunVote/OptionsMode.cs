/*
 * Two option modes, Letter and Number, valued 0 and 1.
 */
namespace Sytazo.Quiz.SunVote
{
    public enum OptionsMode
    {
        Letter,
        Number
    }
}
