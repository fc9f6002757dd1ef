/*
 * Stores and reads exam results in the Score table; each row holds front, back and total marks,
 * plus a right rate and an exam time kept as text. A Score object is built from one row plus two
 * lookups: UserServices.GetUserByuserId resolves the UID, and PaperService.GetPaperById resolves
 * the paper and, through it, the course. UpdateMark rewrites only the back and total marks of an
 * existing row. DelScoreByid removes a score and then its answers through AnswerServices.
 */
using System;
using System.Collections.Generic;
using ExamModel.Auto_Generated_Code;
using System.Data;
using System.Data.OleDb;
namespace ExamDAL.Auto_Generated_Code
{
    public static class ScoreService
    {

        /// <summary>
        /// 直接交卷的时候添加分数
        /// </summary>
        public static int AddScore(Score score)
        {
            string sql = "insert into [Score] (UID,PaperID,FrontScore,BackScore,TotleScore,RightRate,ExamTime) values " +
                "(@UID,@PaperID,@FrontScore,@BackScore,@TotleScore,@RightRate,@ExamTime)";
            // The seven parameters are bound by position, so their order must follow the column
            // list. score.UID and score.PaperID are objects and must be non-null; their keys are
            // stored, and a null RightRate or ExamTime becomes an empty string.
            OleDbParameter[] parameters ={
                                         new OleDbParameter("@UID",score.UID.UID),
                                         new OleDbParameter("@PaperID",score.PaperID.PaperId),
                                         new OleDbParameter("@FrontScore",score.FrontScore),
                                         new OleDbParameter("@BackScore",score.BackScore),
                                         new OleDbParameter("@TotleScore",score.TotleScore),
                                         new OleDbParameter("@RightRate",score.RightRate ?? string.Empty),
                                         new OleDbParameter("@ExamTime",score.ExamTime ?? string.Empty)
                                         };
            // Returns whatever DBHelp.ExecuteCommand yields for the insert; ScoreID is not
            // supplied.
            return DBHelp.ExecuteCommand(sql, parameters);

        }

        public static DataSet GetScoreList()
        {
            // Raw rows of every score, with UID and PaperID left as keys rather than resolved to
            // objects as GetAllScore does.
            string sql = "select * from Score";
            return DBHelp.GetDataSet(sql);

        }

        public static IList<Score> GetAllScore()
        {
            IList<Score> result = new List<Score>();
            string sql = "select * from Score";
            using (DataSet ds = DBHelp.GetDataSet(sql))
            {
                // Each row causes a user lookup and a paper lookup, and each paper lookup also
                // fetches its course. For example, 20 scores bring 20 user, 20 paper and 20 course
                // lookups on top of this query. NULL RightRate or ExamTime values make the string
                // casts throw.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Score sc = new Score();
                    sc.ScoreID = (int)row["ScoreID"];
                    sc.UID = UserServices.GetUserByuserId((string)row["UID"]);
                    sc.PaperID = PaperService.GetPaperById((int)row["PaperID"]);
                    sc.FrontScore = (int)row["FrontScore"];
                    sc.BackScore = (int)row["BackScore"];
                    sc.TotleScore = (int)row["TotleScore"];
                    sc.RightRate = (string)row["RightRate"];
                    sc.ExamTime = (string)row["ExamTime"];
                   result.Add(sc);
                }
                return result;
            }

        }
       /// <summary>
       /// 根据id查询分数
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>

        public static Score GetScoreById(int id)
        {
            string sql = "select * from Score where ScoreID=@id";
            OleDbDataReader reader = null;
            try
            {
                // id is bound as a parameter, and null comes back when no score has it.
                reader = DBHelp.GetReader(sql, new OleDbParameter("@id", id));
                // As in the paper lookups, the reader is closed before the nested user and paper
                // queries run.
                if (reader.Read())
                {
                    Score sc = new Score();
                    sc.ScoreID = (int)reader["ScoreID"];
                    string uidTemp = (string)reader["UID"];
                    int paperIdTemp = (int)reader["PaperID"];
                    sc.FrontScore = (int)reader["FrontScore"];
                    sc.BackScore = (int)reader["BackScore"];
                    sc.TotleScore = (int)reader["TotleScore"];
                    sc.RightRate = (string)reader["RightRate"];
                    sc.ExamTime = (string)reader["ExamTime"];
                    reader.Close();
                    sc.UID = UserServices.GetUserByuserId(uidTemp);
                    // PaperID ends up null if the paper row was deleted, since GetPaperById
                    // returns null for a missing id and DeletePaperById does not touch Score.
                    sc.PaperID = PaperService.GetPaperById(paperIdTemp);
                    return sc;

                }
                reader.Close();
                return null;

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }
        }


