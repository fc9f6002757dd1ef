/*
 * Business wrapper over SingleProblemService for single problems. Add, update and delete are
 * reduced to a bool, and the course and id lookups are returned unchanged.
 */
using System.Data;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
    public class SingleProblemManager
    {
        public static bool AddSingleProblem(SingleProblem singPro)
        {
            // Only a positive count, such as 1, counts as a successful add.
            int flag =SingleProblemService.AddSingleProblem(singPro);
            if (flag > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool UpdateSingleProblem(SingleProblem singPro)
        {
            // The if/else only repeats the service's bool.
            if (SingleProblemService.UpdateSingleProblem(singPro))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool DeleteSingleById(int singProID)
        {
            if (SingleProblemService.DeleteSingleById(singProID))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the Course object itself and returns the service's DataSet of matching problems.
        /// </summary>
        public static DataSet GetSingproByCoursename(Course course)
        {
            return SingleProblemService.GetSingproByCourseName(course);
        }

        public static SingleProblem GetSingleproblemById(int singId)
        {
        	return SingleProblemService.GetSingleproblemById(singId);
		}
	}
}
