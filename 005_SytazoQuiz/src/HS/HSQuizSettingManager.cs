/*
 * Adapts an HSQuizProvider it owns to IQuizSettingManager: Start runs Init, ChangeClientId starts
 * student-ID setting, StartMatch whitelists, and Close stops and exits.
 */
using System;

namespace Sytazo.Quiz.HS
{
    public class HSQuizSettingManager : IQuizSettingManager
    {
        private readonly HSQuizProvider _hsQuizProvider;

        public HSQuizSettingManager()
        {
            _hsQuizProvider = new HSQuizProvider();
        }

        public void Start()
        {
            _hsQuizProvider.Init();
        }

        public void ChangeClientId(int keyId)
        {
            _hsQuizProvider.StartSetStudentId(Convert.ToByte(keyId));
        }

        public bool StartMatch(string id)
        {
            bool result = false;

            // Up to 100 attempts with no pause, stopping at the first success.
            for (int i = 0; !result && i < 100; i++)
            {
                result = _hsQuizProvider.AddToWhiteList(id);
            }

            return result;
        }

        public void Close()
        {
            _hsQuizProvider.StopSetStudentId();
            _hsQuizProvider.Exit();
        }
    }
}
