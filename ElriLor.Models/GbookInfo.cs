using System;

namespace ElriLor.Models
{
   /// <summary>
    /// 留言板实体
    /// </summary>
 [Serializable]
    public class GbookInfo
    {
        #region 定义字段
        /// <summary>
        /// Guestbook fields; _id and _postTime stay 0 and DateTime.MinValue unless the
        /// nine-argument constructor or the setters assign them.
        /// </summary>
        private int _id; //留言id
        private string _title; //标题
        private string _content; //内容
        private DateTime _postTime; //留言时间
        private string _userIp; //留言人IP
        private string _nickName; //昵称
        private string _email; //留言email
        private string _qq; //留言人qq
        private string _web; //留言人blog

        #endregion

        #region 构造函数
        /// <summary>
        /// Parameterless constructor for serialization and property-by-property filling.
        /// </summary>
        public GbookInfo()
        {
            
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="title">留言标题</param>
        /// <param name="content">留言内容</param>
        /// <param name="userIp">留言IP</param>
        /// <param name="nickName">留言昵称</param>
        public GbookInfo(string title,string content,string userIp,string nickName)
        {
              // The base overload for the others; email, qq and web stay null when only this one
              // is used.
              _title=title;
			  _content=content;
			  _userIp=userIp;
			  _nickName=nickName;
		}

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="title">留言标题</param>
        /// <param name="content">留言内容</param>
        /// <param name="userIp">留言IP</param>
        /// <param name="nickName">留言昵称</param>
        /// <param name="email">留言email</param>
        /// <param name="qq">留言qq</param>
        /// <param name="web">留言blog</param>
        public GbookInfo(string title, string content, string userIp, string nickName, string email, string qq, string web)
            : this(title, content, userIp, nickName)
        {
            // Runs after the four-argument constructor through the chain, so title, content, IP
            // and nickname are already set here.
            _email = email;
            _qq = qq;
            _web = web;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">留言id</param>
        /// <param name="title">留言标题</param>
        /// <param name="content">留言内容</param>
        /// <param name="postTime">留言时间</param>
        /// <param name="userIp">留言IP</param>
        /// <param name="nickName">留言昵称</param>
        /// <param name="email">留言email</param>
        /// <param name="qq">留言qq</param>
        /// <param name="web">留言blog</param>
        public GbookInfo(int id, string title, string content, DateTime postTime, string userIp, string nickName, string email, string qq, string web)
            : this(title, content, userIp, nickName, email,qq,web)
        {
			  // Runs last in the chain (4 → 7 → 9 arguments), so every other field is already
			  // assigned before the id and post time.
			  _id=id;
			  _postTime=postTime;
        }
        #endregion 


        #region 公共属性
        /// <summary>
        /// 留言id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 留言标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// 留言内容
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// 留言时间
        /// </summary>
        public DateTime PostTime
        {
            // Defaults to DateTime.MinValue for entries built without a post time, for example a
            // new entry before it is stored.
            get { return _postTime; }
            set { _postTime = value; }
        }

        /// <summary>
        /// 留言ip
        /// </summary>
        public string UserIp
        {
            // Kept as text, so no address format is checked here.
            get { return _userIp; }
            set { _userIp = value; }
        }

        /// <summary>
        /// 留言昵称
        /// </summary>
        public string NickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }

        /// <summary>
        /// 留言email
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// 留言qq
        /// </summary>
        public string Qq
        {
            // Stored as a string, so leading zeros or non-digits are kept unchanged.
            get { return _qq; }
            set { _qq = value; }
        }

        /// <summary>
        /// 留言blog
        /// </summary>
        public string Web
        {
            get { return _web; }
            set { _web = value; }
        }
        #endregion

    }
}
