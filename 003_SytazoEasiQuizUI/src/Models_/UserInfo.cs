/*
 * Holds a user's token as a settable string, with no checks on it.
 */
namespace Sytazo.EasiQuiz.UI.Models_
{
    public class UserInfo
    {
        public string Token { get; set; }
    }
}
