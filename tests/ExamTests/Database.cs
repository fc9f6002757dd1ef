using System;
using System.IO;
using System.Runtime.CompilerServices;
using ExamBLL.Auto_Generated_Code;
using ExamDAL;
using ExamModel.Auto_Generated_Code;
using Xunit;

// DBHelp keeps one static connection, so all tests share one database and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExamTests
{
    // Makes a fresh database from the shipped script for each run, and the records tests start from.
    internal static class Database
    {
        [ModuleInitializer]
        internal static void Create()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "ExamOnline.mdb");
            File.Delete(path);
            Environment.SetEnvironmentVariable("EXAM_DB", path);
            DBHelp.ExecuteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ExamOnline.sql")));
        }

        internal static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        internal static User NewUser(int roleId, string password)
        {
            User user = new User();
            user.UID = Unique("u");
            user.UserName = "Han Meimei";
            user.UPassWord = password;
            user.UDepartment = DepartmentManager.GetDepartmentById(1);
            user.URole = RoleManager.GetRoleById(roleId);
            UserManager.Register(user);
            return UserManager.GetUserByuserid(user.UID);
        }

        internal static Course NewCourse()
        {
            Course course = new Course();
            course.CName = Unique("course");
            course.DepartmentID = DepartmentManager.GetDepartmentById(1);
            CourseManager.AddCourse(course);
            return CourseManager.GetCourseByString(course.CName);
        }

        internal static Paper NewPaper(Course course, bool inUse)
        {
            Paper paper = new Paper();
            paper.CourseId = course;
            paper.PaperName = Unique("paper");
            paper.LimitTime = 60;
            paper.PaperState = inUse;
            PaperManager.insertPaper(paper);
            return PaperManager.GetPaperByName(paper.PaperName);
        }
    }
}
