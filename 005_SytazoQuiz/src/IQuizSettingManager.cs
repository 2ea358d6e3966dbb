/*
 * Contract: Start, ChangeClientId, StartMatch and Close.
 */
namespace Sytazo.Quiz
{
    public interface IQuizSettingManager
    {
        void Start();
        void ChangeClientId(int keyId);
        bool StartMatch(string id);
        void Close();
    }
}
