// Stand-in for the SunVote base station SDK (COM server x86/SunVote.dll): the handler types of
// the events the providers subscribe to.
namespace SunVote
{
    /// <summary>
    /// The base went on or off line; state 1 means online.
    /// </summary>
    public delegate void BaseOnLineHandler(int baseId, int state);

    /// <summary>
    /// The base's model, hardware and software versions and serial number.
    /// </summary>
    public delegate void BaseModelInfoHandler(int baseId, int hModel, int hVer, int sVer, string hSerial);

    /// <summary>
    /// The base's radio channel, the range of keypad ids it serves and its RF power.
    /// </summary>
    public delegate void BaseConfigHandler(int baseId, int baseChannel, int keyIDMin, int keyIDMax, int rfPower);

    /// <summary>
    /// A keypad was given an id; offTime is the keypad's power-off time it was configured with.
    /// </summary>
    public delegate void KeyIdChangedHandler(int id, int offTime);

    /// <summary>
    /// A keypad signed in.
    /// </summary>
    public delegate void SignInHandler(int keyId);

    /// <summary>
    /// A keypad answered a choice round; keyValue holds the chosen option labels.
    /// </summary>
    public delegate void ChoiceAnswerHandler(int keyId, string keyValue);

    /// <summary>
    /// A keypad pressed in a quick-answer round; time is the elapsed milliseconds since the round
    /// started.
    /// </summary>
    public delegate void QuickAnswerHandler(int keyId, double time);
}
