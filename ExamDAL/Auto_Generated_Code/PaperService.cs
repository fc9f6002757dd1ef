/*
 * Maps rows of the Paper table to Paper objects and back, with each paper's course resolved by
 * CourseService.GetCourseById from the stored CourseID. Reads come either as raw DataTable or
 * DataSet results with CourseID left numeric, or as Paper objects. Deleting a paper also removes
 * its PaperDetail rows. ScoreService uses GetPaperById and GetPaperByName to resolve the paper
 * behind a score.
 */
using System;
using System.Collections.Generic;
using ExamModel.Auto_Generated_Code;
using System.Data;
using System.Data.OleDb;
namespace ExamDAL.Auto_Generated_Code
{
    public static class PaperService
    {
        public static int AddPaper(Paper paper)
        {
            string sql = "insert into Paper(CourseID,PaperName,LimitTime,PaperState) values "+
                "(@CourseID,@PaperName,@LimitTime,@PaperState)";
            // OleDb binds by position, so this order must match CourseID, PaperName, LimitTime,
            // PaperState in the statement. paper.CourseId is a Course object and must be non-null;
            // only its CID is stored.
            OleDbParameter[] parameters ={
                                         new OleDbParameter("@CourseID",paper.CourseId.CID),
                                         new OleDbParameter("@PaperName",paper.PaperName),
                                         new OleDbParameter("@LimitTime",paper.LimitTime),
                                         new OleDbParameter("@PaperState",paper.PaperState)
                                         };

            // Returns whatever DBHelp.ExecuteCommand yields for the insert; PaperID is not
            // supplied.
            return DBHelp.ExecuteCommand(sql, parameters);
        }
        public static DataTable GetAllPaper()
        {
            // Returns every paper as a raw table, with CourseID left as a number rather than
            // resolved to a Course.
            string sql = "select * from Paper";
            DataSet dsCls = DBHelp.GetDataSet(sql);
            return dsCls.Tables[0];
        }

        public static IList<Paper> GetAllPapers()
        {
            IList<Paper> result = new List<Paper>();
            string sql = "select * from Paper";
            using (DataSet ds = DBHelp.GetDataSet(sql))
            {
                // Same rows as GetAllPaper, but each gets its own course lookup. A NULL in any
                // mapped column makes its cast throw.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Paper pap = new Paper();
                    pap.PaperId = (int)row["PaperID"];
                    pap.CourseId = CourseService.GetCourseById((int)row["CourseID"]);
                    pap.PaperName = (string)row["PaperName"];
                    pap.LimitTime = (int)row["LimitTime"];
                    pap.PaperState = (bool)row["PaperState"];
                    result.Add(pap);
                }
                return result;
            }

        }


        public static Paper GetPaperById(int id)
        {
            // id is bound as a parameter. Only the first row read is mapped, and null means no
            // paper has that id.
            string sql = "select * from Paper where PaperID=@id";
            OleDbDataReader reader = null;
            try
            {
                reader = DBHelp.GetReader(sql, new OleDbParameter("@id", id));
                if (reader.Read())
                {
                    Paper pap = new Paper();
                    pap.PaperId = (int)reader["PaperID"];
                    int courseid = (int)reader["CourseID"];
                    pap.PaperName = (string)reader["PaperName"];
                    pap.LimitTime = (int)reader["LimitTime"];
                    pap.PaperState = (bool)reader["PaperState"];
                    // Uses the same close-then-lookup order as GetJudgeproblemById, and the
                    // finally block disposes the reader on every path.
                    reader.Close();
                    pap.CourseId  = CourseService.GetCourseById(courseid);
                    return pap;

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


        public static Paper GetPaperByName(string Name)
        {
            // Names are not checked for uniqueness here. If several papers share a name, the first
            // row the reader returns is used, and no ORDER BY fixes which one that is.
            string sql = "select * from Paper where PaperName=@Name";
            OleDbDataReader reader = null;
            try
            {
                reader = DBHelp.GetReader(sql, new OleDbParameter("@Name", Name));
                if (reader.Read())
                {
                    Paper pap = new Paper();
                    pap.PaperId = (int)reader["PaperID"];
                    int courseid = (int)reader["CourseID"];
                    pap.PaperName = (string)reader["PaperName"];
                    pap.LimitTime = (int)reader["LimitTime"];
                    pap.PaperState = (bool)reader["PaperState"];
                    reader.Close();
                    pap.CourseId = CourseService.GetCourseById(courseid);
                    return pap;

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

        public static void ModifyPaper(Paper paper)
        {
            // PaperName is bound and must be non-null because of ToString. The other values are
            // written into the text, with PaperState rendered as True or False, e.g.
            // PaperState=False.
            string sql = "update Paper set CourseID=" + paper.CourseId.CID + ",PaperName=@PaperName"
                + ",LimitTime=" + paper.LimitTime + ",PaperState="+paper.PaperState
                +" where PaperID=" + paper.PaperId;
            OleDbParameter[] parameters ={
                                         new OleDbParameter("@PaperName",paper.PaperName.ToString())
                                         };
            // The result of ExecuteCommand is discarded, so the caller cannot tell whether any row
            // had that PaperID.
            DBHelp.ExecuteCommand(sql, parameters);
        }

        /// <summary>
        ///  删除试卷
        /// </summary>
        /// <param name="paper"></param>
        public static void DeletePaper(Paper paper)
        {
            // Only PaperId is read, so paper must be non-null.
            DeletePaperById(paper.PaperId);
        }
        public static void DeletePaperById(int id)
        {
            try
            {
                // The Paper row and its PaperDetail rows are deleted by two separate commands in
                // that order. If the first throws, the details are left untouched; if the second
                // throws, the paper row is already gone.
                string sql = "Delete * from Paper where PaperID=" + id;
                string sql2 = "Delete * from PaperDetail where PaperID=" + id;
                DBHelp.ExecuteCommand(sql);
                DBHelp.ExecuteCommand(sql2);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static DataSet GetUsePaper(bool b)
        {
            // b is rendered as True or False, so GetUsePaper(true) selects rows with
            // PaperState=True.
            string sql = "select * from Paper where PaperState=" + b;
            return DBHelp.GetDataSet(sql);
        }


    }
}
