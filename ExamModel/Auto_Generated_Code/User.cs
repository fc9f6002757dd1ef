/*
 * Holds a user record as a plain data object: an integer ID, a separate string UID, Department and
 * Role references, a name, a password, a sex flag and contact strings. Each property copies
 * straight to its field with no validation.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class User
    {
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// ID and UID are independent fields of different types, so setting one does not change the
        /// other, and UID starts null.
        /// </summary>
        private string uid;

        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        private Department department;

        public Department UDepartment
        {
            get { return department; }
            set { department = value; }
        }
        private string userName=string.Empty ;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private string password=string.Empty ;

        public string UPassWord
        {
            get { return password; }
            set { password = value; }
        }
        /// <summary>
        /// A bool with no initializer, so USex reads false until it is set.
        /// </summary>
        private bool sex;

        public bool USex
        {
            get { return sex; }
            set { sex = value; }
        }
        private string address=string.Empty ;

        public string UAddress
        {
            get { return address; }
            set { address = value; }
        }
        private string phone=string.Empty ;

        public string UPhone
        {
            get { return phone; }
            set { phone = value; }
        }
        private string email =string.Empty ;

        public string UEmail
        {
            get { return email; }
            set { email = value; }
        }
        /// <summary>
        /// Department and Role are object references that start null, unlike the string fields
        /// below ID, which start empty.
        /// </summary>
        private Role role;

        public Role URole
        {
            get { return role; }
            set { role = value; }
        }

    }
}
