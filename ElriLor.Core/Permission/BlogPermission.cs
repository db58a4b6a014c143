/*
 * Decides whether a role holds a given blog permission. A null role is always refused and the
 * super-admin role is always allowed. Any other role must list the permission's number in its
 * comma-separated Permission string.
 */
using System;
using ElriLor.Models;

namespace ElriLor.Core.Permission
{
    /*
     超级用户：2
            普通用户：3
            guest： 0
         */
    public class BlogPermission
    {
        public BlogPermission()
        { }

        /// <summary>
        /// 默认的权限认证（读取草稿）
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        static bool IsPermission(RoleInfo role)
        {
            return IsPermission(role, BlogPermissionType.ReadDraftBlog);
        }

        public static bool IsPermission(RoleInfo role, BlogPermissionType type)
        {
            if (role == null)
            {
                return false;
            }
            if (role.RoleId == (int)Common.RoleId.SuperAdmin)
            {
                return true;
            }
            int roleNumber = 0;
            try
            {
                // Converts the enum name back to its number; if that conversion fails, the
                // permission is refused.
                roleNumber = Convert.ToInt32(Enum.Parse(typeof(BlogPermissionType), type.ToString(), true));
            }
            catch
            {
                return false;
            }
            // Wrapping both sides in commas matches whole entries only. For Permission "1,5,12"
            // and number 2, ",2," is not found in ",1,5,12,", so a bare "2" never matches inside
            // "12".
            if (("," + role.Permission +",").IndexOf("," + roleNumber.ToString()+",", 0) != -1)
            {
                return true;
            }
            return false;
        }
    }
}
