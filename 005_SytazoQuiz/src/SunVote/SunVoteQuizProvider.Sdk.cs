using SunVote;

namespace Sytazo.Quiz.SunVote
{
    public partial class SunVoteQuizProvider
    {
        private readonly SignInClass _signIn;
        private readonly ChoiceClass _choice;
        private readonly QuickAnswerClass _quick;

        /// <summary>
        /// The kind of the choice round last started, under which its answers are reported.
        /// </summary>
        private QuizType _choiceQuizType;

        /// <summary>
        /// Creates the connection, the base manager and the three rounds, all on one connection.
        /// Nothing is opened until Init.
        /// </summary>
        public SunVoteQuizProvider()
        {
            _connection = new BaseConnectionClass();
            _connection.BaseOnLine += OnBaseOnLine;

            _baseManageClass = new BaseManageClass { BaseConnection = _connection };
            _baseManageClass.BaseModelInfo += OnBaseModelInfo;

            _signIn = new SignInClass { BaseConnection = _connection };
            _signIn.SignedIn += RaiseReceivedSignIn;

            _choice = new ChoiceClass { BaseConnection = _connection };
            _choice.Answered += (keyId, keyValue) => RaiseReceivedQuizAnswer(keyId, keyValue, _choiceQuizType);

            _quick = new QuickAnswerClass { BaseConnection = _connection };
            _quick.QuickAnswered += RaiseReceivedQuick;
        }

        public bool StartSignIn()
        {
            return ActivateQuiz(() => _signIn.Start(), () => _signIn.Stop());
        }

        /// <summary>
        /// quickNumber is not used: each keypad's first press is reported with its elapsed time.
        /// </summary>
        public bool StartQuick(int quickNumber)
        {
            return ActivateQuiz(() => _quick.Start(), () => _quick.Stop());
        }

        /// <summary>
        /// Starts a choice round for every keypad: single or multiple from quizType, options
        /// labelled by optionsMode, optionsNumber options. Answers are reported as quizType. The
        /// settings are applied after the running round has stopped.
        /// </summary>
        public bool SendQuizToAll(QuizType quizType, OptionsMode optionsMode, int optionsNumber)
        {
            return ActivateQuiz(
                () =>
                {
                    _choiceQuizType = quizType;
                    _choice.Mode = quizType == QuizType.Multiple ? ChoiceMode.Multiple : ChoiceMode.Single;
                    _choice.Labels = optionsMode == OptionsMode.Number ? OptionLabels.Number : OptionLabels.Letter;
                    _choice.OptionCount = optionsNumber;
                    return _choice.Start();
                },
                () => _choice.Stop());
        }
    }
}
