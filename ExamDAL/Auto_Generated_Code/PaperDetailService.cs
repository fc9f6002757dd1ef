/*
 * Records which questions make up a paper and reads them back. Each PaperDetail row links a paper
 * id, a question type string, the id of the question within that type's table, and a mark.
 * GetAllPaperDetailbyId uses the type string to choose which problem table to join, so TitleID
 * only has meaning together with Type. GetPaperDetailById reads just the mark for one paper and
 * type.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ExamModel.Auto_Generated_Code;

namespace ExamDAL.Auto_Generated_Code
{
    public static class PaperDetailService
    {
        #region PaperDetail 预留方法
        /// <summary>
        /// 增加PaperDetail
        /// </summary>
        /// <param name="paperDetail">实体类</param>
        /// <returns></returns>
        public static int AddPaperDetail(PaperDetail paperDetail)
        {
            string safeSql = "insert into PaperDetail(PaperID,Type,TitleID,Mark)values(@PaperID,@Type,@Title,@Mark)";
            // Bound by position in the values order; PaperID is an object whose PaperId property
            // supplies the number, so a null PaperID throws before the insert.
            OleDbParameter[] parameter = { 
											new OleDbParameter("@PaperID",paperDetail.PaperID.PaperId),
											new OleDbParameter("@Type",paperDetail.Type),
											new OleDbParameter("@Title",paperDetail.TitleID),
											new OleDbParameter("@Mark",paperDetail.Mark),
											};
            return DBHelp.ExecuteCommand(safeSql, parameter);
        }
        //根据PaperID和题目类型获取一份试卷题目列表
        public static DataSet GetAllPaperDetailbyId(int id, string type)
        {
            // Stays null when type matches none of the five strings below; the comparisons are
            // exact and case-sensitive.
            string safeSql = null;
            if (type == "单选题")
            {
                // Each branch joins PaperDetail.TitleID to that type's own id column and also
                // filters on the same type string, so a TitleID that belongs to another question
                // type is excluded. Only title, options, answer and mark come back, not the
                // problem id.
                safeSql = "SELECT SingleProblem.Title, SingleProblem.AnswerA, SingleProblem.AnswerB, SingleProblem.AnswerC, SingleProblem.AnswerD, SingleProblem.Answer, PaperDetail.Mark, PaperDetail.PaperID, PaperDetail.Type FROM SingleProblem INNER JOIN PaperDetail ON SingleProblem.SingleProblemID = PaperDetail.TitleID WHERE (((PaperDetail.PaperID)=" + id + ") AND ((PaperDetail.Type)='" + type + "'))";
            }
            else if (type == "多选题")
            {
                safeSql = "SELECT MultiProblem.Title, MultiProblem.AnswerA, MultiProblem.AnswerB, MultiProblem.AnswerC, MultiProblem.AnswerD, MultiProblem.Answer, PaperDetail.Mark, PaperDetail.PaperID, PaperDetail.Type FROM MultiProblem INNER JOIN PaperDetail ON MultiProblem.MultiProblemID = PaperDetail.TitleID WHERE (((PaperDetail.PaperID)=" + id + ") AND ((PaperDetail.Type)='" + type + "'))";
            }
            else if (type == "判断题")
            {
                safeSql = "SELECT JudgeProblem.Title, JudgeProblem.Answer, PaperDetail.Mark, PaperDetail.PaperID, PaperDetail.Type FROM JudgeProblem INNER JOIN PaperDetail ON JudgeProblem.JudgeProblemID = PaperDetail.TitleID WHERE (((PaperDetail.PaperID)=" + id + ") AND ((PaperDetail.Type)='" + type + "'))";
            }
            else if (type == "填空题")
            {
                // The judge and Jianda results have no option columns, and this result has
                // FrontTitle and BackTitle instead of Title, so callers must read columns
                // according to the type they asked for.
                safeSql = "SELECT FillBlankProblem.FrontTitle, FillBlankProblem.BackTitle, FillBlankProblem.Answer, PaperDetail.Mark, PaperDetail.PaperID, PaperDetail.Type FROM FillBlankProblem INNER JOIN PaperDetail ON FillBlankProblem.FillBlankProblemID = PaperDetail.TitleID WHERE (((PaperDetail.PaperID)=" + id + ") AND ((PaperDetail.Type)='" + type + "'))";
            }
            else if (type == "简答题")
            {
                safeSql = "SELECT Jianda.Title, Jianda.Answer, PaperDetail.Mark, PaperDetail.PaperID, PaperDetail.Type FROM Jianda INNER JOIN PaperDetail ON Jianda.JiandaID = PaperDetail.TitleID WHERE (((PaperDetail.PaperID)=" + id + ") AND ((PaperDetail.Type)='" + type + "'))";
            }
            return DBHelp.GetDataSet(safeSql);
        }

        public static PaperDetail GetPaperDetailById(int id, string type)
        {
            // Matches every row of this paper with this type, but only the first row's Mark is
            // kept, so one mark per type within a paper is expected.
            string safeSql = "select * from PaperDetail where PaperId=@id AND Type=@type";
            OleDbParameter[] parameters = {
                                            new OleDbParameter("@id", id),
                                            new OleDbParameter("@type", type ?? "")
                                          };
            try
            {
                // Created before the query, so when no row matches, the result is a PaperDetail
                // with Mark at its default value rather than null.
                PaperDetail paperDetail = new PaperDetail();
                DataSet ds = DBHelp.GetDataSet(safeSql, parameters);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    paperDetail.Mark = (int)row["Mark"];
                    // Only the first returned row is used; with no ORDER BY, which row that is
                    // depends on the database.
                    break;
                }
                return paperDetail;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        #endregion
    }
}
