/*
 * Checks the course, department and role managers against the database shared by all tests. Each
 * course gets a unique name, so lookups by name find only that test's row. Departments and roles
 * come from the rows that the SQL script seeds.
 */
using System.Data;
using System.Linq;
using ExamBLL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
using Xunit;

namespace ExamTests
{
    public class CatalogueTests
    {
        [Fact]
        public void Courses_are_added_listed_found_renamed_and_deleted()
        {
            Course course = new Course();
            // A unique name keeps GetCourseByString from matching courses left by other tests.
            course.CName = Database.Unique("course");
            course.DepartmentID = DepartmentManager.GetDepartmentById(1);
            Assert.True(CourseManager.AddCourse(course));

            Course found = CourseManager.GetCourseByString(course.CName);
            Assert.Equal(1, found.DepartmentID.DepartmentID);
            Assert.Single(CourseManager.GetAllCourse(), c => c.CID == found.CID && c.CName == course.CName);
            // The cast to int requires the CourseID column to come back as an int.
            Assert.Single(CourseManager.QueryCourse().Tables[0].Rows.Cast<DataRow>(), r => (int)r["CourseID"] == found.CID);

            string newName = Database.Unique("renamed");
            CourseManager.ModifyCourse(found.CID, newName);
            // After the rename, the old name must find nothing, which shows the row was changed
            // rather than copied.
            Assert.Null(CourseManager.GetCourseByString(course.CName));
            Assert.Equal(found.CID, CourseManager.GetCourseByString(newName).CID);

            CourseManager.DeleteCourseById(found.CID);
            Assert.Null(CourseManager.GetCourseByString(newName));
            Assert.DoesNotContain(CourseManager.GetAllCourse(), c => c.CID == found.CID);
        }

        [Fact]
        public void Departments_are_listed_and_found_by_id()
        {
            Department department = DepartmentManager.GetDepartmentById(1);
            Assert.Equal("计算机学院", department.DepartmentName);
            Assert.Single(DepartmentManager.GetAllDepartment(), d => d.DepartmentID == 1 && d.DepartmentName == department.DepartmentName);
            Assert.Single(DepartmentManager.QueryDepartment().Tables[0].Rows.Cast<DataRow>(), r => (int)r["DepartmentID"] == 1);
            // An id that matches no row gives null rather than throwing.
            Assert.Null(DepartmentManager.GetDepartmentById(-1));
        }

        [Fact]
        public void Roles_are_listed_and_found_by_id()
        {
            Assert.Equal("学生", RoleManager.GetRoleById(2).RoleName);
            // The role ids must be exactly 1, 2 and 3, in that order.
            Assert.Equal(new[] { 1, 2, 3 }, RoleManager.GetAllRole().Select(r => r.RoleID));
            Assert.Equal(3, RoleManager.QueryRole().Tables[0].Rows.Count);
            Assert.Null(RoleManager.GetRoleById(-1));
        }
    }
}
