/*
 * Builds the random problem sets for a paper. For each of five problem kinds it fetches that
 * course's problem ids and draws the requested number of distinct rows at random. It then joins
 * their ids into a comma-separated list and hands that list to the matching service to load the
 * full problems. The five methods differ only in which service supplies the ids and loads the
 * problems, so a change to the drawing logic has to be made in each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ExamModel.Auto_Generated_Code;
using System.Collections;

namespace ExamDAL.Auto_Generated_Code
{
    /// <summary>
    /// 试卷生成服务类，主要完成全卷的生成等功能
    /// </summary>
   public static class MakePaperService
    {
        /// <summary>
        /// The count arrives as text and is parsed with Int16.Parse, so non-numeric text throws
        /// FormatException and values outside -32768..32767 throw OverflowException. A null count
        /// throws NullReferenceException at ToString.
        /// </summary>
        public static IList<SingleProblem> GetSingleProblesByRang(string sNum , string courseID)
        { 

            string values = string.Empty;

            Random ra = new Random();

            // Keys and values are both the drawn row index, and the table only records which rows
            // are already taken.
            Hashtable ht = new Hashtable();

            int num = Int16.Parse(sNum.ToString());

            System.Data.DataTable dt = SingleProblemService.GetAllSingleProblemId(courseID);

            int idCount = dt.Rows.Count;

            // Draws until num distinct rows are taken or every row is used. Example: with 5 ids
            // and num 3, draws of 4, 1, 4 and 2 keep rows 4, 1 and 2. With num 9 all 5 rows are
            // taken in random order. A num of 0 or below, or no ids at all, leaves values empty.
            for (int i = 0; ht.Count < num && ht.Count < idCount; i++)
            {

                int rndNum = ra.Next(0, idCount);

                if (!ht.ContainsValue(rndNum))
                {
                    ht.Add(rndNum, rndNum);

                    // The first column of the row holds the problem id.
                    string value = dt.Rows[rndNum][0].ToString();

                    values += value + ",";

                }
            }
            
            if (values.Length > 0)
            {
                // Drops the trailing comma, so ids 12, 7 and 30 become "12,7,30".
                values = values.Substring(0, values.Length - 1);
            }

            // values is still empty here when no rows were drawn.
            return SingleProblemService.GetSingleProblemByOleDb(values, courseID);

        
        }

        /// <summary>
        /// Same drawing as GetSingleProblesByRang, over MultiProblemServices ids. An empty list
        /// gives an empty result there.
        /// </summary>
        public static IList<MultiProblem> GetMultiProblesByRang(string mNum, string courseID)
        {
            string values = string.Empty;

            Random ra = new Random();

            Hashtable ht = new Hashtable();

            int num = Int16.Parse(mNum.ToString());

            System.Data.DataTable dt = MultiProblemServices.GetAllMultiProblemId(courseID);

            int idCount = dt.Rows.Count;

            for (int i = 0; ht.Count < num && ht.Count < idCount; i++)
            {

                int rndNum = ra.Next(0, idCount);

                if (!ht.ContainsValue(rndNum))
                {
                    ht.Add(rndNum, rndNum);

                    string value = dt.Rows[rndNum][0].ToString();

                    values += value + ",";

                }
            }

            if (values.Length > 0)
            {
                values = values.Substring(0, values.Length - 1);
            }

            return MultiProblemServices.GetMultiProblemByOleDb(values, courseID);

        }

        /// <summary>
        /// Same drawing as GetSingleProblesByRang, over JudgeProblemServices ids.
        /// </summary>
        public static IList<JudgeProblem> GetJudgeProblesByRang(string jNum, string courseID)
        {
            string values = string.Empty;

            Random ra = new Random();

            Hashtable ht = new Hashtable();

            int num = Int16.Parse(jNum.ToString());

            System.Data.DataTable dt = JudgeProblemServices.GetAllJudgeProblemId(courseID);

            int idCount = dt.Rows.Count;

            for (int i = 0; ht.Count < num && ht.Count < idCount; i++)
            {

                int rndNum = ra.Next(0, idCount);

                if (!ht.ContainsValue(rndNum))
                {
                    ht.Add(rndNum, rndNum);

                    string value = dt.Rows[rndNum][0].ToString();

                    values += value + ",";

                }
            }

            if (values.Length > 0)
            {
                values = values.Substring(0, values.Length - 1);
            }

            return JudgeProblemServices.GetJudgeProblemByOleDb(values, courseID);

        }

        /// <summary>
        /// Same drawing as GetSingleProblesByRang, over FillBlankProblemServices ids.
        /// </summary>
        public static IList<FillBlankProblem> GetFillBlankProblesByRang(string fNum, string courseID)
        {
            string values = string.Empty;

            Random ra = new Random();

            Hashtable ht = new Hashtable();

            int num = Int16.Parse(fNum.ToString());

            System.Data.DataTable dt = FillBlankProblemServices.GetAllFillBlankProblemId(courseID);

            int idCount = dt.Rows.Count;

            for (int i = 0; ht.Count < num && ht.Count < idCount; i++)
            {

                int rndNum = ra.Next(0, idCount);

                if (!ht.ContainsValue(rndNum))
                {
                    ht.Add(rndNum, rndNum);

                    string value = dt.Rows[rndNum][0].ToString();

                    values += value + ",";

                }
            }

            if (values.Length > 0)
            {
                values = values.Substring(0, values.Length - 1);
            }

            return FillBlankProblemServices.GetFillBlankProblemByOleDb(values, courseID);

        }

        /// <summary>
        /// Same drawing as GetSingleProblesByRang, over JiandaServices ids.
        /// </summary>
        public static IList<Jianda> GetJiandaProblesByRang(string dNum, string courseID)
        {
            string values = string.Empty;

            Random ra = new Random();

            Hashtable ht = new Hashtable();

            int num = Int16.Parse(dNum.ToString());

            System.Data.DataTable dt = JiandaServices.GetAllJiandaProblemId(courseID);

            int idCount = dt.Rows.Count;

            for (int i = 0; ht.Count < num && ht.Count < idCount; i++)
            {

                int rndNum = ra.Next(0, idCount);

                if (!ht.ContainsValue(rndNum))
                {
                    ht.Add(rndNum, rndNum);

                    string value = dt.Rows[rndNum][0].ToString();

                    values += value + ",";

                }
            }

            if (values.Length > 0)
            {
                values = values.Substring(0, values.Length - 1);
            }

            return JiandaServices.GetJiandaProblemByOleDb(values, courseID);

        }


    }
}
