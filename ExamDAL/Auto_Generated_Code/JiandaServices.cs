/*
 * Stores and loads Jianda rows, each a course id, a title and an answer, in the Jianda table. The
 * class follows the same shape as FillBlankProblemServices. It has a parameterised insert and
 * update built from a Jianda object, delete by id, and course-wide id and DataSet queries. Two
 * readers rebuild Jianda objects and fetch each one's Course through CourseService.GetCourseById.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExamModel.Auto_Generated_Code;
using System.Data;
using System.Data.OleDb;

namespace ExamDAL.Auto_Generated_Code
{
    public class JiandaServices
    {
        //增加简答题
        public static int AddJiandaProblem(Jianda jdPro)
        {
            //创建带参数的sql语句
            string sql = "insert into Jianda (CourseID,Title,Answer)values(@courseId,@Title,@answer)";
            try
            {
                // Bound by position in the values order; a null title or answer is stored as an
                // empty string, and a null JCourse throws before the insert.
                OleDbParameter[] parameter ={
                                            new OleDbParameter("@courseId",jdPro.JCourse.CID),
                                            new OleDbParameter("@Title",jdPro.JTitle ?? ""),
                                            new OleDbParameter("@answer",jdPro.Janswer ?? ""),
                                            
                                        };
                // Returns the ExecuteNonQuery count, one row for a successful insert.
                return DBHelp.ExecuteCommand(sql, parameter);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        //修改简答题
        public static bool UpdateJiandaProblem(Jianda jdPro)
        {
            try
            {
                string safeSql = "update Jianda set CourseID=@courseId,Title=@Title,Answer=@answer where JiandaID=@id";
                // @id must be last because its placeholder sits in the where clause after the
                // three set values; moving it would bind the id to a set column.
                OleDbParameter[] parameter ={
                                            new OleDbParameter("@courseId",jdPro.JCourse.CID),
                                            new OleDbParameter("@Title",jdPro.JTitle ?? ""),
                                            new OleDbParameter("@answer",jdPro.Janswer ?? ""),
                                            new OleDbParameter("@id",jdPro.JiandaID)
                                        };

                DBHelp.ExecuteCommand(safeSql, parameter);
                // True only means no exception; an id with no matching row also returns true.
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        //根据题目ID删除题目
        public static bool DeleteJiandaById(int jdProid)
        {
            try
            {
                // Deleting an id that isn't present changes nothing and still returns true.
                string safeSql = "Delete from Jianda where JiandaID=" + jdProid;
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
        public static DataTable GetAllJiandaProblemId(string id)
        {
            string safeSql = "select JiandaID from Jianda where CourseID=@id";
            // A non-numeric id makes int.Parse throw before the query; the table has the single
            // column JiandaID and one row per problem in the course.
            DataSet ds = DBHelp.GetDataSet(safeSql, new OleDbParameter("@id", int.Parse(id)));
            return ds.Tables[0];
        }

        //根据查询到的IDString、课程获取考试题目列表（简答题）
        public static IList<Jianda> GetJiandaProblemByOleDb(string values, string id)
        {
            IList<Jianda> jiandaList = new List<Jianda>();
            // Every item in values must parse as an int, or ToIdList throws. Rows outside the
            // course are left out. No ids drawn gives an empty list.
            if (values.Length == 0) return jiandaList;
            // Example: values "5,8,5" and id "1" query JiandaID in (5,8,5) and CourseID=1,
            // returning at most two rows, one each for 5 and 8 if both belong to course 1.
            string sql = "select * from Jianda where JiandaID in (" + DBHelp.ToIdList(values) + ") and CourseID=@id";
            using (DataSet ds = DBHelp.GetDataSet(sql, new OleDbParameter("@id", int.Parse(id))))
            {

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Jianda jianda = new Jianda();
                    jianda.JiandaID = (int)row["JiandaID"];
                    // Each row adds one CourseService.GetCourseById call to fill JCourse.
                    jianda.JCourse = CourseService.GetCourseById((int)row["CourseID"]);
                    jianda.JTitle = (string)row["Title"];
                    jianda.Janswer = (string)row["Answer"];
                    jiandaList.Add(jianda);
                }
                return jiandaList;
            }
        }

        //根据课程获取考试题目列表（简答题）
        public static DataSet GetJiandaByCourseName(Course course)
        {
            // Filters on course.CID only; no other Course field is used.
            string safeSql = "select * from Jianda where CourseID=" + course.CID;
            return DBHelp.GetDataSet(safeSql);
        }

        //根据简答题ID获得题目
        public static Jianda GetJiandaproblemById(int jdId)
        {
            string safeSql = "select * from Jianda where JiandaID=" + jdId;
            OleDbDataReader reader = null;
            try
            {
                reader = DBHelp.GetReader(safeSql);
                if (reader.Read())
                {
                    Jianda jianda = new Jianda();
                    jianda.JiandaID = (int)reader["JiandaID"];
                    jianda.JTitle = (string)reader["Title"];
                    jianda.Janswer = (string)reader["Answer"];
                    // Copied to a local so the Course can be fetched after the reader is closed.
                    int cid = (int)reader["CourseID"];
                    reader.Close();
                    jianda.JCourse = CourseService.GetCourseById(cid);
                    return jianda;
                }
                else
                {
                    reader.Close();
                    // No row gives null; query errors are logged and rethrown instead.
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
