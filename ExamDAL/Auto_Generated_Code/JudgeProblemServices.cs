/*
 * Reads and writes rows of the JudgeProblem table through DBHelp and maps them to and from
 * JudgeProblem objects. The JCourse of each object is loaded separately by
 * CourseService.GetCourseById from the stored CourseID. The insert binds every value as an OleDb
 * parameter. The update, delete and single-row read write their numeric values into the SQL text
 * and bind at most the title. Id strings from callers go through ToIntLiteral or ToIntList first,
 * so a non-numeric id throws before any query runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ExamModel.Auto_Generated_Code;
using System.Data;
using System.Data.OleDb;
namespace ExamDAL.Auto_Generated_Code
{
    public class JudgeProblemServices
    {
        public static int AddJudgeProblem(JudgeProblem judPro)
        {
            string sql ="insert into JudgeProblem (CourseID,Title,Answer)" +
                "values(@courseId,@title,@answer)";
            try
            {

                // OleDb binds parameters by position, not by name, so this array must keep the
                // placeholder order courseId, title, answer. judPro.JCourse must be non-null
                // because its CID is read here.
                OleDbParameter[] parameters ={
                                         new OleDbParameter("@courseId",judPro.JCourse.CID),
                                         new OleDbParameter("@title",judPro.JTitle),
                                         new OleDbParameter("@answer",judPro.JAnswer)
                                     };
                // The result is whatever DBHelp.ExecuteCommand returns for the insert;
                // JudgeProblemID is not part of the column list.
                return DBHelp.ExecuteCommand(sql, parameters);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        public static bool UpdateJudgeProblem(JudgeProblem judPro)
        {
            try
            {
                // CourseID, Answer and the key are written into the text, and a bool renders as
                // True or False, e.g. Answer=True. Only the title is bound, with null stored as an
                // empty string.
                string sql = "update JudgeProblem set CourseID="
                             + judPro.JCourse.CID + ",Title=@title,Answer="
                             + judPro.JAnswer +" where JudgeProblemID="
                             + judPro.JudgeProblemID;
                OleDbParameter[] parameters ={
                                         new OleDbParameter("@title",judPro.JTitle ?? string.Empty)
                                     };
                DBHelp.ExecuteCommand(sql, parameters);
                // true comes back whenever the command runs without throwing, whatever number of
                // rows it changed, so an unknown id still yields true.
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        public static bool DeleteJudgeById(int judProid)
        {
            try
            {
                // Only the JudgeProblem row is removed, and as with the update, true is returned
                // even if no row had that id.
                string sql = "Delete from JudgeProblem where JudgeProblemID=" + judProid;
                DBHelp.ExecuteCommand(sql);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static DataTable GetAllJudgeProblemId(string  id)
        {
            // id holds a course number as text, e.g. " 12 " becomes CourseID=12, while "abc"
            // throws FormatException before the query; the result has the single JudgeProblemID
            // column.
            string sql = "select JudgeProblemID from JudgeProblem where CourseID=" + ToIntLiteral(id);
            DataSet dsQue = DBHelp.GetDataSet(sql);
            return dsQue.Tables[0];
        }
        /// <summary>
        /// 根据试题ID数组检索试题信息
        /// </summary>
        /// <param name="values">试题ID数组</param>
        /// <returns>对象集合</returns>
        public static IList<JudgeProblem> GetJudgeProblemByOleDb(string values,string id)
        {
            List<JudgeProblem> result = new List<JudgeProblem>();
            // Both inputs are re-rendered as integers before being concatenated. If values yields
            // no ids, the list is empty, since "in ()" is rejected by the database.
            string ids = ToIntList(values);
            if (ids.Length == 0) return result;
            string sql = "select * from JudgeProblem where JudgeProblemID in (" + ids + ") and CourseID=" + ToIntLiteral(id);
            using (DataSet ds = DBHelp.GetDataSet(sql))
            {
                // Each row triggers a further CourseService lookup, so n rows mean n extra course
                // lookups. A NULL Title or Answer would make its cast throw.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    JudgeProblem jugpro = new JudgeProblem();
                    jugpro.JudgeProblemID = (int)row["JudgeProblemID"];
                    jugpro.JCourse = CourseService.GetCourseById((int)row["CourseID"]);
                    jugpro.JTitle = (string)row["Title"];
                    jugpro.JAnswer = (bool)row["Answer"];
                    result.Add(jugpro);
                }
                return result;
            }

        }
        /// <summary>
        /// 得到某个课程下的试题
        /// </summary>
        public static DataSet GetJudgeproByCourseName(Course course)
        {
            // Rows are matched on course.CID, so course must be non-null; the whole DataSet is
            // returned unmapped.
            string sql = "select * from JudgeProblem where CourseID=" + course.CID;
            return DBHelp.GetDataSet(sql);
        }

        public static  JudgeProblem GetJudgeproblemById(int judId)
        {
            string sql = "select * from JudgeProblem where JudgeProblemID=" + judId;
            OleDbDataReader reader = null;
            try
            {
                // The reader is closed before the course lookup, so DBHelp is not asked for a
                // second query while this reader is still open. If a read throws before that, the
                // finally block closes it.
                reader = DBHelp.GetReader(sql);
                // Only the first matching row is used; with no row the reader is closed and null
                // is returned.
                if (reader.Read())
                {
                    JudgeProblem jud = new JudgeProblem();
                    jud.JudgeProblemID = (int)reader["JudgeProblemID"];
                    jud.JTitle = (string)reader["Title"];
                    jud.JAnswer = (bool)reader["Answer"];
                    int courseID = (int)reader["CourseID"];
                    reader.Close();
                    jud.JCourse = CourseService.GetCourseById(courseID);
                    return jud;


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
                // Dispose runs on every path, including after the explicit Close calls, and is
                // skipped only when GetReader itself threw and reader is still null.
                if (reader != null) reader.Dispose();
            }
        }

        private static string ToIntLiteral(string value)
        {
            // Trims, parses as a culture-invariant int and prints it back, so " 007" yields "7". A
            // null value throws on Trim, and text that is not an integer or lies outside the int
            // range throws FormatException or OverflowException.
            return int.Parse(value.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private static string ToIntList(string values)
        {
            List<string> ids = new List<string>();
            // Splits on commas and drops empty pieces, so "3,,5 , 8" gives "3,5,8", while "" or
            // ",," gives an empty string; one bad piece makes the whole call throw.
            foreach (string part in values.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ids.Add(ToIntLiteral(part));
            }
            return string.Join(",", ids);
        }

    }
}
