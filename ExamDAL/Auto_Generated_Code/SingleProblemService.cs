/*
 * Stores and loads SingleProblem rows: a course id, a title, four options AnswerA to AnswerD and
 * the answer. Insert and update map a SingleProblem object's SCourse.CID and texts onto positional
 * OleDb parameters, and delete works by id. GetAllSingleProblemId and GetSingproByCourseName
 * return raw per-course results. GetSingleProblemByOleDb and GetSingleproblemById rebuild
 * SingleProblem objects and fill SCourse through CourseService.GetCourseById. Each method that
 * catches an error logs it to the console and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExamModel.Auto_Generated_Code;
using System.Data;
using System.Data.OleDb;

namespace ExamDAL.Auto_Generated_Code
{
    public  class SingleProblemService
    {
        //增加单选题
        public static int AddSingleProblem(SingleProblem singPro)
        {
            //创建带参数的sql语句
            string sql = "insert into SingleProblem (CourseID,Title,AnswerA,AnswerB,AnswerC,AnswerD,Answer)" +
                "values(@courseId,@title,@answerA,@answerB,@answerC,@answerD,@answer)";
            try
            {
                // Bound by position in the values order; unlike UpdateSingleProblem, no ?? ""
                // default is applied to these texts.
                OleDbParameter[] parameter ={
                                            new OleDbParameter("@courseId",singPro.SCourse.CID),
                                            new OleDbParameter("@title",singPro.STitle),
                                            new OleDbParameter("@answerA",singPro.SanswerA),
                                            new OleDbParameter("@answerB",singPro.SanswerB),
                                            new OleDbParameter("@answerC",singPro.SanswerC),
                                            new OleDbParameter("@answerD",singPro.SanswerD),
                                            new OleDbParameter("@answer",singPro.Sanswer)
                                        };
                // Returns the ExecuteNonQuery count, one row for a successful insert; errors are
                // logged and rethrown.
                return DBHelp.ExecuteCommand(sql, parameter);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        //修改单选题
        public static bool UpdateSingleProblem(SingleProblem singPro)
        {
            try
            {
                string safeSql = "update SingleProblem set CourseID=@courseId,Title=@title,AnswerA=@answerA," +
                    "AnswerB=@answerB,AnswerC=@answerC,AnswerD=@answerD,Answer=@answer where SingleProblemID=@id";
                // Eight parameters in set-clause order, with @id last; OleDb fills the
                // placeholders by position, so the array order, not the names, decides which
                // column gets which value.
                OleDbParameter[] parameter ={
                                            new OleDbParameter("@courseId",singPro.SCourse.CID),
                                            new OleDbParameter("@title",singPro.STitle ?? ""),
                                            new OleDbParameter("@answerA",singPro.SanswerA ?? ""),
                                            new OleDbParameter("@answerB",singPro.SanswerB ?? ""),
                                            new OleDbParameter("@answerC",singPro.SanswerC ?? ""),
                                            new OleDbParameter("@answerD",singPro.SanswerD ?? ""),
                                            new OleDbParameter("@answer",singPro.Sanswer ?? ""),
                                            new OleDbParameter("@id",singPro.SsingleProblemID)
                                        };

                DBHelp.ExecuteCommand(safeSql, parameter);
                // True only says no exception occurred; an id that matches no row still gives
                // true.
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        //根据查询到的IDString、课程获取考试题目列表（单选题）
        public static IList<SingleProblem> GetSingleProblemByOleDb(string values, string id)
        {
            IList<SingleProblem> singleProblemList = new List<SingleProblem>();
            // ToIdList turns "4, 9" into "4,9" and throws on an empty or non-numeric item. Rows
            // must also belong to the given course. No ids drawn gives an empty list.
            if (values.Length == 0) return singleProblemList;
            // Example: values "4,9" and id "3" run SingleProblemID in (4,9) and CourseID=3; if
            // only problem 4 is in course 3, the list holds one problem.
            string sql = "select * from SingleProblem where SingleProblemID in (" + DBHelp.ToIdList(values) + ") and CourseID=@id";
            using (DataSet ds = DBHelp.GetDataSet(sql, new OleDbParameter("@id", int.Parse(id))))
            {

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    SingleProblem singleProblem = new SingleProblem();
                    singleProblem.SsingleProblemID = (int)row["SingleProblemID"];
                    // One CourseService.GetCourseById call per row fills SCourse.
                    singleProblem.SCourse = CourseService.GetCourseById((int)row["CourseID"]);
                    // These casts require every text column to hold a string; a DBNull value
                    // throws InvalidCastException.
                    singleProblem.STitle = (string)row["Title"];
                    singleProblem.SanswerA = (string)row["AnswerA"];
                    singleProblem.SanswerB = (string)row["AnswerB"];
                    singleProblem.SanswerC = (string)row["AnswerC"];
                    singleProblem.SanswerD = (string)row["AnswerD"];
                    singleProblem.Sanswer = (string)row["Answer"];
                    singleProblemList.Add(singleProblem);
                }
                return singleProblemList;
            }
        }


        //返回该课程所有题目的ID
        public static DataTable GetAllSingleProblemId(string id)
        {
            string safeSql = "select SingleProblemID from SingleProblem where CourseID=@id";
            // int.Parse throws FormatException for a non-numeric id; the table has the single
            // column SingleProblemID and one row per problem in the course.
            DataSet ds = DBHelp.GetDataSet(safeSql, new OleDbParameter("@id", int.Parse(id)));
            return ds.Tables[0];
        }

        //根据题目ID删除题目
        public static bool DeleteSingleById(int singProid)
        {
            try
            {
                // No matching row means nothing is deleted, and true is still returned.
                string safeSql = "Delete from SingleProblem where SingleProblemID=" + singProid;
                DBHelp.ExecuteCommand(safeSql);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        

        //根据课程获取考试题目列表（单选题）
        public static DataSet GetSingproByCourseName(Course course)
        {
            // Selects on course.CID regardless of the method name; a null course throws
            // NullReferenceException.
            string safeSql = "select * from SingleProblem where CourseID=" + course.CID;
            return DBHelp.GetDataSet(safeSql);
        }

        //根据单选题目ID获得题目
        public static SingleProblem GetSingleproblemById(int singId)
        {
            string safeSql = "select * from SingleProblem where SingleProblemID=" + singId;
            OleDbDataReader reader = null;
            try
            {
                reader = DBHelp.GetReader(safeSql);
                if (reader.Read())
                {
                    SingleProblem singleProblem = new SingleProblem();
                    singleProblem.SsingleProblemID = (int)reader["SingleProblemID"];
                    singleProblem.STitle = (string)reader["Title"];
                    singleProblem.SanswerA = (string)reader["AnswerA"];
                    singleProblem.SanswerB = (string)reader["AnswerB"];
                    singleProblem.SanswerC = (string)reader["AnswerC"];
                    singleProblem.SanswerD = (string)reader["AnswerD"];
                    singleProblem.Sanswer = (string)reader["Answer"];
                    // Read before Close, since reader fields can't be read once it is closed; the
                    // Course is then fetched with the reader already shut.
                    int cid = (int)reader["CourseID"];
                    reader.Close();
                    singleProblem.SCourse = CourseService.GetCourseById(cid);
                    return singleProblem;
                }
                else
                {
                    reader.Close();
                    // No row returns null; failures are logged and rethrown, and finally disposes
                    // the reader on every path.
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
