/*
 * Tests UserManager sign-in and user storage against the test database. The first argument to
 * Database.NewUser ends up as the role id. Login is held to numeric result codes, with the out
 * user set only on success. Register, UpdateUser and ModifyUser are checked by reading the row
 * back. Lookups must give null when nothing matches, and must throw on a row with empty columns
 * without leaving Unlocked unmet.
 */
using System;
using System.Data.OleDb;
using ExamBLL.Auto_Generated_Code;
using ExamDAL;
using ExamModel.Auto_Generated_Code;
using Xunit;

namespace ExamTests
{
    public class UserTests
    {
        [Fact]
        public void Login_lets_a_student_in_as_5_with_the_user()
        {
            User student = Database.NewUser(2, "secret");
            User validUser;
            // A full match in role 2 gives 5, not the 1 that role 1 gets.
            Assert.Equal(5, UserManager.Login(student.UID, "secret", 2, out validUser));
            Assert.Equal(student.ID, validUser.ID);
        }

        [Fact]
        public void Login_refuses_unknown_id_wrong_password_and_wrong_role_and_lets_other_roles_in_as_1()
        {
            User admin = Database.NewUser(1, "secret");
            User validUser;
            // The codes are 0 for an unknown login id and 3 for a wrong password, where a case
            // difference alone counts. A right password with the wrong role gives 2, and a full
            // match in role 1 gives 1. validUser is null on every refusal.
            Assert.Equal(0, UserManager.Login("x" + admin.UID, "secret", 1, out validUser));
            Assert.Null(validUser);
            Assert.Equal(3, UserManager.Login(admin.UID, "Secret", 1, out validUser));
            Assert.Null(validUser);
            Assert.Equal(2, UserManager.Login(admin.UID, "secret", 2, out validUser));
            Assert.Null(validUser);
            Assert.Equal(1, UserManager.Login(admin.UID, "secret", 1, out validUser));
            Assert.Equal(admin.ID, validUser.ID);
        }

        [Fact]
        public void Register_stores_every_field()
        {
            User user = new User();
            user.UID = Database.Unique("u");
            user.UserName = "Wang Fang";
            user.UPassWord = "pw";
            user.USex = true;
            user.UAddress = "Road 1";
            user.UPhone = "555";
            user.UEmail = "w@example.org";
            user.UDepartment = DepartmentManager.GetDepartmentById(1);
            user.URole = RoleManager.GetRoleById(3);
            // Department 1 and role 3 are taken from their managers and must read back by id.
            Assert.True(UserManager.Register(user));

            User stored = UserManager.GetUserByuserid(user.UID);
            Assert.Equal(new object[] { "Wang Fang", "pw", true, "Road 1", "555", "w@example.org", 1, 3 },
                new object[] { stored.UserName, stored.UPassWord, stored.USex, stored.UAddress, stored.UPhone, stored.UEmail,
                    stored.UDepartment.DepartmentID, stored.URole.RoleID });
        }

        [Fact]
        public void Register_stores_missing_details_as_empty()
        {
            User user = new User();
            user.UID = Database.Unique("u");
            // Null address, phone and email must read back as empty strings.
            user.UAddress = null;
            user.UPhone = null;
            user.UEmail = null;
            user.UDepartment = DepartmentManager.GetDepartmentById(1);
            user.URole = RoleManager.GetRoleById(2);
            Assert.True(UserManager.Register(user));

            User stored = UserManager.GetUserByuserid(user.UID);
            Assert.Equal(new[] { "", "", "" }, new[] { stored.UAddress, stored.UPhone, stored.UEmail });
        }

        [Fact]
        public void A_user_row_with_an_empty_column_throws_and_leaves_no_reader_open()
        {
            string uid = Database.Unique("u");
            // Only UID, department and role are inserted, leaving the other columns empty, so
            // mapping the row into a User fails.
            DBHelp.ExecuteCommand("insert into [User] (UID, DeparmentID, Role) values (@UID, 1, 2)", new OleDbParameter("@UID", uid));
            int id = (int)DBHelp.GetDataSet("select ID from [User] where UID=@UID", new OleDbParameter("@UID", uid)).Tables[0].Rows[0]["ID"];

            // Both lookups must throw InvalidCastException, and Unlocked must still hold after
            // each.
            Assert.Throws<InvalidCastException>(() => UserManager.GetUserById(id));
            Assert.True(Database.Unlocked());
            Assert.Throws<InvalidCastException>(() => UserManager.GetUserByuserid(uid));
            Assert.True(Database.Unlocked());
        }

        [Fact]
        public void Users_are_listed_and_found_by_key_and_by_login_id()
        {
            User user = Database.NewUser(2, "pw");
            Assert.Single(UserManager.GetAllUser(), u => u.ID == user.ID && u.UID == user.UID);
            Assert.Equal(user.UID, UserManager.GetUserById(user.ID).UID);
            Assert.Equal(user.ID, UserManager.GetUserByuserid(user.UID).ID);
        }

        [Fact]
        public void Unknown_users_are_null()
        {
            Assert.Null(UserManager.GetUserById(-1));
            // Neither -1 nor a null login id matches a row, so both give null rather than
            // throwing.
            Assert.Null(UserManager.GetUserByuserid(null));
        }

        [Fact]
        public void UpdateUser_saves_the_login_id_role_and_details()
        {
            User user = Database.NewUser(2, "pw");
            // The login id itself changes, so the row is read back by its key ID.
            user.UID = Database.Unique("renamed");
            user.URole = RoleManager.GetRoleById(3);
            user.UserName = "Li Ming";
            user.USex = true;
            Assert.True(UserManager.UpdateUser(user));

            User stored = UserManager.GetUserById(user.ID);
            Assert.Equal(new object[] { user.UID, 3, "Li Ming", true },
                new object[] { stored.UID, stored.URole.RoleID, stored.UserName, stored.USex });
        }

        [Fact]
        public void ModifyUser_changes_the_details_and_keeps_login_id_department_and_role()
        {
            User user = Database.NewUser(2, "pw");
            // ModifyUser takes only the key and detail fields. Login id, department 1 and role 2
            // must be unchanged.
            UserManager.ModifyUser(user.ID, "new pw", "Zhang Wei", true, "Street 9", "123", "z@example.org");

            User stored = UserManager.GetUserById(user.ID);
            Assert.Equal(new object[] { "new pw", "Zhang Wei", true, "Street 9", "123", "z@example.org", user.UID, 1, 2 },
                new object[] { stored.UPassWord, stored.UserName, stored.USex, stored.UAddress, stored.UPhone, stored.UEmail,
                    stored.UID, stored.UDepartment.DepartmentID, stored.URole.RoleID });
        }
    }
}
