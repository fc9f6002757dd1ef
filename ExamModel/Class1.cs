/*
 * Carries the same three properties as Course (CID, DepartmentID, CName), but here DepartmentID is
 * a string rather than a Department object, and only CName starts empty.
 */
namespace ExamModel
{
    public class Class1
    {
        private int CourseID;

        public int CID
        {
            get { return CourseID; }
            set { CourseID = value; }
        }
        private string department;

        public string DepartmentID
        {
            get { return department; }
            set { department = value; }
        }
        private string CourseName = string.Empty;

        public string CName
        {
            get { return CourseName; }
            set { CourseName = value; }
        }
    }
}
