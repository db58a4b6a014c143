/*
 * Holds one blog user: id, role, login name, password and temporary password, nickname, sex, join
 * and last-login times and IPs, email, homepage, QQ number, and counts of logins, articles and
 * comments. Three constructors fill larger and larger subsets of fields, from a bare id, name and
 * role up to every field, and the rest keep their defaults. [XmlIgnore] on nine properties means
 * XmlSerializer output holds only UserId, RoleInfo, UserName, NickName, Sex, Email, HomePage and
 * QQ.
 */
using System;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    /// <summary>
    /// Blog用户
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        #region  定义字段
        private int _userId;
        /// <summary>
        /// Named _roleInfo but exposed as RoleInfo. It refers to the same object the caller passed
        /// in, so changes made through it are seen by that caller.
        /// </summary>
        private RoleInfo _roleInfo;
        private string _userName;
        private string _password;
        private string _temppass;
        private string _nickName;
        /// <summary>
        /// Stored as a number; this class gives no meaning to its values.
        /// </summary>
        private int _sex;
        private DateTime _joinTime;
        private string _joinIp;
        private DateTime _loginTime;
        private string _loginIp;
        private string _email;
        private string _homepage;
        private string _qq;
        private int _logins;
        private int _blogs;
        private int _comments;
        #endregion

        #region 构造函数
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; every field starts at its
        /// default.
        /// </summary>
        public UserInfo()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="userName">用户名</param>
        /// <param name="roleInfo">用户角色</param>
        public UserInfo(int userId, string userName, RoleInfo roleInfo)
        {
            // Smallest form: only id, name and role are set, so the nickname and email stay null
            // and all times stay DateTime.MinValue.
            _userId = userId;
            _userName = userName;
            _roleInfo = roleInfo;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="userName">用户名</param>
        /// <param name="nickName">昵称</param>
        /// <param name="sex">性别</param>
        /// <param name="loginTime">最后登录时间</param>
        /// <param name="loginIp">最后登录IP</param>
        /// <param name="eMail">邮箱</param>
        /// <param name="role">角色权限</param>
        public UserInfo(int userId, string userName, string nickName, int sex, DateTime loginTime, string loginIp, string eMail, RoleInfo role)
        {
            // Profile form: adds nickname, sex, last login time and IP, and email, but sets no
            // password, join data, homepage, QQ or counts.
            _userId = userId;
            _userName = userName;
            _nickName = nickName;
            _sex = sex;
            _loginTime = loginTime;
            _loginIp = loginIp;
            _email = eMail;
            _roleInfo = role;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <param name="tempPass">临时密码</param>
        /// <param name="nickName">昵称</param>
        /// <param name="sex">性别</param>
        /// <param name="joinTime">加入时间</param>
        /// <param name="joinIp">加入IP</param>
        /// <param name="loginTime">最后登录时间</param>
        /// <param name="loginIp">最后登录IP</param>
        /// <param name="eMail">邮箱</param>
        /// <param name="homePage">个人主页</param>
        /// <param name="qq">QQ号码</param>
        /// <param name="logins">登录次数</param>
        /// <param name="blogs">文章数</param>
        /// <param name="comments">评论数</param>
        /// <param name="role">角色权限</param>
        public UserInfo(int userId, string userName, string passWord, string tempPass, string nickName, int sex, DateTime joinTime, string joinIp, DateTime loginTime, string loginIp, string eMail, string homePage, string qq, int logins, int blogs, int comments, RoleInfo role)
        {
            // Full form: every field comes from the arguments. passWord fills PassWord and
            // tempPass fills TempPass, in that order. Both are strings, so the compiler does not
            // catch arguments passed the other way round.
            _userId = userId;
            _userName = userName;
            _password = passWord;
            _temppass = tempPass;
            _nickName = nickName;
            _sex = sex;
            _joinTime = joinTime;
            _joinIp = joinIp;
            _loginTime = loginTime;
            _loginIp = loginIp;
            _email = eMail;
            _homepage = homePage;
            _qq = qq;
            _logins = logins;
            _blogs = blogs;
            _comments = comments;
            _roleInfo = role;
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// 用户id
        /// </summary>
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// 角色权限
        /// </summary>
        public RoleInfo RoleInfo
        {
            get { return _roleInfo; }
            set { _roleInfo = value; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        [XmlIgnore]
        public string PassWord
        {
            // [XmlIgnore] affects only XmlSerializer. Binary serialization through [Serializable]
            // works on fields, so _password and _temppass are still included there.
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// 临时密码
        /// </summary>
        [XmlIgnore]
        public string TempPass
        {
            get { return _temppass; }
            set { _temppass = value; }
        }



        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public int Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        /// <summary>
        /// 加入时间
        /// </summary>
        [XmlIgnore]
        public DateTime JoinTime
        {
            // Ignored in XML, so an object read back from XML has JoinTime and LoginTime at
            // DateTime.MinValue and JoinIp and LoginIp null.
            get { return _joinTime; }
            set { _joinTime = value; }
        }
        /// <summary>
        /// 加入IP
        /// </summary>
        [XmlIgnore]
        public string JoinIp
        {
            get { return _joinIp; }
            set { _joinIp = value; }
        }
        /// <summary>
        /// 最后登录时间
        /// </summary>
        [XmlIgnore]
        public DateTime LoginTime
        {
            get { return _loginTime; }
            set { _loginTime = value; }
        }
        /// <summary>
        /// 最后登录IP
        /// </summary>
        [XmlIgnore]
        public string LoginIp
        {
            get { return _loginIp; }
            set { _loginIp = value; }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// 个人主页
        /// </summary>
        public string HomePage
        {
            get { return _homepage; }
            set { _homepage = value; }
        }
        /// <summary>
        /// QQ号码
        /// </summary>
        public string QQ
        {
            // Held as a string, so leading zeros or an empty value are kept exactly as given.
            get { return _qq; }
            set { _qq = value; }
        }
        /// <summary>
        /// 登录次数
        /// </summary>
        [XmlIgnore]
        public int Logins
        {
            // The three counters are also left out of XML and read back as 0 from it. Nothing in
            // this class keeps them in step with actual logins, articles or comments.
            get { return _logins; }
            set { _logins = value; }
        }
        /// <summary>
        /// 发表文章数
        /// </summary>
        [XmlIgnore]
        public int Blogs
        {
            get { return _blogs; }
            set { _blogs = value; }
        }
        /// <summary>
        /// 发表评论数
        /// </summary>
        [XmlIgnore]
        public int Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }
        #endregion
    }
}
