/*
 * Exposes score records by forwarding each call to ScoreService. It covers lookups by record id,
 * by user id, or by user id with a paper name, plus add, mark update and delete.
 */
using System.Collections.Generic;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
using System.Data;

namespace ExamBLL.Auto_Generated_Code
{
    public static class ScoreManager
    {
        #region 成绩表(Score)业务逻辑类自带的方法
        /// <summary>
        /// 向链表增加一条数据。
        /// </summary>
        public static int AddScore(Score score)
        {
            // Unlike the problem managers, this returns the raw int from the insert rather than
            // converting it to a bool.
            return ScoreService.AddScore(score);
        }

        public static DataSet QueryScore()
        {
            return ScoreService.GetScoreList();
        }

        public static IList<Score> GetAllScore()
        {
            return ScoreService.GetAllScore();
        }

        public static Score GetScoreById(int id)
        {
            return ScoreService.GetScoreById(id);
        }

        public static bool UpdateMark(Score score)
        {
            return ScoreService.UpdateMark(score);
        }

        public static void DelScoreById(int ScoreID)
        {
            // Calls the service's DelScoreByid and gives the caller nothing back.
            ScoreService.DelScoreByid(ScoreID);
        }

        public static Score GetScoreByuid(string uid)
        {
            return ScoreService.GetScoreByuid(uid);
        }

        public static Score GetScoreByUidPapername(string uid, string papername)
        {
            return ScoreService.GetScoreByUidPapername(uid, papername);
        }
        #endregion
    }
}
