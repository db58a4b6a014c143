/*
 * Describes a role by id, name, description and a permission string. The two constructors differ
 * only in whether the permission is given, and the three-argument form leaves Permission null.
 * AdminInfo and UserInfo each hold a RoleInfo, and because this class is [Serializable] it is
 * included when those objects go through binary serialization.
 */
using System;

namespace ElriLor.Models
{
    /// <summary>
    /// Blog前台角色
    /// </summary>
    [Serializable]
    public class RoleInfo
    {
        #region  定义字段
        private int _roleid;
        private string _rolename;
        private string _readme;
        private string _permission;
        #endregion

        #region 构造函数
        /// <summary>
        /// All fields keep their defaults: id 0 and strings null.
        /// </summary>
        public RoleInfo()
        { }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="roleId">角色id</param>
        /// <param name="roleName">角色名称</param>
        /// <param name="readme">角色描述</param>
        public RoleInfo(int roleId, string roleName, string readme)
        {
            _roleid = roleId;
            _rolename = roleName;
            _readme = readme;
        }

        /// <summary>
        /// Same as the three-argument form plus the permission string, which this class does not
        /// interpret.
        /// </summary>
        public RoleInfo(int roleId, string roleName, string readme, string permission)
        {
            _roleid = roleId;
            _rolename = roleName;
            _readme = readme;
            _permission = permission;
        }
        #endregion

        #region 公共属性

        /// <summary>
        /// 角色id
        /// </summary>
        public int RoleId
        {
            get { return _roleid; }
            set { _roleid = value; }
        }


        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName
        {
            get { return _rolename; }
            set { _rolename = value; }
        }


        /// <summary>
        /// 角色描述
        /// </summary>
        public string ReadMe
        {
            get { return _readme; }
            set { _readme = value; }
        }

        public string Permission
        {
            get { return _permission; }
            set { _permission = value; }
        }

        #endregion
    }
}
