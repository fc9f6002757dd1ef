/*
 * Business wrapper over JudgeProblemServices for judge problems. Add, update and delete are
 * reduced to a bool, and the course and id lookups are forwarded unchanged.
 */
using System.Data;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
    public class JudgeProblemManager
    {
        public static bool AddJudgeProblem(JudgeProblem judPro)
        {
            // Only a count above zero, for example 1, is treated as a successful insert.
            int flag = JudgeProblemServices.AddJudgeProblem(judPro);
            if (flag > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool UpdateJudgeProblem(JudgeProblem judPro)
        {
            // The if/else returns the same bool the service produced.
            if (JudgeProblemServices.UpdateJudgeProblem(judPro))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool DeleteJudgeById(int judProID)
        {
            if (JudgeProblemServices.DeleteJudgeById(judProID))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static DataSet GetJudgeByCoursename(Course course)
        {
            // The service method is named GetJudgeproByCourseName, so searches must use both the
            // manager name and the service name.
            return JudgeProblemServices.GetJudgeproByCourseName(course);
        }

        public static JudgeProblem GetJudgeproblemById(int judId)
        {
            return JudgeProblemServices.GetJudgeproblemById(judId);
        }
    }
}
