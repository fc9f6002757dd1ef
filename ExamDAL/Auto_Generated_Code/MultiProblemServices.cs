/*
 * Reads and writes the MultiProblem table, whose rows hold a course id, a title, four option texts
 * AnswerA to AnswerD and an Answer. Inserts and updates go through parameter arrays, while deletes
 * and id lookups format integer ids into the SQL text. Every mapped MultiProblem gets its MCourse
 * from CourseService.GetCourseById, which itself queries the department, so each mapped row costs
 * further queries. GetAllMultiProblemId and GetMultiProblemByOleDb serve the random paper builder:
 * the first lists a course's ids, and the second loads a comma-separated subset of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ExamModel.Auto_Generated_Code;
namespace ExamDAL.Auto_Generated_Code
{
   public class MultiProblemServices
    {
        public static int AddMultiProblem(MultiProblem multiPro)
        {
            string sql = "insert into MultiProblem (CourseID,Title,AnswerA,AnswerB,AnswerC,AnswerD,Answer)" +
                      "values(@courseId,@title,@answerA,@answerB,@answerC,@answerD,@answer)";
            try
            {
                // OleDb binds by position, so this order must follow the values list. A null
                // MCourse throws NullReferenceException before the insert.
                OleDbParameter[] parameters = 
                               {
                                   new OleDbParameter("@courseId",multiPro.MCourse.CID),
                                   new OleDbParameter("@title",multiPro.MTitle),
                                   new OleDbParameter("@answerA",multiPro.ManswerA),
                                   new OleDbParameter("@answerB",multiPro.ManswerB),
                                   new OleDbParameter("@answerC",multiPro.ManswerC),
                                   new OleDbParameter("@answerD",multiPro.ManswerD),
                                   new OleDbParameter("@answer",multiPro.Manswer)
                               };
                return DBHelp.ExecuteCommand(sql, parameters);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;

            }

        }

        public static Boolean UpdateMultiProblem(MultiProblem multiPro)
        {
            try
            {

               // Rewrites every column, CourseID included, of the row named by MultiProblemID.
               string sql = "update MultiProblem set " + "CourseID=@courseId,Title=@title" +
               ",AnswerA=@answerA,AnswerB=@answerB,AnswerC=@answerC" +
                 ",AnswerD=@answerD,Answer=@answer" +
                 " where MultiProblemID=@multiProblemId";
               // Null texts are stored as empty strings, and the id comes last to match its place
               // in the WHERE clause.
               OleDbParameter[] parameters = 
                               {
                                   new OleDbParameter("@courseId",multiPro.MCourse.CID),
                                   new OleDbParameter("@title",multiPro.MTitle ?? string.Empty),
                                   new OleDbParameter("@answerA",multiPro.ManswerA ?? string.Empty),
                                   new OleDbParameter("@answerB",multiPro.ManswerB ?? string.Empty),
                                   new OleDbParameter("@answerC",multiPro.ManswerC ?? string.Empty),
                                   new OleDbParameter("@answerD",multiPro.ManswerD ?? string.Empty),
                                   new OleDbParameter("@answer",multiPro.Manswer ?? string.Empty),
                                   new OleDbParameter("@multiProblemId",multiPro.MultiProblemID)
                               };

               DBHelp.ExecuteCommand(sql, parameters);
               // The method never returns false, because failures are logged and rethrown.
               return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }

        }

        public static DataTable GetAllMultiProblemId(string id)
        {
            // id must parse as an int, or FormatException is thrown before any query. The returned
            // table has the single column MultiProblemID.
            string sql = "select MultiProblemID from MultiProblem where CourseID=" + int.Parse(id);
            DataSet ds = DBHelp.GetDataSet(sql);
            return ds.Tables[0];
        }

        public static Boolean DeleteMultiById(int multiProid)
        { 
           
            try
            {
                // Deletes by id and reports true. An error is logged and rethrown, so false is
                // never returned.
                string sql = "Delete from MultiProblem where MultiProblemID="+multiProid;
                DBHelp.ExecuteCommand(sql);
                return true;
                
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        public static IList<MultiProblem> GetMultiProblemByOleDb(string values, string id)
        {
            IList<MultiProblem> multiProblemList = new List<MultiProblem>();
            // No ids drawn gives an empty list, since "in ()" is rejected by the database.
            if (values.Length == 0) return multiProblemList;
            // values is expected to be a comma-separated list of integer ids such as "3,8,15". The
            // CourseID filter drops any id belonging to another course, and rows come back in
            // whatever order the database returns, which need not match the list.
            string sql = "select * from MultiProblem where MultiProblemID in (" + values + ") and CourseID="+int.Parse(id);
            
            using (DataSet ds = DBHelp.GetDataSet(sql))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MultiProblem mul = new MultiProblem();
                    mul.MultiProblemID = (int)dr["MultiProblemID"];
                    
                    // One course lookup per row, each with its own department query.
                    mul.MCourse = CourseService.GetCourseById((int)dr["CourseID"]);
                    mul.MTitle = (string)dr["Title"];
                    // A NULL option or answer text throws InvalidCastException on these string
                    // casts.
                    mul.ManswerA = (string)dr["AnswerA"];
                    mul.ManswerB = (string)dr["AnswerB"];
                    mul.ManswerC = (string)dr["AnswerC"];
                    mul.ManswerD = (string)dr["AnswerD"];
                    mul.Manswer = (string)dr["Answer"];
                    multiProblemList.Add(mul);
                }
                return multiProblemList; 
            }
        }

        public static MultiProblem GetMultiproblemById(int multiId)
        {
            string sql = "select * from MultiProblem where MultiProblemID=" + multiId ;
            OleDbDataReader dr = null;
            try
            {

                // The id is formatted into the SQL. Only the first row is read, and no row gives
                // null.
                dr = DBHelp.GetReader(sql);
                if (dr.Read())
                {
                    MultiProblem multipro = new MultiProblem();

                    multipro.MultiProblemID = (int)dr["MultiProblemID"];
                    multipro.MTitle = (string)dr["Title"];
                    multipro.ManswerA = (string)dr["AnswerA"];
                    multipro.ManswerB = (string)dr["AnswerB"];
                    multipro.ManswerC = (string)dr["AnswerC"];
                    multipro.ManswerD = (string)dr["AnswerD"];
                    multipro.Manswer = (string)dr["Answer"];
                    int cIdTemp = (int)dr["CourseID"];
                    // Closed before the course lookup so that lookup runs with no reader of this
                    // method still open.
                    dr.Close();
                    multipro.MCourse = CourseService.GetCourseById(cIdTemp);
                    return multipro;
                }
                else
                {
                    dr.Close();
                    return null;
                }
            }

            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
            finally
            {
                if (dr != null) dr.Dispose();
            }

        }

        public static DataSet GetMultiproByCourseName(Course course)
        {
            // Filters by course.CID alone and does not use the name. A null course throws
            // NullReferenceException.
            string sql = "select * from MultiProblem where CourseID=" + course.CID;
            return DBHelp.GetDataSet(sql);
        }

    }


}
