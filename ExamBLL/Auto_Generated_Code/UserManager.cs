/*
 * Handles user sign-in, registration and profile edits on top of UserServices. Login checks the
 * stored user against the given password and role, returns an int code, and sets the out user only
 * when the code is 1 or 5. ModifyUser loads a user, overwrites profile fields and saves it, and
 * the other methods forward lookups and updates.
 */
using System.Collections.Generic;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
    public class UserManager
    {
        /// <summary>
        /// Checks run in a fixed order: user exists (else 0), then password (else 3), then role
        /// match (else 2), and a full match returns 5 for role 2 and 1 otherwise. For example, a
        /// correct password with stored role 1 and roleid 2 gives 2, and a wrong password gives 3
        /// whatever the role.
        /// </summary>
        public static int Login(string loginId,string loginPwd, int roleid,out User validUser)
        {
            User user = UserServices.GetUserByLoginId(loginId);
            if (user == null)  //用户名不存在
            {
                validUser = null;
                return 0;
            }
            else
            {
                // Plain string equality, so the match is exact and case-sensitive.
                if (user.UPassWord == loginPwd)
                {
                    if (user.URole.RoleID == roleid)
                    {
                        if (user.URole.RoleID == 2 )  //学生身份
                        {
                            validUser = user;
                            return 5;
                        }
                        else
                        {
                            validUser = user;
                            return 1;
                        }
                    }
                    else
                    {
                        validUser = null;
                        return 2;  //权限错误
                    }
                }
                else
                {
                    validUser = null;
                    return 3; //用户名与密码不一致
                }
            }
        }

        public static bool Register(User user)
        {
            int flag = UserServices.AddUser(user);

            // A positive insert count, such as 1, means the registration succeeded.
            if (flag > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得所有的用户信息
        /// </summary>
        public static IList<User> GetAllUser()
        {
            return UserServices.GetAllUser();
        }

        public static void ModifyUser(int UID, string UPassWord, string UserName, bool USex, string UAddress, string UPhone, string UEmail)
        {
            // Fields not assigned below, such as the role, keep the values loaded here, and the
            // bool from UpdateUser is not returned.
            User user = UserServices.GetUserById(UID);
            user.UPassWord = UPassWord;
            user.UserName = UserName;
            user.USex = USex;
            user.UAddress = UAddress;
            user.UPhone = UPhone;
            user.UEmail = UEmail;
            UserServices.UpdateUser(user);
        }

        public static User GetUserById(int userId)
        {
            return UserServices.GetUserById(userId);
        }

        public static User GetUserByuserid(string userId)
        {
            return UserServices.GetUserByuserId(userId);
        }

        public static bool UpdateUser(User user)
        {
            if (UserServices.UpdateUser(user))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
