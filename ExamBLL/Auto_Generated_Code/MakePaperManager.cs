/*
 * Supplies problem lists for building a paper. Each of the five methods takes two strings, a
 * number argument and a course id, and passes them unparsed to the matching MakePaperService
 * method for single, multi, judge, fill-blank or Jianda problems.
 */
using System.Collections.Generic;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
    public static class MakePaperManager
    {
        public static IList<SingleProblem> GetSingleProblesByRang(string sNum, string courseID)
        {
            return MakePaperService.GetSingleProblesByRang(sNum, courseID);
        }

        public static IList<MultiProblem> GetMultiProblemByRange(string mNum, string courseID)
        {
            // The service method called here is GetMultiProblesByRang, which is spelled
            // differently from this manager's name.
            return MakePaperService.GetMultiProblesByRang(mNum, courseID);
        }
        public static IList<JudgeProblem> GetJudgeProblemByRange(string jNum, string courseID)
        {
            return MakePaperService.GetJudgeProblesByRang(jNum, courseID);
        }
        public static IList<FillBlankProblem> GetFillBlankProblemByRange(string fNum, string courseID)
        {
            return MakePaperService.GetFillBlankProblesByRang(fNum, courseID);
        }

        public static IList<Jianda> GetJiandaByRange(string dNum, string courseID)
        {
            return MakePaperService.GetJiandaProblesByRang(dNum, courseID);
        }
    }
}
