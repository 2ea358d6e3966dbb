// Stand-in for the SunVote base station SDK: keypad configuration through the base station.
namespace SunVote
{
    /// <summary>
    /// Gives keypads their ids.
    /// </summary>
    public class KeypadManageClass
    {
        public BaseConnectionClass BaseConnection { get; set; }

        public event KeyIdChangedHandler KeyIdChanged;

        /// <summary>
        /// Configures a keypad with <paramref name="keyId"/> and the power-off time
        /// <paramref name="offTime"/>, then raises KeyIdChanged. Nothing happens without an open
        /// connection or when the id is outside the base's keypad range.
        /// </summary>
        public void SetConfig(int keyId, int offTime)
        {
            if (BaseConnection == null || !Simulator.Base.SetKeypad(keyId, offTime))
            {
                return;
            }

            KeyIdChanged?.Invoke(keyId, offTime);
        }
    }
}
