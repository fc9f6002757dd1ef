/*
 * Business layer over CourseService for courses. Queries and deletes are forwarded unchanged, the
 * insert count becomes a bool, and a rename loads the course, changes one field and saves it back.
 */
using System.Collections.Generic;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
using System.Data;

namespace ExamBLL.Auto_Generated_Code
{
    public static class CourseManager
    {
        public static bool AddCourse(Course course)
        {
            // Any count above zero is success: 1 gives true, while 0 or a negative value gives
            // false.
            int flag = CourseService.AddCourse(course);
            if (flag > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static IList<Course> GetAllCourse()
        {
            return CourseService.GetAllCourses();
        }

        public static DataSet QueryCourse()
        {
            return CourseService.GetCourseList();
        }

        public static Course GetCourseByString(string str)
        {
            return CourseService.GetCourseByString(str);
        }

        public static void ModifyCourse(int CID, string CName)
        {
            // The stored record is loaded first so that only CName changes and the other fields
            // keep their loaded values when saved.
            Course course = CourseService.GetCourseById(CID);
            course.CName = CName;
            CourseService.ModifyCourse(course);
        }

        public static void DeleteCourseById(int CID)
        {
            CourseService.DeleteCourseById(CID);
        }
    }
}
