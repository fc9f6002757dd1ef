/*
 * Describes a paper as a plain data object holding an integer id, a Course reference, a name, an
 * integer time limit and a bool state.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class Paper
    {
        private int paperId;

        public int PaperId
        {
            get { return paperId; }
            set { paperId = value; }
        }
        private Course courseId;

        public Course CourseId
        {
            get { return courseId; }
            set { courseId = value; }
        }
        private string paperName;

        public string PaperName
        {
            get { return paperName; }
            set { paperName = value; }
        }
        /// <summary>
        /// No unit or range is enforced, so zero or negative values are stored as given.
        /// </summary>
        private int limitTime;

        public int LimitTime
        {
            get { return limitTime; }
            set { limitTime = value; }
        }
        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        private bool paperState;

        public bool PaperState
        {
            get { return paperState; }
            set { paperState = value; }
        }

    }
}
