/*
 * Reads and writes the Course table and turns rows into Course objects whose DepartmentID holds a
 * full department looked up through DepartmentService. Single-row lookups use a reader that is
 * closed before that nested department query. List lookups load a whole DataSet first and then
 * query the department once per row. Lookups that find nothing return null, and errors are written
 * to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ExamModel.Auto_Generated_Code;
namespace ExamDAL.Auto_Generated_Code
{
    public static class CourseService
    {
        public static int AddCourse(Course course)
        {
            // OleDb binds by position, so the parameter array order, not the spelling of the
            // names, decides which value fills each placeholder.
            string sql = "insert into Course(DepartmentID,CourseName) values (@DepartmentID,@Coursename)";
            OleDbParameter[] parameters = {

                                             new OleDbParameter("@DepartmentID",course.DepartmentID.DepartmentID),
                                             new OleDbParameter("@CourseName",course.CName),

                                          };


            return DBHelp.ExecuteCommand(sql, parameters);
        }
        public static Course GetCourseById(int id)
        {
            
            string sql = "select * from Course where CourseID=@id";
            OleDbDataReader dr = null;
            try
            {

                dr = DBHelp.GetReader(sql, new OleDbParameter("@id", id));
                // Only the first matching row is read, and the id goes in as an OleDb parameter.
                if (dr.Read())
                {
                    Course course = new Course();

                    course.CID = (int)dr["CourseID"];
                    int didTemp = (int)dr["DepartmentID"];
                    course.CName = (string)dr["CourseName"];
                    // The reader is closed before the department lookup so that lookup runs with
                    // no reader of this method still open. A NULL in any read column would already
                    // have thrown InvalidCastException on the casts above.
                    dr.Close();
                   
                    course.DepartmentID = DepartmentService.GetDepartmentById(didTemp);
                    
                    return course;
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
                throw e ;
            }
            finally
            {
                // Dispose runs on every path where a reader was obtained, including after the
                // Close calls above and when a cast or lookup throws.
                if (dr != null) dr.Dispose();
            }


        }
        /// <summary>
        /// 获取课程列表
        /// </summary>
        /// <returns>DataSet</returns>
        public static DataSet GetCourseList()
        {

            string sql = "select * from Course";

            return DBHelp.GetDataSet(sql);

        } 

        public static IList<Course> GetAllCourses()
        {
            string strSql = "select * from Course";
            return GetCoursesBySql(strSql);
        }


        /// <summary>
        /// Turns every row into a Course, and each row triggers a separate department lookup, so N
        /// courses cost N extra queries. The SQL string is run as given.
        /// </summary>
        private static IList<Course> GetCoursesBySql(string safeSql)
        {
            IList<Course> courseList = new List<Course>();

            // The DataSet is disposed when the block ends, after the list has been filled.
            using (DataSet ds = DBHelp.GetDataSet(safeSql))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {

                    Course course = new Course();

                    course.CID = (int)dr["CourseID"];
                    course.CName = (string)dr["CourseName"];
                    course.DepartmentID = DepartmentService.GetDepartmentById((int)dr["DepartmentID"]);
                    courseList.Add(course);

                }

                return courseList;
            }

        } 

        public static Course GetCourseByString(string str)
        { 
            string sql = "select * from Course where CourseName=@courseName";
            OleDbDataReader dr = null;
            try
            {

                dr = DBHelp.GetReader(sql, new OleDbParameter("@courseName", str));
                // When several courses share the name only the first row is used, and no match
                // gives null. CName takes the argument's value, not the column's.
                if (dr.Read())
                {
                    Course course = new Course();

                    course.CID = (int)dr["CourseID"];
                    course.CName = str;
                    int didTemp = (int)dr["DepartmentID"];
                    dr.Close();

                    course.DepartmentID = DepartmentService.GetDepartmentById(didTemp);

                    return course;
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

        /// <summary>
        /// 根据课程ID修改课程信息
        /// </summary>
        /// <param name="course">课程对象</param>
        public static void ModifyCourse(Course course)
        {
            try
            {
         // Only CourseName changes and DepartmentID is left as stored. A null name is written as
         // an empty string.
         string sql = "update Course set CourseName=@CourseName where CourseID=@CourseID";
          OleDbParameter[] parameters = {
                                             new OleDbParameter("@CourseName",course.CName ?? string.Empty),
                                             new OleDbParameter("@CourseID",course.CID),
                                          };
          DBHelp.ExecuteCommand(sql, parameters);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据课程ID删除课程信息
        /// </summary>
        /// <param name="id">课程ID</param>
        public static void DeleteCourseById(int id)
        {
            // Removes the row whose CourseID equals id, with the int formatted into the SQL text.
            string sql = "Delete from Course where CourseID="+id;
            try
            {
                DBHelp.ExecuteCommand(sql);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
    }
}
