/*
 * Read-only role lookup that forwards to RoleServices and returns every role as a DataSet or a
 * typed list, or one role by numeric id.
 */
using System.Collections.Generic;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
    public class RoleManager
    {
        #region 角色表(Role)业务逻辑类自带的方法
        public static System.Data.DataSet QueryRole()
        {
            return RoleServices.GetRoleList();
        }

        public static Role GetRoleById(int id)
        {
            return RoleServices.GetRoleById(id);
        }

        public static IList<Role> GetAllRole()
        {
            return RoleServices.GetAllRole();
        }
        #endregion
    }
}
