/*
 * Read-only department access that forwards to DepartmentService and returns all rows as a
 * DataSet, one department by id, or every department as a typed list.
 */
using System.Collections.Generic;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
    public static class DepartmentManager
    {
        #region 分院表(Department)业务逻辑类自带的方法
        public static System.Data.DataSet QueryDepartment()
        {
            return DepartmentService.GetDepartmentList();
        }

        public static Department GetDepartmentById(int id)
        {
            return DepartmentService.GetDepartmentById(id);
        }

        public static IList<Department> GetAllDepartment()
        {
            return DepartmentService.GetAllDepartment();
        }
        #endregion
    }
}
