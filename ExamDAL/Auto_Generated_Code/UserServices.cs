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
                        string sql = "select * from [User] where [UID]=@loginId";
            
            //将loginId作为一个SqlParameter传进去
           OleDbDataReader dr = DBHelp.GetReader(sql,new OleDbParameter("@LoginId",loginId));
            try
            {
                if (dr.Read())
                {
                    User te = new User();
                    te.ID = (int)dr["ID"];
                    te.UID =(string)dr["UID"];
                    int didTemp=(int)dr["DeparmentID"];
                    te.UserName = (string)dr["Name"];
                    te.UPassWord = (string)dr["PassWord"];
                    te.USex = (bool)dr["Sex"];
                    te.UAddress = (string)dr["Address"];
                    te.UPhone = (string)dr["Phone"];
                    te.UEmail = (string)dr["Email"];
                    int  rid = (int)dr["Role"];
                    dr.Close();
                    te.UDepartment = DepartmentService.GetDepartmentById(didTemp);
                    te.URole = RoleServices.GetRoleById(rid);
                    return te;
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
            string sql = "select * from [User] where ID=" + userId;
            OleDbDataReader dr = null;
            try
            {
                dr = DBHelp.GetReader(sql);

                if (dr.Read())
                {
                    User te = new User();
                    te.ID = (int)dr["ID"];
                    te.UID =(string)dr["UID"];
                    int didTemp = (int)dr["DeparmentID"];
                    te.UserName = (string)dr["Name"];
                    te.UPassWord = (string)dr["PassWord"];
                    te.USex = (bool)dr["Sex"];
                    te.UAddress = (string)dr["Address"];
                    te.UPhone = (string)dr["Phone"];
                    te.UEmail = (string)dr["Email"];
                    int rid = (int)dr["Role"];
                    //一定要先将dr关闭掉才能用其他OleDbDataReader去查询
                    dr.Close();
                    te.UDepartment = DepartmentService.GetDepartmentById(didTemp);
                    te.URole = RoleServices.GetRoleById(rid);

                    return te;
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


        //根据用户登录Id获取该用户
        public static User GetUserByuserId(string userId)
        {
            string sql = "select * from [User] where UID=@userId";
            OleDbDataReader dr = null;
            try
            {
                dr = DBHelp.GetReader(sql, new OleDbParameter("@userId", userId ?? string.Empty));

                if (dr.Read())
                {
                    User te = new User();
                    te.ID = (int)dr["ID"];
                    te.UID =(string)dr["UID"];
                    int didTemp = (int)dr["DeparmentID"];
                    te.UserName = (string)dr["Name"];
                    te.UPassWord = (string)dr["PassWord"];
                    te.USex = (bool)dr["Sex"];
                    te.UAddress = (string)dr["Address"];
                    te.UPhone = (string)dr["Phone"];
                    te.UEmail = (string)dr["Email"];
                    int rid = (int)dr["Role"];
                    //一定要先将dr关闭掉才能用其他OleDbDataReader去查询
                    dr.Close();
                    te.UDepartment = DepartmentService.GetDepartmentById(didTemp);
                    te.URole = RoleServices.GetRoleById(rid);

                    return te;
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

        public static IList<User> GetAllUser()
        {
            string strSql = "select * from [User]";
            return GetUserBySql(strSql);
        }

        private static IList<User> GetUserBySql(string safeSql)
        {
            IList<User> tid = new List<User>();

            try
            {
                DataSet ds = DBHelp.GetDataSet(safeSql);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    User te = new User();
                    te.ID = (int)dr["ID"];
                    te.UID =(string)dr["UID"];
                    te.UDepartment = DepartmentService.GetDepartmentById((int)dr["DeparmentID"]);
                    te.UserName = (string)dr["Name"];
                    te.UPassWord = (string)dr["PassWord"];
                    te.USex = (bool)dr["Sex"];
                    te.UAddress = (string)dr["Address"];
                    te.UPhone = (string)dr["Phone"];
                    te.UEmail = (string)dr["Email"];
                    te.URole = RoleServices.GetRoleById((int)dr["Role"]);
                    tid.Add(te);
                }
                return tid;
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
