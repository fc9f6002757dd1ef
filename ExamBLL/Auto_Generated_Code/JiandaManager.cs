/*
 * Forwards add, update, delete and lookup of Jianda problems to JiandaServices. The add count is
 * turned into a bool, and the other results are returned as the service gives them.
 */
using System.Data;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
    public class JiandaManager
    {
        public static bool AddJiandaProblem(Jianda jdPro)
        {
            // A positive return such as 1 means success, and zero or below is reported as false.
            int flag = JiandaServices.AddJiandaProblem(jdPro);
            if (flag > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool UpdateJiandaProblem(Jianda jdPro)
        {
            // The service's bool passes through unchanged.
            if (JiandaServices.UpdateJiandaProblem(jdPro))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool DeleteJiandaById(int jdProID)
        {
            // True and false from the service are mirrored as they come.
            if (JiandaServices.DeleteJiandaById(jdProID))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static DataSet GetJiandaByCoursename(Course course)
        {
            return JiandaServices.GetJiandaByCourseName(course);
        }

        public static Jianda GetJiandaproblemById(int jdId)
        {
            return JiandaServices.GetJiandaproblemById(jdId);
        }
    }
}
