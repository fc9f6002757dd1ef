/*
 * Stores and loads FillBlankProblem rows, each holding a course id, a front title, a back title
 * and an answer. Inserts and updates take a FillBlankProblem object and pass its FCourse.CID and
 * texts as positional OleDb parameters. Reads either return raw DataSets and DataTables or rebuild
 * FillBlankProblem objects, filling FCourse through CourseService.GetCourseById for each row.
 * GetAllFillBlankProblemId lists a course's ids as a table, while GetFillBlankProblemByOleDb takes
 * ids as one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExamModel.Auto_Generated_Code;
using System.Data;
using System.Data.OleDb;

namespace ExamDAL.Auto_Generated_Code
{
    public class FillBlankProblemServices
    {
        //增加填空题
        public static int AddFillBlankProblem(FillBlankProblem fillPro)
        {
            //创建带参数的sql语句
            string sql = "insert into FillBlankProblem (CourseID,FrontTitle,BackTitle,Answer)" +
                "values(@courseId,@frontTitle,@backTitle,@answer)";
            try
            {
                // OleDb binds these by position, so the array must follow the order of the values
                // list. Null texts become empty strings, and a null FCourse throws
                // NullReferenceException before any SQL runs, which is then logged and rethrown.
                OleDbParameter[] parameter ={
                                            new OleDbParameter("@courseId",fillPro.FCourse.CID),
                                            new OleDbParameter("@frontTitle",fillPro.FfrontTitle ?? ""),
                                            new OleDbParameter("@backTitle",fillPro.FBackTitle ?? ""),
                                            new OleDbParameter("@answer",fillPro.Fanswer ?? ""),
                                            
                                        };
                // Returns the row count from ExecuteNonQuery, one for a successful insert.
                return DBHelp.ExecuteCommand(sql, parameter);
            }
            catch (Exception e)
            {
                // The error is logged to the console and rethrown, so callers still receive the
                // exception.
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        //修改填空题
        public static bool UpdateFillBlankProblem(FillBlankProblem fillPro)
        {
            try
            {
                string safeSql = "update FillBlankProblem set CourseID=@courseId,FrontTitle=@frontTitle," +
                    "BackTitle=@backTitle,Answer=@answer where FillBlankProblemID=@id";
                // Order must follow the set clause and then the where clause, with @id last. Null
                // texts are stored as empty strings, as in the add method.
                OleDbParameter[] parameter ={
                                            new OleDbParameter("@courseId",fillPro.FCourse.CID),
                                            new OleDbParameter("@frontTitle",fillPro.FfrontTitle ?? ""),
                                            new OleDbParameter("@backTitle",fillPro.FBackTitle ?? ""),
                                            new OleDbParameter("@answer",fillPro.Fanswer ?? ""),
                                            new OleDbParameter("@id",fillPro.FillBlankProblemID)
                                        };

                // The affected row count is discarded: true means only that no exception occurred,
                // so an id matching no row still returns true.
                DBHelp.ExecuteCommand(safeSql, parameter);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        //根据题目ID删除题目
        public static bool DeleteFillBlankById(int fillProid)
        {
            try
            {
                // An id with no row deletes nothing and still returns true.
                string safeSql = "Delete from FillBlankProblem where FillBlankProblemID=" + fillProid;
                DBHelp.ExecuteCommand(safeSql);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        //返回该课程所有题目的ID
        public static DataTable GetAllFillBlankProblemId(string id)
        {
            string safeSql = "select FillBlankProblemID from FillBlankProblem where CourseID=@id";
            // int.Parse throws FormatException on a non-numeric course id before any query runs;
            // the table has the single column FillBlankProblemID and one row per problem in the
            // course.
            DataSet ds = DBHelp.GetDataSet(safeSql, new OleDbParameter("@id", int.Parse(id)));
            return ds.Tables[0];
        }

        //根据查询到的IDString、课程获取考试题目列表（填空题）
        public static IList<FillBlankProblem> GetFillBlankProblemByOleDb(string values, string id)
        {
            IList<FillBlankProblem> fillBlankProblemList = new List<FillBlankProblem>();
            // ToIdList parses every comma separated item, so "3, 7" becomes "3,7". Only rows that
            // also belong to the given course are returned. No ids drawn gives an empty list.
            if (values.Length == 0) return fillBlankProblemList;
            // An item such as "x", or the empty item left by a trailing comma, makes ToIdList
            // throw FormatException before the query. Duplicate ids return the row once, and with
            // no ORDER BY the rows come back in database order, not the order of values.
            string sql = "select * from FillBlankProblem where FillBlankProblemID in (" + DBHelp.ToIdList(values) + ") and CourseID=@id";
            using (DataSet ds = DBHelp.GetDataSet(sql, new OleDbParameter("@id", int.Parse(id))))
            {

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    FillBlankProblem fillBlankProblem = new FillBlankProblem();
                    fillBlankProblem.FillBlankProblemID = (int)row["FillBlankProblemID"];
                    // Each row triggers its own CourseService.GetCourseById call to fill FCourse.
                    fillBlankProblem.FCourse = CourseService.GetCourseById((int)row["CourseID"]);
                    // These casts throw InvalidCastException if a text column holds DBNull; rows
                    // written by the add and update methods in this class store empty strings
                    // instead.
                    fillBlankProblem.FfrontTitle = (string)row["FrontTitle"];
                    fillBlankProblem.FBackTitle = (string)row["BackTitle"];
                    fillBlankProblem.Fanswer = (string)row["Answer"];
                    fillBlankProblemList.Add(fillBlankProblem);
                }
                return fillBlankProblemList;
            }
        }

        //根据课程获取考试题目列表（填空题）
        public static DataSet GetFillBlankByCourseName(Course course)
        {
            // The filter uses course.CID, not a course name; a null course throws
            // NullReferenceException.
            string safeSql = "select * from FillBlankProblem where CourseID=" + course.CID;
            return DBHelp.GetDataSet(safeSql);
        }

        //根据填空题目ID获得题目
        public static FillBlankProblem GetFillBlankproblemById(int fillId)
        {
            string safeSql = "select * from FillBlankProblem where FillBlankProblemID=" + fillId;
            OleDbDataReader reader = null;
            try
            {
                reader = DBHelp.GetReader(safeSql);
                if (reader.Read())
                {
                    FillBlankProblem fillBlankProblem = new FillBlankProblem();
                    fillBlankProblem.FillBlankProblemID = (int)reader["FillBlankProblemID"];
                    fillBlankProblem.FfrontTitle = (string)reader["FrontTitle"];
                    fillBlankProblem.FBackTitle = (string)reader["BackTitle"];
                    fillBlankProblem.Fanswer = (string)reader["Answer"];
                    // The course id is copied to a local because the reader's fields can't be read
                    // after Close; the Course is then fetched with the reader already closed.
                    int cid = (int)reader["CourseID"];
                    reader.Close();
                    fillBlankProblem.FCourse = CourseService.GetCourseById(cid);
                    return fillBlankProblem;
                }
                else
                {
                    reader.Close();
                    // A missing id returns null, while a query error is logged and rethrown,
                    // unlike GetDepartmentById, which returns null for both.
                    return null;
                }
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
