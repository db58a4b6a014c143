/*
 * Holds one back-office administrator account as a plain data object: an id, login name and
 * password, last login time and IP, creation time and creator, and a RoleInfo. Callers fill it
 * through one of two constructors or through the setters, and each property reads and writes its
 * backing field directly with no checks. Being [Serializable], the whole object, including the
 * RoleInfo it refers to, can go through binary serialization.
 */
using System;

namespace ElriLor.Models
{
    /// <summary>
    /// 后台管理员
    /// </summary>
    [Serializable]
    public class AdminInfo
    {
        #region 构造函数
        /// <summary>
        /// Leaves every field at its default: Id 0, strings and RoleInfo null, and both DateTime
        /// values at DateTime.MinValue. Callers then set properties one by one.
        /// </summary>
        public AdminInfo()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">管理员id</param>
        /// <param name="userName">管理员名称</param>
        /// <param name="userPass">管理员密码</param>
        /// <param name="lastLogin">最后登录时间</param>
        /// <param name="lastIp">最后登录IP</param>
        /// <param name="createTime">创建时间</param>
        /// <param name="createUser">创建人</param>
        /// <param name="role">角色</param>
        public AdminInfo(int id, string userName, string userPass, DateTime lastLogin,
                         string lastIp, DateTime createTime, string createUser, RoleInfo role)
        {
            // Full form: every field is taken from the arguments, so nothing stays at its default
            // unless the caller passes a default.
            _id = id;
            _userName = userName;
            _userPass = userPass;
            _lastLogin = lastLogin;
            _lastIp = lastIp;
            _createTime = createTime;
            _createUser = createUser;
            _role = role;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">管理员id</param>
        /// <param name="userName">管理员名称</param>
        /// <param name="userPass">管理员密码</param>
        /// <param name="role">角色</param>
        public AdminInfo(int id, string userName, string userPass, RoleInfo role)
        {
            // Short form: lastLogin and createTime stay DateTime.MinValue and lastIp and
            // createUser stay null, so code reading those properties must allow for these
            // defaults.
            _id = id;
            _userName = userName;
            _userPass = userPass;
            _role = role;
        }
        #endregion

        #region 定义字段
        /// <summary>
        /// Backing fields for the properties below; nothing else in the class reads or changes
        /// them.
        /// </summary>
        private int _id;
        private RoleInfo _role;
        private string _userName;
        private string _userPass;
        private DateTime _lastLogin;
        private string _lastIp;
        private DateTime _createTime;
        private string _createUser;
        #endregion

        #region 公共属性
        /// <summary>
        /// 管理员id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 管理员角色
        /// </summary>
        public RoleInfo RoleInfo
        {
            // The property is named RoleInfo like its type. It returns the same RoleInfo object
            // that was passed in, so changes made through it are seen by every holder of that
            // object.
            get { return _role; }
            set { _role = value; }
        }

        /// <summary>
        /// 管理员名称
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 管理员密码
        /// </summary>
        public string UserPass
        {
            // Stored and returned exactly as given; the class does not transform or compare it.
            get { return _userPass; }
            set { _userPass = value; }
        }

        /// <summary>
        /// 最后登录时间
        /// </summary>
        public DateTime LastLogin
        {
            get { return _lastLogin; }
            set { _lastLogin = value; }
        }

        /// <summary>
        /// 最后登录IP
        /// </summary>
        public string LastIp
        {
            get { return _lastIp; }
            set { _lastIp = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser
        {
            get { return _createUser; }
            set { _createUser = value; }
        }

        #endregion


    }
}
