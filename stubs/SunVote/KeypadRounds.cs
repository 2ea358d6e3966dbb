// Stand-in for the SunVote base station SDK: the keypad rounds (sign-in, choice, quick answer).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SunVote
{
    public enum ChoiceMode
    {
        Single,
        Multiple
    }

    public enum OptionLabels
    {
        /// <summary>
        /// Options A, B, C, ...
        /// </summary>
        Letter,
        /// <summary>
        /// Options 1, 2, 3, ...; a multiple answer separates them with commas.
        /// </summary>
        Number
    }

    /// <summary>
    /// A round on the base. Only one round runs on the base at a time. Start and Stop return "0"
    /// on success, "1" when the base is not open, "2" when another round runs, "3" when stopping
    /// a round that does not run, "4" without a connection and "5" for settings the base refuses.
    /// </summary>
    public abstract class KeypadRound
    {
        public BaseConnectionClass BaseConnection { get; set; }

        /// <summary>
        /// Starts the round with its current settings; starting the round that runs restarts it.
        /// </summary>
        public string Start()
        {
            if (BaseConnection == null)
            {
                return ResultCode.NoConnection;
            }

            var settings = Settings();
            return settings == null ? ResultCode.BadSettings : Simulator.Base.StartRound(this, settings);
        }

        public string Stop()
        {
            return BaseConnection == null ? ResultCode.NoConnection : Simulator.Base.StopRound(this);
        }

        /// <summary>
        /// The settings the round runs with, or null when they are invalid.
        /// </summary>
        internal virtual RoundSettings Settings()
        {
            return new RoundSettings();
        }

        /// <summary>
        /// A keypad pressed <paramref name="key"/>; <paramref name="first"/> tells whether it is
        /// the keypad's first press in this round.
        /// </summary>
        internal abstract void OnPress(int keyId, string key, RoundSettings settings, double elapsed, bool first);
    }

    internal sealed class RoundSettings
    {
        public ChoiceMode Mode { get; set; }
        public OptionLabels Labels { get; set; }
        public int OptionCount { get; set; }
    }

    /// <summary>
    /// Each keypad signs in with its first press of the round.
    /// </summary>
    public class SignInClass : KeypadRound
    {
        public event SignInHandler SignedIn;

        internal override void OnPress(int keyId, string key, RoundSettings settings, double elapsed, bool first)
        {
            if (first)
            {
                SignedIn?.Invoke(keyId);
            }
        }
    }

    /// <summary>
    /// Each keypad's first press of the round counts, with the milliseconds since the start.
    /// </summary>
    public class QuickAnswerClass : KeypadRound
    {
        public event QuickAnswerHandler QuickAnswered;

        internal override void OnPress(int keyId, string key, RoundSettings settings, double elapsed, bool first)
        {
            if (first)
            {
                QuickAnswered?.Invoke(keyId, elapsed);
            }
        }
    }

    /// <summary>
    /// A choice among OptionCount options. Every valid press is reported (a keypad may change its
    /// answer), with the chosen labels in ascending order; invalid presses are dropped.
    /// </summary>
    public class ChoiceClass : KeypadRound
    {
        public ChoiceMode Mode { get; set; }

        public OptionLabels Labels { get; set; }

        public int OptionCount { get; set; } = 4;

        public event ChoiceAnswerHandler Answered;

        internal override RoundSettings Settings()
        {
            var maximum = Labels == OptionLabels.Letter ? 26 : 99;
            if (OptionCount < 1 || OptionCount > maximum)
            {
                return null;
            }

            return new RoundSettings { Mode = Mode, Labels = Labels, OptionCount = OptionCount };
        }

        internal override void OnPress(int keyId, string key, RoundSettings settings, double elapsed, bool first)
        {
            var value = Validate(key, settings);
            if (value != null)
            {
                Answered?.Invoke(keyId, value);
            }
        }

        private static string Validate(string key, RoundSettings settings)
        {
            var letters = settings.Labels == OptionLabels.Letter;
            var parts = letters
                ? key.ToUpperInvariant().Select(c => c.ToString()).ToArray()
                : key.Split(',');
            if (parts.Length == 0 || (settings.Mode == ChoiceMode.Single && parts.Length != 1))
            {
                return null;
            }

            var options = new SortedSet<int>();
            foreach (var part in parts)
            {
                int option;
                if (letters)
                {
                    option = part[0] - 'A' + 1;
                }
                else if (!int.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out option))
                {
                    return null;
                }

                if (option < 1 || option > settings.OptionCount)
                {
                    return null;
                }

                options.Add(option);
            }

            return letters
                ? string.Concat(options.Select(o => (char)('A' + o - 1)))
                : string.Join(",", options);
        }
    }
}
