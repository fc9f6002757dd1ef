/*
 * Holds a question linked to a Course with an integer id, a title string and an answer string;
 * each property reads or writes its field with no checks.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class Jianda
    {
        private int jiandaID;

        public int JiandaID
        {
            get { return jiandaID; }
            set { jiandaID = value; }
        }
        private Course course;

        public Course JCourse
        {
            get { return course; }
            set { course = value; }
        }
        private string title;

        public string JTitle
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// There is no initializer, so Janswer is null until set.
        /// </summary>
        private string answer;

        public string Janswer
        {
            get { return answer; }
            set { answer = value; }
        }

    }
}
