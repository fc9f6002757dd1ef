/*
 * Describes a course as a plain data object that ties an integer id and a name to a Department
 * object, with each property passing straight through to its field.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class Course
    {
        private int CourseID;

        public int CID
        {
            get { return CourseID; }
            set { CourseID = value; }
        }
        private Department department;

        public Department DepartmentID
        {
            get { return department; }
            set { department = value; }
        }
        /// <summary>
        /// Starts as an empty string, so CName reads empty rather than null until it is assigned.
        /// </summary>
        private string CourseName =string.Empty ;

        public string CName
        {
            get { return CourseName; }
            set { CourseName = value; }
        }

    }
}
