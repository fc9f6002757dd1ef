/*
 * Pairs an integer role id with a role name that starts as an empty string; both properties pass
 * straight to their fields.
 */
namespace ExamModel.Auto_Generated_Code
{
    public class Role
    {
        private int roleid;

        public int RoleID
        {
            get { return roleid; }
            set { roleid = value; }
        }
        private string roleName = string.Empty  ;

        public string RoleName
        {
            get { return roleName; }
            set { roleName = value; }
        }

    }
}
