using SunVote;

namespace Sytazo.Quiz.SunVote
{
    public partial class SunVoteQuizSettingManager
    {
        /// <summary>
        /// Creates the base manager on _baseConnection; its model info reports the connection and
        /// its configuration starts matching. Creation errors propagate to the caller's retry.
        /// </summary>
        private void InitBaseManageClass()
        {
            _baseManageClass = new BaseManageClass { BaseConnection = _baseConnection };
            _baseManageClass.BaseConfig += OnBaseConfig;
            _baseManageClass.BaseModelInfo += OnBaseModelInfo;
        }

        /// <summary>
        /// Creates the keypad manager on _baseConnection; a keypad's new id is reported through
        /// OnClientIdChanged.
        /// </summary>
        private void InitKeypadManageClass()
        {
            _keypadManageClass = new KeypadManageClass { BaseConnection = _baseConnection };
            _keypadManageClass.KeyIdChanged += OnKeyIdChanged;
        }
    }
}
