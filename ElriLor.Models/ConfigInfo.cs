/*
 * Holds the site-wide blog settings: names and titles, URLs, registration and closing switches
 * with their messages, theme and stylesheet, page sizes and ranking counts, owner and mail
 * details, filters and validation-code switches. The constructor fills default values, so a
 * freshly built object is usable at once, and any value never set afterwards keeps that default.
 * Every property is a plain field wrapper except Theme, which never yields an empty value.
 * BuildVersion and Version are public fields that XmlSerializer writes as attributes, while the
 * two static readonly strings belong to the type and are not stored with any serialized instance.
 */
using System;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    /// <summary>
    /// 配置文件
    /// </summary>
    [Serializable]
    public class ConfigInfo
    {
        #region     构造函数
        /// <summary>
        /// Sets the string and size defaults. Fields not assigned here keep their language or
        /// initializer defaults: IsAllowReg, IsClose and IsCloseGbook start false; the description,
        /// announcement, mail settings and comment filter start null; and the validation flags take
        /// their values from their field initializers.
        /// </summary>
        public ConfigInfo()
        {
            _blogName = "示例在线_ElriLor";
            _blogTitle = "美好的生活要靠自已去创造!";

            _buildTime = " 2007年09月12日 ";
            

            _master = "示例站长";
            _masterEmail = "admin@blog.example";

            _blogUrl = "http://blog.example";
            _icpUrl = "http://www.miibeian.gov.cn/";
            _icp = "备案申请中...";

            // "Default" matches the fallback that the Theme property uses for an empty value.
            _theme = "Default";
            _styleFile = "Style/default.css";

            // Keywords are held as one comma-separated string.
            _blogKeywords = "Northpine,Blog,ElriLor,ASP.Net,C#,standards,xhtml,css,layout,usability,ccessibility,w3c";
            // Filter entries are separated by '|' inside one string; _ipFilter starts as an empty
            // string rather than null.
            _regFilter = "游客|客人|Admin|SupAdmin|Fuck|Shit|China|Chinese|管理员|Northpine|示例站长|太极|Lakeview|Chaos";
            _ipFilter = "";

            _closeBlogReason = "博客数据调整中，如有需要请发邮件至：admin@blog.example";
            _closeGbookReason = "留言板暂时关闭";
            
            // Neither the constructor nor the setters check ranges, so zero or negative page sizes
            // and ranking counts are stored as given.
            _blogPageSize = 10;

            _blogListPageSize = 50;
            _commentPageSize = 10;
            _blogRank = 15;
            _commentRank = 15;
            _autoSummarySize = 500;

        }
        #endregion


        #region 定义字段
        private string _blogName; //blog名称
        private string _blogTitle; //blog标题
        private string _blogUrl; //blog地址
        private string _blogKeywords; //blog关键字
        private string _description; //blog描述
        private string _buildTime; //blog创建时间


        private bool _isAllowReg; //是否允许外部注册
        private bool _isClose; //是否关闭网站
        private bool _isCloseGbook; //是否关闭留言板
        private string _closeBlogReason; //关闭网站原因
        private string _closeGbookReason; //关闭留言板理由
        
        private string _announce; //公告
        private string _theme; //主题
        private string _styleFile; //css文件
        private string _icp; //blog备案号
        private string _icpUrl; //blog备案号链接

        private int _blogPageSize; //Blog分页文章数量
        private int _blogListPageSize; //Blog存档分页文章数量

        private int _commentPageSize; //Blog分页评论数量
        private int _blogRank; //文章排行数量
        private int _commentRank; //评论排行数量
        private int _autoSummarySize; //自动截取摘要的文章大小

        private string _master; //站长
        private string _masterEmail; //站长email
        private string _emailHost;
        private string _emailUserName;
        private string _emailUserPass;

        private string _regFilter; //注册非法字符过滤
        private string _ipFilter;
        private string _commentFilter; //评论内容过滤

        /// <summary>
        /// This field has no initializer, so comment validation is off by default, while login and
        /// registration validation start on.
        /// </summary>
        private bool _isCommentValidate; //是否启用评论验证码
        private bool _isLoginValidate = true; //是否启用登录验证码
        private bool _isRegValidate = true; //是否启用注册验证码
        #endregion

        /// <summary>
        /// Because it is static, neither XmlSerializer nor binary serialization stores it with an
        /// instance.
        /// </summary>
        public static readonly string Programer = "Northpine(Lin)";
        public static readonly string AuthorInfo = "Northpine[Lin]\tMSN:admin@blog.example   BLog:http://home.example   QQ:10000";

        /// <summary>
        /// This is a public field rather than a property, but XmlSerializer still writes it under
        /// the attribute name given here. Reading XML back replaces the initializer value.
        /// </summary>
        [XmlAttribute("BuildVersion")]
        public string BuildVersion = "20070912";


        /// <summary>
        /// Treated the same way as BuildVersion and written as a "Version" attribute.
        /// </summary>
        [XmlAttribute("Version")]
        public string Version = "1.0.0Beta";


        #region 公共属性
        /// <summary>
        /// BLOG名称
        /// </summary>
        public string BlogName
        {
            get { return _blogName; }
            set { _blogName = value; }
        }

        /// <summary>
        /// Blog标题
        /// </summary>
        public string BlogTitle
        {
            get { return _blogTitle; }
            set { _blogTitle = value; }
        }

        /// <summary>
        /// Blog域名
        /// </summary>
        public string BlogUrl
        {
            get { return _blogUrl; }
            set { _blogUrl = value; }
        }

        /// <summary>
        /// Blog关键字
        /// </summary>
        public string BlogKeywords
        {
            get { return _blogKeywords; }
            set { _blogKeywords = value; }
        }

        /// <summary>
        /// Blog描述
        /// </summary>
        public string BlogDescription
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Blog发布时间
        /// </summary>
        public string BuildTime
        {
            get { return _buildTime; }
            set { _buildTime = value; }
        }

        /// <summary>
        /// 是否允许注册
        /// </summary>
        public bool IsAllowReg
        {
            get { return _isAllowReg; }
            set { _isAllowReg = value; }
        }

        /// <summary>
        /// 是否关闭Blog
        /// </summary>
        public bool IsClose
        {
            get { return _isClose; }
            set { _isClose = value; }
        }

        /// <summary>
        /// 是否关闭留言板
        /// </summary>
        public bool IsCloseGbook
        {
            get { return _isCloseGbook; }
            set { _isCloseGbook = value; }
        }

        /// <summary>
        /// 关闭blog原因
        /// </summary>
        public string CloseReason
        {
            get { return _closeBlogReason; }
            set { _closeBlogReason = value; }
        }

        /// <summary>
        /// 关闭留言板的原因
        /// </summary>
        public string CloseGbookReason
        {
            get { return _closeGbookReason; }
            set { _closeGbookReason = value; }
        }

        /// <summary>
        /// 全局公告
        /// </summary>
        public string Announce
        {
            get { return _announce; }
            set { _announce = value; }
        }

        /// <summary>
        /// Blog主题
        /// </summary>
        public string Theme
        {
            // Both accessors map null or empty to "Default". The getter also writes that fallback
            // back into _theme, so after one read the field itself holds it. Example: Theme = ""
            // stores "Default", while Theme = "Blue" stores and returns "Blue".
            get
            {
                _theme = string.IsNullOrEmpty(_theme) ? "Default" : _theme;
                return _theme;
            }
            set
            {
                // string.IsNullOrEmpty checks only for null and zero length, so a whitespace-only
                // name such as "  " is stored unchanged.
                _theme = string.IsNullOrEmpty(value) ? "Default" : value;
            }
        }

        /// <summary>
        /// 风格CSS名称
        /// </summary>
        public string StyleFile
        {
            // Not linked to Theme in this class; changing the theme does not change this path.
            get { return _styleFile; }
            set { _styleFile = value; }
        }

        /// <summary>
        /// Blog备案号
        /// </summary>
        public string ICP
        {
            get { return _icp; }
            set { _icp = value; }
        }

        /// <summary>
        /// Blog备案连接地址
        /// </summary>
        public string ICPUrl
        {
            get { return _icpUrl; }
            set { _icpUrl = value; }
        }

        /// <summary>
        /// Blog日志分页大小
        /// </summary>
        public int BlogPageSize
        {
            get { return _blogPageSize; }
            set { _blogPageSize = value; }
        }

        /// <summary>
        /// Blog存档分页大小
        /// </summary>
        public int BlogListPageSize
        {
            get { return _blogListPageSize; }
            set { _blogListPageSize = value; }
        }

        /// <summary>
        /// Blog评论分页大小
        /// </summary>
        public int CommentPageSize
        {
            get { return _commentPageSize; }
            set { _commentPageSize = value; }
        }

        /// <summary>
        /// 站长
        /// </summary>
        public string Master
        {
            get { return _master; }
            set { _master = value; }
        }

        /// <summary>
        /// 站长邮箱
        /// </summary>
        public string MasterEmail
        {
            get { return _masterEmail; }
            set { _masterEmail = value; }
        }

        /// <summary>
        /// EmailHost, EmailUserName and EmailUserPass have no default and stay null until they are
        /// set.
        /// </summary>
        public string EmailHost
        {
            get { return _emailHost; }
            set { _emailHost = value; }
        }

        public string EmailUserName
        {
            get { return _emailUserName; }
            set { _emailUserName = value; }
        }

        public string EmailUserPass
        {
            get { return _emailUserPass; }
            set { _emailUserPass = value; }
        }

        /// <summary>
        /// 注册非法字符过滤
        /// </summary>
        public string RegFilter
        {
            // Returned as the single '|'-separated string; this class does not split it or match
            // against it.
            get { return _regFilter; }
            set { _regFilter = value; }
        }

        /// <summary>
        /// 评论非法IP地址过滤
        /// </summary>
        public string IpFilter
        {
            // Starts as an empty string, not null, so splitting it needs no null check. Splitting
            // "" gives one empty entry, not an empty array.
            get { return _ipFilter; }
            set { _ipFilter = value; }
        }

        /// <summary>
        /// 评论内容过滤
        /// </summary>
        public string CommentFilter
        {
            // Unlike RegFilter and IpFilter, this filter is null by default.
            get { return _commentFilter; }
            set { _commentFilter = value; }
        }

        /// <summary>
        /// 是否启用评论验证码
        /// </summary>
        public bool IsCommentValidate
        {
            get { return _isCommentValidate; }
            set { _isCommentValidate = value; }
        }

        /// <summary>
        /// 是否启用登录验证码
        /// </summary>
        public bool IsLoginValidate
        {
            get { return _isLoginValidate; }
            set { _isLoginValidate = value; }
        }

        /// <summary>
        /// 是否启用注册验证码
        /// </summary>
        public bool IsRegValidate
        {
            get { return _isRegValidate; }
            set { _isRegValidate = value; }
        }

        /// <summary>
        /// 网站热贴文章排行数量
        /// </summary>
        public int BlogRank
        {
            get { return _blogRank; }
            set { _blogRank = value; }
        }

        /// <summary>
        /// 评论排行数量
        /// </summary>
        public int CommentRank
        {
            get { return _commentRank; }
            set { _commentRank = value; }
        }

        /// <summary>
        /// 自动截取摘要的文章大小
        /// </summary>
        public int AutoSummarySize
        {
            get { return _autoSummarySize; }
            set { _autoSummarySize = value; }
        }
        #endregion

    }
}
