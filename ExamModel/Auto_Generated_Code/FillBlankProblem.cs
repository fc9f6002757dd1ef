/*
 * Holds a question tied to a Course, with its text split across two title strings, FfrontTitle and
 * FBackTitle, plus one answer string and an integer id.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class FillBlankProblem
    {
        private int fillBlankProblemID;

        public int FillBlankProblemID
        {
            get { return fillBlankProblemID; }
            set { fillBlankProblemID = value; }
        }
        private Course fcourse;

        public Course FCourse
        {
            get { return fcourse; }
            set { fcourse = value; }
        }
        private string FrontTitle;

        public string FfrontTitle
        {
            get { return FrontTitle; }
            set { FrontTitle = value; }
        }
        private string BackTitle;

        public string FBackTitle
        {
            get { return BackTitle; }
            set { BackTitle = value; }
        }
        /// <summary>
        /// This field shares its name with the Answer class in the same namespace, but inside this
        /// class the simple name resolves to the field; it has no initializer, so it is null until
        /// set.
        /// </summary>
        private string Answer;

        public string Fanswer
        {
            get { return Answer; }
            set { this.Answer = value; }
        }

    }
}
