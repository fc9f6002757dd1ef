/*
 * Business wrapper over MultiProblemServices for multi problems. Add, update and delete report a
 * bool, and lookups by course or by id are forwarded as they are.
 */
using System.Data;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
 
namespace ExamBLL.Auto_Generated_Code
{
    public class MultiProblemManager
    {
        public static bool AddMultiProblem(MultiProblem multiPro)
        {
            // A returned count above zero, such as 1, gives true, and anything else gives false.
            int flag = MultiProblemServices.AddMultiProblem(multiPro);
            if (flag > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool UpdateMultiProblem(MultiProblem multiPro)
        {
            // The service's bool is returned unchanged through the if/else.
            if (MultiProblemServices.UpdateMultiProblem(multiPro))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool DeleteMultiById(int multiProID)
        {
            if (MultiProblemServices.DeleteMultiById(multiProID))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the Course object itself and returns a DataSet from the service, not typed
        /// MultiProblem items.
        /// </summary>
        public static DataSet GetMultiproByCoursename(Course course)
        {
            return MultiProblemServices.GetMultiproByCourseName(course);
        }

        public static MultiProblem GetMultiproblemById(int multiId)
        {
            return MultiProblemServices.GetMultiproblemById(multiId);
        }
    }
}
