/*
 * Pairs an integer department id with a name; both properties pass straight to their fields, and
 * the name stays null until assigned.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class Department
    {
        private int departmentID;

        public int DepartmentID
        {
            get { return departmentID; }
            set { departmentID = value; }
        }
        private string departmentName;

        public string DepartmentName
        {
            get { return departmentName; }
            set { departmentName = value; }
        }

    }
}
