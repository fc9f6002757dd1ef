/*
 * Holds one submitted answer as a plain data object. It links a User, a Paper and a Score by
 * object reference rather than by id, and carries the question and answer text plus an integer
 * mark.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class Answer
    {
        private User uid;

        public User UID
        {
            get { return uid; }
            set { uid = value; }
        }
        private Paper paperid;

        public Paper PaperID
        {
            get { return paperid; }
            set { paperid = value; }
        }
        private Score scoreid;

        public Score ScoreID
        {
            get { return scoreid; }
            set { scoreid = value; }
        }
        private string question;

        public string Question
        {
            get { return question; }
            set { question = value; }
        }
        private string daAn;

        public string ANswer
        {
            get { return daAn; }
            set { daAn = value; }
        }
        /// <summary>
        /// No range is enforced, so any int, including zero or a negative value, is stored as
        /// given, and the field starts at 0.
        /// </summary>
        private int mark;

        public int Mark
        {
            get { return mark; }
            set { mark = value; }
        }

    }
}
