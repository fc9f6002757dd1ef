/*
 * Reads the Role table, either as a raw DataSet or as Role objects holding a RoleID and RoleName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ExamModel.Auto_Generated_Code;
namespace ExamDAL.Auto_Generated_Code
{
    public class RoleServices
    {
        public static DataSet GetRoleList()
        {
            string sql = "select * from Role";

          return DBHelp.GetDataSet(sql);
        } 

        public static Role GetRoleById(int id)
        {
            string sql = "select * from Role where RoleID=@id";
            OleDbDataReader dr = null;
            try
            {
                // The id is bound as an OleDb parameter, and only the first row is read.
                dr = DBHelp.GetReader(sql , new OleDbParameter("@id", id));
                if (dr.Read())
                {
                    Role role = new Role();
                    role.RoleID = (int)dr["RoleID"];
                    role.RoleName = (string)dr["RoleName"];
                    dr.Close();

                    return role;
                }
                else
                {
                    dr.Close();
                    return null;
                }
            }
            catch (Exception e)
            {
                // Errors here are logged and turned into null, so callers cannot tell a failure
                // from a missing role.
                System.Console.WriteLine(e.Message);
                return null ;
            }
            finally
            {
                if (dr != null) dr.Dispose();
            }
        }
        public static IList<Role> GetAllRole()
        {
            string sqlstr = "select * from Role";
            return GetRoleBySql(sqlstr);
        }

        /// <summary>
        /// Public, and runs safeSql as given. Each row must have RoleID and RoleName columns, and
        /// the list is empty when the query returns no rows.
        /// </summary>
        public static IList<Role> GetRoleBySql(string safeSql)
        {

            IList<Role> roleList = new List<Role>();

            // The DataSet is disposed on leaving the block, after the list is built.
            using (DataSet ds = DBHelp.GetDataSet(safeSql))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    
                    Role role = new Role();
                    role.RoleID = (int)dr["RoleID"];
                    role.RoleName = (string)dr["RoleName"];
                    roleList.Add(role);
            
                }

                 return roleList;
            }

        }
    }
}
