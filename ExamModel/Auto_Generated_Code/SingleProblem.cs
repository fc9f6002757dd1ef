/*
 * Holds a question tied to a Course with a title, four option strings A to D, an answer string and
 * an integer id, the same shape as MultiProblem under S-prefixed names. Every string field starts
 * empty, and each property copies values straight in and out.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class SingleProblem
    {
       /// <summary>
       /// This field is exposed under the name SsingleProblemID, so callers must use the property's
       /// spelling rather than the field's.
       /// </summary>
       private int SingleProblemID ;

        public int SsingleProblemID
        {
            get { return SingleProblemID; }
            set { SingleProblemID = value; }
        }
        private Course scourse;

        public Course SCourse
        {
            get { return scourse; }
            set { scourse = value; }
        }
        private string Title =string.Empty;

        public string STitle
        {
            get { return Title; }
            set { Title = value; }
        }
        private string AnswerA = string.Empty;

        public string SanswerA
        {
            get { return AnswerA; }
            set { AnswerA = value; }
        }
        private string AnswerB = string.Empty;

        public string SanswerB
        {
            get { return AnswerB; }
            set { AnswerB = value; }
        }
        private string AnswerC = string.Empty;

        public string SanswerC
        {
            get { return AnswerC; }
            set { AnswerC = value; }
        }
        private string AnswerD = string.Empty;

        public string SanswerD
        {
            get { return AnswerD; }
            set { AnswerD = value; }
        }
        /// <summary>
        /// Any string is accepted as the answer, and nothing checks it against the four options.
        /// </summary>
        private string Answer=string.Empty ;

        public string Sanswer
        {
            get { return Answer; }
            set { this.Answer = value; }
        }
       
    }
}
