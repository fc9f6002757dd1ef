/*
 * Reads the Department table through DBHelp and maps its rows to Department objects. It can return
 * the table as a raw DataSet, one record looked up by key through a parameterised reader, or a
 * list. The list path runs GetAllDepartment into GetDepartmentBySql, which fills a DataSet and
 * copies DepartmentID and DepartmentName from each row. Every query goes through DBHelp's shared
 * Connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExamModel.Auto_Generated_Code;
using System.Data;
using System.Data.OleDb;

namespace ExamDAL.Auto_Generated_Code
{
    public static class DepartmentService
    {
        #region Department  预留方法

        /// <summary>
        /// 获取DepartmentList
        /// </summary>
        /// <returns></returns>
        public static DataSet GetDepartmentList()
        {
            // Returns all columns of all rows unmapped, so callers must read the table by column
            // name.
            string safeSql = "select * from Department";
            return DBHelp.GetDataSet(safeSql);
        }

        #region 单个大部门信息的方法

        /// <summary>
        /// 根据部门主键获取该部门信息
        /// </summary>
        /// <param name="id">主键，</param>
        /// <returns></returns>
        public static Department GetDepartmentById(int id)
        {
            //建立带参数的sql语句

            string safeSql = "select * from Department where DepartmentID=@id";
            //"设置" + "数组" + "并赋值"好
            //把值放到"字段"后面
            OleDbParameter[] parameters = { new OleDbParameter("@id", id) };

            // Declared outside the try so that finally can dispose it whether reading succeeded,
            // found nothing or threw.
            OleDbDataReader reader = null;
            try
            {
                //执行查询，并返回Reader
                reader = DBHelp.GetReader(safeSql, parameters);
                //如果能读到结果集
                if (reader.Read())
                {
                    //创建Department实体类对象
                    Department department = new Department();
                    //将实体类对象赋值
                    department.DepartmentID = (int)reader["DepartmentID"];
                    // The casts require DepartmentID to be an integer and DepartmentName to be
                    // non-null; a DBNull name throws InvalidCastException, which the catch below
                    // turns into a null result.
                    department.DepartmentName = (string)reader["DepartmentName"];

                    //关闭数据库连接
                    reader.Close();
                    return department;
                }
                else//如果读不到结果集
                {
                    //关闭数据库连接
                    reader.Close();
                    return null;
                }
            }
            catch (Exception e)
            {
                // Any failure, including a failed open, is written to the console and returned as
                // null, the same result as a key with no row.
                Console.WriteLine(e.Message);
                return null;
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }

        }


        #endregion

        #region 获取大部门列表的方法

        /// <summary>
        /// 获取所有部门
        /// </summary>
        /// <returns></returns>
        public static IList<Department> GetAllDepartment()
        {
            string safeSql = "select * from Department";
            return GetDepartmentBySql(safeSql);
        }

        /// <summary>
        /// 根据SQL获取大部门列表
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        public static IList<Department> GetDepartmentBySql(string safeSql)
        {
            IList<Department> departmentList = new List<Department>();

            using (DataSet ds = DBHelp.GetDataSet(safeSql))
            {
                // The caller's SQL must yield, as its first table, columns named DepartmentID and
                // DepartmentName; an empty result gives an empty list, not null.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Department department = new Department();
                    department.DepartmentID = (int)row["DepartmentID"];
                    department.DepartmentName = (string)row["DepartmentName"];
                    departmentList.Add(department);
                }
                // The list holds its own Department objects, so disposing the DataSet on leaving
                // the using block does not affect it.
                return departmentList;
            }
        }
        #endregion


        #endregion
    }
}
