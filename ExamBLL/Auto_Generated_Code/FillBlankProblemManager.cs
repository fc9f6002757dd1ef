/*
 * Business wrapper over FillBlankProblemServices for fill-blank problems. Add, update and delete
 * report success as a bool, while lookups by course or by id return the service result unchanged.
 */
using System.Data;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
    public class FillBlankProblemManager
    {
        public static bool AddFillBlankProblem(FillBlankProblem fillPro)
        {
            // The service's int result is read as a count, and only values above zero, such as 1,
            // give true.
            int flag = FillBlankProblemServices.AddFillBlankProblem(fillPro);
            if (flag > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool UpdateFillBlankProblem(FillBlankProblem fillPro)
        {
            // The if/else returns exactly the service's bool, so callers see the same outcome as a
            // direct call.
            if (FillBlankProblemServices.UpdateFillBlankProblem(fillPro))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool DeleteFillBlankById(int fillProID)
        {
            if (FillBlankProblemServices.DeleteFillBlankById(fillProID))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Takes a whole Course object rather than a name string and returns the service's DataSet
        /// rather than typed problems.
        /// </summary>
        public static DataSet GetFillBlankByCoursename(Course course)
        {
            return FillBlankProblemServices.GetFillBlankByCourseName(course);
        }

        public static FillBlankProblem GetFillBlankproblemById(int fillId)
        {
            return FillBlankProblemServices.GetFillBlankproblemById(fillId);
        }
    }
}