      /// <summary>
      /// 根据评卷人的评卷修改成绩
      /// </summary>
        public static bool UpdateMark(Score score)
        {
                      

            try
            {
                // Only BackScore and TotleScore change. FrontScore is left as stored, and
                // TotleScore is written exactly as given rather than recomputed here.
                string sql = "update Score set BackScore=" + score.BackScore +
                ",TotleScore=" + score.TotleScore   +
                " where ScoreID=" + score.ScoreID ;
                DBHelp.ExecuteCommand(sql);
                // true on any run that does not throw, even when no row had that ScoreID.
                return true;

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据成绩ID删除成绩
        /// </summary>
        /// <param name="ScoreID"></param>

        public static void DelScoreByid(int ScoreID)
        {
            string sql = "Delete from Score where ScoreID=" + ScoreID;
            try
            {
                // The score row goes first, then the answers keyed by the same ScoreID. If the
                // first delete throws, the answers are not touched.
                DBHelp.ExecuteCommand(sql);
                AnswerServices.DelAnswerByscoreid(ScoreID);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据uid查询该学生的成绩
        /// </summary>
        public static Score GetScoreByuid(string uid)
        {
            string sql = "select * from Score where UID=@uid";
            OleDbDataReader reader = null;
            try
            {
                // A null uid is bound as an empty string rather than a database NULL.
                reader = DBHelp.GetReader(sql, new OleDbParameter("@uid", uid ?? string.Empty));
                // A student with several scores has several rows, but only the first one read is
                // returned, and with no ORDER BY the database decides which one that is.
                if (reader.Read())
                {
                    Score sc = new Score();
                    sc.ScoreID = (int)reader["ScoreID"];
                    string uidTemp = (string)reader["UID"];
                    int paperIdTemp = (int)reader["PaperID"];
                    sc.FrontScore = (int)reader["FrontScore"];
                    sc.BackScore = (int)reader["BackScore"];
                    sc.TotleScore = (int)reader["TotleScore"];
                    sc.RightRate = (string)reader["RightRate"];
                    sc.ExamTime = (string)reader["ExamTime"];
                    reader.Close();
                    sc.UID = UserServices.GetUserByuserId(uidTemp);
                    sc.PaperID = PaperService.GetPaperById(paperIdTemp);
                    return sc;

                }
                reader.Close();
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }
        }

        public static Score GetScoreByUidPapername(string uid, string papername)
        {
            // The paper is found by name first, taking GetPaperByName's first match. Its numeric
            // PaperId is then written into the query text, while uid stays bound.
            Paper paper = PaperService.GetPaperByName(papername);
            // No paper has that name, so there is no score for it either.
            if (paper == null) return null;
            string sql = "select * from Score where UID=@uid and PaperID=" + paper.PaperId;
            OleDbDataReader reader = null;
            try
            {
                reader = DBHelp.GetReader(sql, new OleDbParameter("@uid", uid ?? string.Empty));
                // If several rows share this uid and paper, only the first one read is mapped.
                if (reader.Read())
                {
                    Score sc = new Score();
                    sc.ScoreID = (int)reader["ScoreID"];
                    string uidTemp = (string)reader["UID"];
                    int paperIdTemp = (int)reader["PaperID"];
                    sc.FrontScore = (int)reader["FrontScore"];
                    sc.BackScore = (int)reader["BackScore"];
                    sc.TotleScore = (int)reader["TotleScore"];
                    sc.RightRate = (string)reader["RightRate"];
                    sc.ExamTime = (string)reader["ExamTime"];
                    reader.Close();
                    sc.UID = UserServices.GetUserByuserId(uidTemp);
                    // The paper is fetched again here by id, even though it was already loaded by
                    // name above, so its course is looked up a second time.
                    sc.PaperID = PaperService.GetPaperById(paperIdTemp);
                    return sc;

                }
                reader.Close();
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }
        }


    }
    }
