/*
 * Records a result for a User on a Paper as a plain data object, holding three integer scores, a
 * rate string and a time string, with properties that read and write the fields directly.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class Score
    {
        private int scoreID;

        public int ScoreID
        {
            get { return scoreID; }
            set { scoreID = value; }
        }
        private User uID;

        public User UID
        {
            get { return uID; }
            set { uID = value; }
        }
        private Paper paperID;

        public Paper PaperID
        {
            get { return paperID; }
            set { paperID = value; }
        }
        private int frontScore;

        public int FrontScore
        {
            get { return frontScore; }
            set { frontScore = value; }
        }
        private int backScore;

        public int BackScore
        {
            get { return backScore; }
            set { backScore = value; }
        }
        /// <summary>
        /// Stored as its own field, and no code here derives it from FrontScore and BackScore, so
        /// the three values agree only if callers set them to.
        /// </summary>
        private int totleScore;

        public int TotleScore
        {
            get { return totleScore; }
            set { totleScore = value; }
        }
        /// <summary>
        /// RightRate and ExamTime are plain strings with no initializer, so they are null until set
        /// and no format is checked.
        /// </summary>
        private string rightRate;

        public string RightRate
        {
            get { return rightRate; }
            set { rightRate = value; }
        }
        private string examTime;

        public string ExamTime
        {
            get { return examTime; }
            set { examTime = value; }
        }

    }
}
