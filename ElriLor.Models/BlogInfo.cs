/*
 * Carries one blog article: id, category (SortInfo), title, author id and nickname, change note,
 * source and source URL, summary and body, post time, hit and comment counts, weather, mood, tags,
 * type, top level, comment flag and a last-look time. Five constructors each fill a different
 * subset of these fields, and any field a constructor skips keeps its default (0, null, false or
 * DateTime.MinValue). The XmlSerializer attributes decide the XML shape: scalar values marked
 * [XmlAttribute] become attributes, Title, Summary, Content, Modify, Tags and SortInfo become
 * child elements, and LastLook is left out.
 */
using System;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    /// <summary>
    /// Blog文章
    /// </summary>
    [Serializable]
    public class BlogInfo
    {
        #region 构造函数
        /// <summary>
        /// XmlSerializer builds the object through this public parameterless constructor before
        /// applying the XML values, so every field starts at its default here.
        /// </summary>
        public BlogInfo()
        {
            
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="blogId">blog文章id</param>
        /// <param name="title">文章标题</param>
        /// <param name="sort">文章分类</param>
        public BlogInfo(int blogId, string title, SortInfo sort)
        {
            // Minimal form with id, title and category only; author, counts, times and text stay
            // unset.
            _blogId = blogId;
            _title = title;
            _sortInfo = sort;
        }

        /// <summary>
        /// The only constructor that sets LastLook and the only one besides the parameterless form
        /// that gives no SortInfo; it pairs a title with a nickname, hit count and last-look time.
        /// </summary>
        public BlogInfo(int blogId, string title, string nickName, int hits,DateTime lastLook)
        {
            _blogId = blogId;
            _title = title;
            _nickName = nickName;
            _hits = hits;
            _lastLook = lastLook;
        }
        /// <summary>
        /// List form: sets summary but not content, modify, fromUrl, isComment or topLevel, so
        /// objects built here read Content as null, IsComment as false and TopLevel as 0.
        /// </summary>
        public BlogInfo(int blogId, string title, int userId, string nickName, int from, string summary, DateTime postTime, int hits,int comments, string weather, string mood, string tags, int mode,SortInfo sortInfo)
        {
            _blogId = blogId;
            _sortInfo = sortInfo;
            _title = title;
            _userId = userId;
            _nickName = nickName;
            _from = from;
            _summary = summary;
            _postTime = postTime;
            _hits = hits;
            _weather = weather;
            _mood = mood;
            _tags = tags;
            _mode = mode;
            _comments = comments;
        }
        /// <summary>
        /// blog文章实体
        /// </summary>
        /// <param name="blogId">blog文章id</param>
        /// <param name="title">文章标题</param>
        /// <param name="userId">用户id</param>
        /// <param name="nickName">昵称</param>
        /// <param name="modify">文章修改说明</param>
        /// <param name="from">文章来源</param>
        /// <param name="fromUrl">文章来源URL</param>
        /// <param name="content">文章内容</param>
        /// <param name="postTime">发表时间</param>
        /// <param name="hits">点击率</param>
        /// <param name="comments">评论数</param>
        /// <param name="weather">天气</param>
        /// <param name="mood">心情</param>
        /// <param name="tags">标签:以分割的字符串</param>
        /// <param name="mode">文章类型</param>
        /// <param name="isComment">是否允许评论</param>
        /// <param name="sortInfo">文章分类</param>
        public BlogInfo(int blogId, string title, int userId, string nickName, string modify, int from, string fromUrl, string content, DateTime postTime, int hits, int comments, string weather, string mood, string tags, int mode, bool isComment, SortInfo sortInfo)
        {
            // Full-text form: sets content, modify, fromUrl and isComment but leaves summary null
            // and topLevel 0.
            _blogId = blogId;
            _sortInfo = sortInfo;
            _title = title;
            _userId = userId;
            _nickName = nickName;
            _modify = modify;
            _from = from;
            _fromUrl = fromUrl;
            _content = content;
            _postTime = postTime;
            _hits = hits;
            _weather = weather;
            _mood = mood;
            _tags = tags;
            _comments = comments;
            _isComment = isComment;
            _mode = mode;
        }

        public BlogInfo(int blogId, string title, int userId, string nickName, string modify, int from, string fromUrl, string summary, string content, DateTime postTime, int hits, int comments, string weather, string mood, string tags, int mode, bool isComment, int topLevel, SortInfo sortInfo)
        {
            // Complete form: every field except _lastLook is set. In each of the three longest
            // constructors sortInfo is the last parameter, while mode comes before isComment.
            _blogId = blogId;
            _sortInfo = sortInfo;
            _title = title;
            _userId = userId;
            _nickName = nickName;
            _modify = modify;
            _from = from;
            _fromUrl = fromUrl;
            _summary = summary;
            _content = content;
            _postTime = postTime;
            _hits = hits;
            _weather = weather;
            _mood = mood;
            _tags = tags;
            _comments = comments;
            _isComment = isComment;
            _topLevel = topLevel;
            _mode = mode;
        }
        #endregion

        #region 私有字段
        private int _blogId; //id
        private SortInfo _sortInfo; //分类
        private string _title; //标题

        private int _userId; //用户id
        private string _nickName; //昵称
        private string _modify; //修改说明
        private int _from; //文章来源

        private string _fromUrl; //文章来源URL
        private string _summary; //摘要
        private string _content; //内容
        private DateTime _postTime; //发表时间

        private int _hits; //点击率
        private int _comments; //评论数
        private string _weather; //天气
        private string _mood; //心情

        private DateTime _lastLook; //最后访问时间
        private string _tags; //标签
        /// <summary>
        /// Only the complete constructor or the setter gives this a non-zero value.
        /// </summary>
        private int _topLevel;
        /// <summary>
        /// False unless the 17- or 19-argument constructor or the setter sets it, so objects from
        /// the other constructors read as not allowing comments.
        /// </summary>
        private bool _isComment;
        private int _mode; //类型
        #endregion

        #region 公共属性

        /// <summary>
        /// [XmlAttribute] writes BlogId as an attribute of the article element rather than as a
        /// child element. The same holds for each property marked this way below.
        /// </summary>
        [XmlAttribute]
        public int BlogId
        {
            get { return _blogId; }
            set { _blogId = value; }
        }

        /// <summary>
        /// With no XML attribute, the SortInfo object is written as a nested element. It stays null
        /// for objects built by the parameterless or five-argument constructor.
        /// </summary>
        public SortInfo SortInfo
        {
            get { return _sortInfo; }
            set { _sortInfo = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        [XmlAttribute]
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        [XmlAttribute]
        public string NickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }

        public string Modify
        {
            get { return _modify; }
            set { _modify = value; }
        }

        [XmlAttribute]
        public int From
        {
            get { return _from; }
            set { _from = value; }
        }

        [XmlAttribute]
        public string FromUrl
        {
            get { return _fromUrl; }
            set { _fromUrl = value; }
        }

        public string Summary
        {
            get { return _summary; }
            set { _summary = value; }
        }

        /// <summary>
        /// Null for objects from the three-, five- and fourteen-argument constructors, since none
        /// of them takes content.
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// A PostTime that was never set is written as DateTime.MinValue rather than being left
        /// out.
        /// </summary>
        [XmlAttribute]
        public DateTime PostTime
        {
            get { return _postTime; }
            set { _postTime = value; }
        }

        [XmlAttribute]
        public int Hits
        {
            get { return _hits; }
            set { _hits = value; }
        }

        [XmlAttribute]
        public int Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        [XmlAttribute]
        public string Weather
        {
            get { return _weather; }
            set { _weather = value; }
        }

        [XmlAttribute]
        public string Mood
        {
            get { return _mood; }
            set { _mood = value; }
        }

        /// <summary>
        /// [XmlIgnore] drops this value from XML output and leaves it at DateTime.MinValue when XML
        /// is read back; binary serialization still keeps it.
        /// </summary>
        [XmlIgnore]
        public DateTime LastLook
        {
            get { return _lastLook; }
            set { _lastLook = value; }
        }

        /// <summary>
        /// Tags is one string holding several tags, per the constructor's note, and is written as a
        /// child element; this class does not split it.
        /// </summary>
        public string Tags
        {
            get { return _tags; }
            set { _tags = value; }
        }

        [XmlAttribute]
        public int TopLevel
        {
            get { return _topLevel; }
            set { _topLevel = value; }
        }

        [XmlAttribute]
        public int Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        [XmlAttribute]
        public bool IsComment
        {
            get { return _isComment; }
            set { _isComment = value; }
        }
        #endregion
    }
}
