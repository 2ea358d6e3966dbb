/*
 * Pairs a test-paper question number with its quiz type, as one entry in the list passed to
 * StartTestPaper.
 */
namespace Sytazo.Quiz
{
    public class TestPaperAnswerModel
    {
        public int QuestionNum;
        public QuizType QuestionType;

        public TestPaperAnswerModel(int questionNum, QuizType questionType)
        {
            this.QuestionNum = questionNum;
            this.QuestionType = questionType;
        }

    }
}
