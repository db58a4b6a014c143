/*
 * Decides whether a role holds a management permission. It checks the ManagePermissionType code
 * against the comma-separated list in RoleInfo.Permission, and a super-admin role passes every
 * check.
 */
using System;

namespace ElriLor.Core.Permission
{
    public class ManagePermission
    {
        private ManagePermission()
        { }
        /// <summary>
        /// 判断用户角色是否拥有某项权限
        /// </summary>
        /// <param name="role"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsPermission(Models.RoleInfo role, ManagePermissionType type){
            if (role == null)
                return false;
            // The super-admin role skips the list lookup entirely.
            if (role.RoleId == (int)Common.RoleId.SuperAdmin)
                return true;
            int limit = 0;
            try
            {
                // Turns the enum back into its numeric code, for example CanManageLink gives 1051.
                limit = (Int32)Enum.Parse(typeof(ManagePermissionType), type.ToString(), true);
            }
            catch
            {
                return false;
            }
            // Commas are added at both ends so that only whole entries match: "1030,1031" becomes
            // ",1030,1031,", which contains ",1031," but not ",103,".
            string per = "," + role.Permission + ",";
            if (per.IndexOf("," + limit.ToString() + ",", 0) != -1)
                return true;
            return false;
        }
    }
}
