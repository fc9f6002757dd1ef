/*
 * Holds a question tied to a Course whose answer is a bool, alongside an integer id and a title
 * that starts as an empty string.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class JudgeProblem
    {
        private int judgeProblemID;

        public int JudgeProblemID
        {
            get { return judgeProblemID; }
            set { judgeProblemID = value; }
        }
        private Course jcourse;

        public Course JCourse
        {
            get { return jcourse; }
            set { jcourse = value; }
        }
        private string Title =string.Empty;

        public string JTitle
        {
            get { return Title; }
            set { Title = value; }
        }
        /// <summary>
        /// As a bool, JAnswer defaults to false, so an answer that was never set reads the same as
        /// a stored false.
        /// </summary>
        private bool Answer;

        public bool JAnswer
        {
            get { return Answer; }
            set { this.Answer = value; }
        }

    }
}
