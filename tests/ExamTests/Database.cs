/*
 * Before any test runs, the module initializer deletes the previous database file, points EXAM_DB
 * at a new path beside the test assembly, and runs the shipped script. The helpers below create
 * users, courses, questions and papers through the same managers the tests check. Each helper
 * reads its record back by unique name or id, so callers get the stored ids. The unique names let
 * tests share one file without seeing each other's rows.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using ExamBLL.Auto_Generated_Code;
using ExamDAL;
using ExamModel.Auto_Generated_Code;
using Microsoft.Data.Sqlite;
using Xunit;

// DBHelp keeps one static connection, so all tests share one database and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExamTests
{
    // Makes a fresh database from the shipped script for each run, and the records tests start from.
    internal static class Database
    {
        /// <summary>
        /// A module initializer runs once, before any test code in this assembly.
        /// </summary>
        [ModuleInitializer]
        internal static void Create()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "ExamOnline.mdb");
            // File.Delete does not throw when the file is missing, so the first run needs no
            // existence check.
            File.Delete(path);
            Environment.SetEnvironmentVariable("EXAM_DB", path);
            DBHelp.ExecuteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ExamOnline.sql")));
        }

        // Whether another connection can take the whole file, which it cannot while a reader is left open.
        internal static bool Unlocked()
        {
            // Pooling=False makes this connection really close afterwards; Default Timeout=1 makes
            // a locked file fail after about a second instead of waiting.
            using (SqliteConnection other = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("EXAM_DB") + ";Pooling=False;Default Timeout=1"))
            using (SqliteCommand command = other.CreateCommand())
            {
                other.Open();
                // BEGIN EXCLUSIVE succeeds only when no other connection holds a lock, and COMMIT
                // gives the lock back at once.
                command.CommandText = "BEGIN EXCLUSIVE; COMMIT;";
                try
                {
                    command.ExecuteNonQuery();
                    return true;
                }
                catch (SqliteException)
                {
                    return false;
                }
            }
        }

        internal static string Unique(string prefix)
        {
            // The prefix is followed by the first 8 hex digits of a new GUID, for example
            // "course3f2a9c1b".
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
            // The user is returned as read from the database, not as the object that was
            // registered.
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

        /// <summary>
        /// The index order matches the kinds in AddOneOfEach: single choice, multiple choice,
        /// true/false, fill in the blank and short answer.
        /// </summary>
        internal static readonly string[] TypeLabels = { "单选题", "多选题", "判断题", "填空题", "简答题" };

        // One question of each kind, titled title + its type label.
        internal static void AddOneOfEach(Course course, string title)
        {
            SingleProblem single = new SingleProblem();
            single.SCourse = course;
            single.STitle = title + TypeLabels[0];
            // Only the course and the title are set; every other field keeps its default.
            SingleProblemManager.AddSingleProblem(single);
            MultiProblem multi = new MultiProblem();
            multi.MCourse = course;
            multi.MTitle = title + TypeLabels[1];
            MultiProblemManager.AddMultiProblem(multi);
            JudgeProblem judge = new JudgeProblem();
            judge.JCourse = course;
            judge.JTitle = title + TypeLabels[2];
            JudgeProblemManager.AddJudgeProblem(judge);
            FillBlankProblem fill = new FillBlankProblem();
            fill.FCourse = course;
            fill.FfrontTitle = title + TypeLabels[3];
            FillBlankProblemManager.AddFillBlankProblem(fill);
            Jianda jianda = new Jianda();
            jianda.JCourse = course;
            jianda.JTitle = title + TypeLabels[4];
            JiandaManager.AddJiandaProblem(jianda);
        }

        internal static Paper NewPaper(Course course, bool inUse)
        {
            Paper paper = new Paper();
            paper.CourseId = course;
            paper.PaperName = Unique("paper");
            paper.LimitTime = 60;
            paper.PaperState = inUse;
            PaperManager.insertPaper(paper);
            // The paper is re-read by its unique name so the caller gets its PaperId.
            return PaperManager.GetPaperByName(paper.PaperName);
        }
    }
}
