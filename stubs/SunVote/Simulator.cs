// Stand-in for the SunVote base station SDK: the one simulated base station that the SDK
// classes talk to, and the public entry that simulates keypad presses.
using System.Collections.Generic;
using System.Diagnostics;

namespace SunVote
{
    /// <summary>
    /// The simulated base station. Tests and tools press keys here; the running round turns a
    /// press into its event.
    /// </summary>
    public static class Simulator
    {
        internal static readonly BaseStation Base = new BaseStation();

        /// <summary>
        /// The base's real id, reported by its model info and configuration (1 after Reset).
        /// </summary>
        public static int BaseId
        {
            get { return Base.Id; }
            set { Base.Id = value; }
        }

        public static bool IsOpen => Base.IsOpen;

        /// <summary>
        /// The base id text of the last Open.
        /// </summary>
        public static string OpenedWith => Base.OpenedWith;

        public static bool IsMatching => Base.IsMatching;

        /// <summary>
        /// The keypad ids given by SetConfig, with the power-off time each was configured with.
        /// </summary>
        public static IDictionary<int, int> Keypads => Base.Keypads;

        /// <summary>
        /// A keypad pressed <paramref name="key"/>. Dropped when the base is not open or no round
        /// runs.
        /// </summary>
        public static void Press(int keyId, string key)
        {
            Base.Press(keyId, key);
        }

        /// <summary>
        /// Back to a closed base with id 1, no configured keypads and no round.
        /// </summary>
        public static void Reset()
        {
            Base.Reset();
        }
    }

    /// <summary>
    /// Start and stop results: "0" is success.
    /// </summary>
    internal static class ResultCode
    {
        public const string Ok = "0";
        public const string NotOpen = "1";
        public const string Busy = "2";
        public const string NotRunning = "3";
        public const string NoConnection = "4";
        public const string BadSettings = "5";
    }

    internal sealed class BaseStation
    {
        public const int HardwareModel = 1;
        public const int HardwareVersion = 1;
        public const int SoftwareVersion = 1;
        public const int Channel = 1;
        public const int KeyIdMin = 1;
        public const int KeyIdMax = 1000;
        public const int RfPower = 1;

        private readonly object _lock = new object();
        private readonly Dictionary<int, int> _keypadOffTimes = new Dictionary<int, int>();
        private readonly HashSet<int> _pressedKeypads = new HashSet<int>();
        private readonly Stopwatch _roundClock = new Stopwatch();
        private KeypadRound _round;
        private RoundSettings _settings;

        public BaseStation()
        {
            Reset();
        }

        public int Id { get; set; }

        public string Serial => "SV" + Id.ToString("D6");

        public bool IsOpen { get; private set; }

        /// <summary>
        /// The base id text of the last Open.
        /// </summary>
        public string OpenedWith { get; private set; }

        public bool IsMatching { get; private set; }

        public IDictionary<int, int> Keypads
        {
            get
            {
                lock (_lock)
                {
                    return new Dictionary<int, int>(_keypadOffTimes);
                }
            }
        }

        public void Reset()
        {
            lock (_lock)
            {
                Id = 1;
                IsOpen = false;
                OpenedWith = null;
                IsMatching = false;
                _keypadOffTimes.Clear();
                EndRound();
            }
        }

        /// <summary>
        /// Id 0 addresses whichever base is attached; any other id must be this base's. A failed
        /// open leaves the base closed. Returns the state for the online event.
        /// </summary>
        public int Open(string baseId)
        {
            lock (_lock)
            {
                int id;
                IsOpen = int.TryParse(baseId, out id) && Addresses(id);
                OpenedWith = baseId;
                if (!IsOpen)
                {
                    IsMatching = false;
                    EndRound();
                }

                return IsOpen ? 1 : 0;
            }
        }

        /// <summary>
        /// Closing ends matching and the running round.
        /// </summary>
        public void Close()
        {
            lock (_lock)
            {
                IsOpen = false;
                IsMatching = false;
                EndRound();
            }
        }

        /// <summary>
        /// True when the base is open and <paramref name="baseId"/> addresses it.
        /// </summary>
        public bool Answers(int baseId)
        {
            lock (_lock)
            {
                return IsOpen && Addresses(baseId);
            }
        }

        public bool StartMatch(int baseId)
        {
            lock (_lock)
            {
                if (!Answers(baseId))
                {
                    return false;
                }

                IsMatching = true;
                return true;
            }
        }

        /// <summary>
        /// Records the id of the keypad being configured; ids outside the base's range are
        /// refused.
        /// </summary>
        public bool SetKeypad(int keyId, int offTime)
        {
            lock (_lock)
            {
                if (!IsOpen || keyId < KeyIdMin || keyId > KeyIdMax)
                {
                    return false;
                }

                _keypadOffTimes[keyId] = offTime;
                return true;
            }
        }

        /// <summary>
        /// Starting the round that already runs restarts it with its current settings; any other
        /// running round makes the base busy.
        /// </summary>
        public string StartRound(KeypadRound round, RoundSettings settings)
        {
            lock (_lock)
            {
                if (!IsOpen)
                {
                    return ResultCode.NotOpen;
                }

                if (_round != null && _round != round)
                {
                    return ResultCode.Busy;
                }

                _round = round;
                _settings = settings;
                _pressedKeypads.Clear();
                _roundClock.Restart();
                return ResultCode.Ok;
            }
        }

        public string StopRound(KeypadRound round)
        {
            lock (_lock)
            {
                if (!IsOpen)
                {
                    return ResultCode.NotOpen;
                }

                if (_round != round)
                {
                    return ResultCode.NotRunning;
                }

                EndRound();
                return ResultCode.Ok;
            }
        }

        /// <summary>
        /// The round's event is raised outside the lock, on the pressing thread.
        /// </summary>
        public void Press(int keyId, string key)
        {
            KeypadRound round;
            RoundSettings settings;
            double elapsed;
            bool first;
            lock (_lock)
            {
                if (!IsOpen || _round == null)
                {
                    return;
                }

                round = _round;
                settings = _settings;
                elapsed = _roundClock.Elapsed.TotalMilliseconds;
                first = _pressedKeypads.Add(keyId);
            }

            round.OnPress(keyId, key ?? string.Empty, settings, elapsed, first);
        }

        private bool Addresses(int baseId)
        {
            return baseId == 0 || baseId == Id;
        }

        private void EndRound()
        {
            _round = null;
            _settings = null;
            _pressedKeypads.Clear();
            _roundClock.Reset();
        }
    }
}
