/*
 * Loads and saves rows of the [User] table as User objects, filling UDepartment through
 * DepartmentService and URole through RoleServices.GetRoleById from the DeparmentID and Role
 * columns. Single-user lookups read one row with a reader, copy the foreign ids into locals, close
 * the reader and only then run the two nested lookups. List loading reads a whole DataSet and runs
 * both lookups per row. Writes bind every value through OleDb parameters in placeholder order.
 * GetUserByLoginId and AddUser let exceptions pass without logging, while the other methods write
 * the message to the console and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using ExamModel.Auto_Generated_Code;
namespace ExamDAL.Auto_Generated_Code {
    public class UserServices     {

        //根据用户登录Id获取该用户，如果登录Id不存在则返回null
        public static ExamModel.Auto_Generated_Code.User GetUserByLoginId(string loginId)
        { 
                        // The login id is bound by position, so the differing case of the
                        // parameter name does not matter.
                        string sql = "select * from [User] where [UID]=@loginId";
            
            //将loginId作为一个SqlParameter传进去
           OleDbDataReader dr = DBHelp.GetReader(sql,new OleDbParameter("@LoginId",loginId));
            // The reader is obtained before the try, so an exception from GetReader leaves nothing
            // to dispose. Exceptions inside the try propagate without logging.
            try
            {
                // Only the first matching row is used, and no match gives null.
                if (dr.Read())
                {
                    User user = new User();
                    user.ID = (int)dr["ID"];
                    user.UID =(string)dr["UID"];
                    int didTemp=(int)dr["DeparmentID"];
                    user.UserName = (string)dr["Name"];
                    user.UPassWord = (string)dr["PassWord"];
                    // Sex is read as a bool, and a NULL in this or any other cast column throws
                    // InvalidCastException.
                    user.USex = (bool)dr["Sex"];
                    user.UAddress = (string)dr["Address"];
                    user.UPhone = (string)dr["Phone"];
                    user.UEmail = (string)dr["Email"];
                    int  rid = (int)dr["Role"];
                    // Closed before the nested lookups so they run with no reader of this method
                    // still open.
                    dr.Close();
                    user.UDepartment = DepartmentService.GetDepartmentById(didTemp);
                    // GetRoleById returns null both for a missing role and on a query error, so
                    // URole may be null.
                    user.URole = RoleServices.GetRoleById(rid);
                    return user;
                }
                else
                {
                    dr.Close();
                    return null;
                }
            }
            finally
            {
                if (dr != null) dr.Dispose();
            }
        } 

        //通过OleDbParameters防止Sql注入 ，category.CategoryName= "'); drop table Category;--";sql语句中就会防止出现
        // insert into Category(CategoryName) values('');drop table Category;--);这样的语句语法错误
        public static int AddUser(User user)
        {
            string sql = "insert into [User](UID,DeparmentID,[Name],[PassWord],[Sex],[Address],[Phone],[Email],[Role]) values (@UID,@DeparmentID,@Name,@PassWord,@Sex,@Address,@Phone,@Mail,@Role)";
            // Placeholders bind by position, so the array order must match the values list. UID
            // and USex are passed as they are, while the other texts turn null into an empty
            // string. A null UDepartment or URole throws NullReferenceException.
            OleDbParameter[] parameters = {
                                           new OleDbParameter("@UID",user.UID),
                                           new OleDbParameter("@DeparmentID",user.UDepartment.DepartmentID),
                                           new OleDbParameter("@Name",user.UserName ?? string.Empty),
                                           new OleDbParameter("@PassWord",user.UPassWord ?? string.Empty),
                                           new OleDbParameter("@Sex",user.USex),
                                           new OleDbParameter("@Address",user.UAddress ?? string.Empty),
                                           new OleDbParameter("@Phone",user.UPhone ?? string.Empty),
                                           new OleDbParameter("@Mail",user.UEmail ?? string.Empty),
                                           new OleDbParameter("@Role",user.URole.RoleID),
                                          };


            return DBHelp.ExecuteCommand(sql, parameters);
        }


        //根据用户主键Id获取该用户
        public static User GetUserById(int userId)
        {
            // The int id is formatted into the SQL text. ID is the numeric column, separate from
            // the text UID.
            string sql = "select * from [User] where ID=" + userId;
            OleDbDataReader dr = null;
            try
            {
                dr = DBHelp.GetReader(sql);

                if (dr.Read())
                {
                    User user = new User();
                    user.ID = (int)dr["ID"];
                    user.UID =(string)dr["UID"];
                    int didTemp = (int)dr["DeparmentID"];
                    user.UserName = (string)dr["Name"];
                    user.UPassWord = (string)dr["PassWord"];
                    user.USex = (bool)dr["Sex"];
                    user.UAddress = (string)dr["Address"];
                    user.UPhone = (string)dr["Phone"];
                    user.UEmail = (string)dr["Email"];
                    int rid = (int)dr["Role"];
                    //一定要先将dr关闭掉才能用其他OleDbDataReader去查询
                    dr.Close();
                    // With the reader closed, the department and role lookups each run their own
                    // query.
                    user.UDepartment = DepartmentService.GetDepartmentById(didTemp);
                    user.URole = RoleServices.GetRoleById(rid);

                    return user;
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
                // Runs on every path once a reader exists, after the Close calls and after any
                // rethrow.
                if (dr != null) dr.Dispose();
            }

        }


        //根据用户登录Id获取该用户
        public static User GetUserByuserId(string userId)
        {
            // Same query and mapping as GetUserByLoginId, except that a null userId is sent as an
            // empty string and errors are logged and rethrown.
            string sql = "select * from [User] where UID=@userId";
            OleDbDataReader dr = null;
            try
            {
                dr = DBHelp.GetReader(sql, new OleDbParameter("@userId", userId ?? string.Empty));

                if (dr.Read())
                {
                    User user = new User();
                    user.ID = (int)dr["ID"];
                    user.UID =(string)dr["UID"];
                    int didTemp = (int)dr["DeparmentID"];
                    user.UserName = (string)dr["Name"];
                    user.UPassWord = (string)dr["PassWord"];
                    user.USex = (bool)dr["Sex"];
                    user.UAddress = (string)dr["Address"];
                    user.UPhone = (string)dr["Phone"];
                    user.UEmail = (string)dr["Email"];
                    int rid = (int)dr["Role"];
                    //一定要先将dr关闭掉才能用其他OleDbDataReader去查询
                    dr.Close();
                    user.UDepartment = DepartmentService.GetDepartmentById(didTemp);
                    user.URole = RoleServices.GetRoleById(rid);

                    return user;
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
        /// Loads every user, and each row costs one department query and one role query on top of
        /// the main select.
        /// </summary>
        public static IList<User> GetAllUser()
        {
            string strSql = "select * from [User]";
            return GetUserBySql(strSql);
        }

        /// <summary>
        /// Runs safeSql as given and maps every row the same way as the single-user lookups. It
        /// reads the department and role ids straight from the row, since no reader is open.
        /// </summary>
        private static IList<User> GetUserBySql(string safeSql)
        {
            // An empty result gives an empty list, not null.
            IList<User> userList = new List<User>();

            try
            {
                DataSet ds = DBHelp.GetDataSet(safeSql);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    User user = new User();
                    user.ID = (int)dr["ID"];
                    user.UID =(string)dr["UID"];
                    user.UDepartment = DepartmentService.GetDepartmentById((int)dr["DeparmentID"]);
                    user.UserName = (string)dr["Name"];
                    user.UPassWord = (string)dr["PassWord"];
                    user.USex = (bool)dr["Sex"];
                    user.UAddress = (string)dr["Address"];
                    user.UPhone = (string)dr["Phone"];
                    user.UEmail = (string)dr["Email"];
                    // URole can be null here, since GetRoleById turns errors into null.
                    user.URole = RoleServices.GetRoleById((int)dr["Role"]);
                    userList.Add(user);
                }
                return userList;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);

                throw e;
            }
        }

        //根据用户主键Id更新该用户信息
        public static Boolean UpdateUser(User user)
        {
            try
            {
                // Overwrites every column, UID included, of the row whose ID matches user.ID.
                string sql = "update [User] set " +
                    "[UID]=@UID" +
                    ",[DeparmentID]=@DeparmentID" +
                    ",[Name]=@Name" +
                    ",[PassWord]=@PassWord" +
                    ",[Sex]=@Sex" +
                    ",[Address]=@Address" +
                    ",[Phone]=@Phone" +
                    ",[Email]=@Mail" +
                    ",[Role]=@Role" +
                    " where [ID]=@ID";
                // The order follows the SET list, with @ID last for the WHERE clause. Null texts
                // become empty strings, while UID is passed as it is, and a null UDepartment or
                // URole throws NullReferenceException.
                OleDbParameter[] parameters = {
                                           new OleDbParameter("@UID",user.UID),
                                           new OleDbParameter("@DeparmentID",user.UDepartment.DepartmentID),
                                           new OleDbParameter("@Name",user.UserName ?? string.Empty),
                                           new OleDbParameter("@PassWord",user.UPassWord ?? string.Empty),
                                           new OleDbParameter("@Sex",user.USex),
                                           new OleDbParameter("@Address",user.UAddress ?? string.Empty),
                                           new OleDbParameter("@Phone",user.UPhone ?? string.Empty),
                                           new OleDbParameter("@Mail",user.UEmail ?? string.Empty),
                                           new OleDbParameter("@Role",user.URole.RoleID),
                                           new OleDbParameter("@ID",user.ID),
                                          };
                DBHelp.ExecuteCommand(sql, parameters);
                // Never false, because every failure is logged and rethrown.
                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;

            }

        } 

    }
}
