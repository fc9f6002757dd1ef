/*
 * Holds a question tied to a Course, with a title, four option strings labelled A to D, an answer
 * string and an integer id. Every string field starts empty rather than null, and the properties
 * copy values in and out with no checks.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class MultiProblem
    {
        private int multiProblemID;

        public int MultiProblemID
        {
            get { return multiProblemID; }
            set { multiProblemID = value; }
        }
        private Course mcourse;

        public Course MCourse
        {
            get { return mcourse; }
            set { mcourse = value; }
        }
        private string Title =string.Empty;

        public string MTitle
        {
            get { return Title; }
            set { Title = value; }
        }
        private string AnswerA = string.Empty;

        public string ManswerA
        {
            get { return AnswerA; }
            set { AnswerA = value; }
        }
        private string AnswerB=string.Empty;

        public string ManswerB
        {
            get { return AnswerB; }
            set { AnswerB = value; }
        }
        private string AnswerC=string.Empty;

        public string ManswerC
        {
            get { return AnswerC; }
            set { AnswerC = value; }
        }
        private string AnswerD=string.Empty;

        public string ManswerD
        {
            get { return AnswerD; }
            set { AnswerD = value; }
        }
        /// <summary>
        /// The answer is free text, so nothing ties it to the four option fields or limits it to
        /// their labels; any string is accepted.
        /// </summary>
        private string Answer=string.Empty;

        public string Manswer
        {
            get { return Answer; }
            set { this.Answer = value; }
        }

    }
}
