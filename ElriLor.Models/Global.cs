/*
 * Gathers into one object the data a blog page may need: the ConfigInfo settings, category, link,
 * tag, user and guestbook lists, several article rankings, counts, the current article with its
 * comments, paging data, the current user, run status and error details. It has no constructor and
 * no logic, so every member starts null and holds only what a caller assigns, and readers must
 * check for null. Properties return the stored objects themselves, so changes made through a
 * returned list are seen by every later reader of this Global.
 */
using System;
using System.Collections.Generic;

namespace ElriLor.Models
{
    /// <summary>
    /// 全局数据
    /// </summary>
    [Serializable]
    public class Global
    {
        /// <summary>
        /// Holds a reference to the settings object, not a copy, so setting values on it changes
        /// them for anything else that holds the same ConfigInfo.
        /// </summary>
        private ConfigInfo _setting;

        private List<SortInfo> _sortlist;
        private List<LinkInfo> _linkList;
        /// <summary>
        /// The three article rankings share the BlogInfo type. Nothing here limits their length,
        /// and counts such as ConfigInfo.BlogRank are not applied by this class.
        /// </summary>
        private List<BlogInfo> _hotBlogRank;
        private List<BlogInfo> _lastBlogRank;
        private List<BlogInfo> _lastLookBlogRank;
        /// <summary>
        /// A comment ranking, separate from CommentList below, which holds the comments of a single
        /// article.
        /// </summary>
        private List<CommentInfo> _commentRank;
        /// <summary>
        /// Exposed as BlogCount, not under the field's own name.
        /// </summary>
        private CountInfo _count;
        private List<BlogInfo> _blogList;
        private List<TagInfo> _tagList;
        private List<UserInfo> _userList;
        private List<GbookInfo> _gbookList;
        /// <summary>
        /// Holds the request timer; since RunStatus starts timing when it is built, one should be
        /// created per request.
        /// </summary>
        private RunStatus _runstatus;
        private BlogInfo _blog;
        private List<CommentInfo> _commentList;
        /// <summary>
        /// Exposed as MyInfo.
        /// </summary>
        private UserInfo _user;
        /// <summary>
        /// Exposed as PageList.
        /// </summary>
        private PageInfo _page;
        private ExceptionInfo _exceptionInfo;

        /// <summary>
        /// Blog全局变量
        /// </summary>
        public ConfigInfo Setting
        {
            get { return _setting; }
            set { _setting = value; }
        }

        /// <summary>
        /// Blog分类栏目
        /// </summary>
        public List<SortInfo> BlogSortList
        {
            get { return _sortlist; }
            set { _sortlist = value; }
        }

        /// <summary>
        /// Blog友情链接
        /// </summary>
        public List<LinkInfo> LinkList
        {
            get { return _linkList; }
            set { _linkList = value; }
        }

        /// <summary>
        /// Blog文章点击率排行
        /// </summary>
        public List<BlogInfo> HotBlogRank
        {
            get { return _hotBlogRank; }
            set { _hotBlogRank = value; }
        }

        /// <summary>
        /// Blog文章最新文章
        /// </summary>
        public List<BlogInfo> LastBlogRank
        {
            get { return _lastBlogRank; }
            set { _lastBlogRank = value; }
        }
        /// <summary>
        /// Blog文章最新访问文章
        /// </summary>
        public List<BlogInfo> LastLookBlogRank
        {
            get { return _lastLookBlogRank; }
            set { _lastLookBlogRank = value; }
        }
        /// <summary>
        /// Blog文章评论排行
        /// </summary>
        public List<CommentInfo> CommentRank
        {
            get { return _commentRank; }
            set { _commentRank = value; }
        }


        /// <summary>
        /// Blog文者统计
        /// </summary>
        public CountInfo BlogCount
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Blog文章列表
        /// </summary>
        public List<BlogInfo> BlogList
        {
            get { return _blogList; }
            set { _blogList = value; }
        }

        /// <summary>
        /// Blog文章分页
        /// </summary>
        public PageInfo PageList
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// Blog单篇文章
        /// </summary>
        public BlogInfo Blog
        {
            get { return _blog; }
            set { _blog = value; }
        }

        /// <summary>
        /// Blog单篇评论数据
        /// </summary>
        public List<CommentInfo> CommentList
        {
            get { return _commentList; }
            set { _commentList = value; }
        }

        /// <summary>
        /// Blog当前用户信息
        /// </summary>
        public UserInfo MyInfo
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// Blog运行状态
        /// </summary>
        public RunStatus RunStatus
        {
            get { return _runstatus; }
            set { _runstatus = value; }
        }

        /// <summary>
        /// 异常状态信息
        /// </summary>
        public ExceptionInfo ExceptionInfo
        {
            get { return _exceptionInfo; }
            set { _exceptionInfo = value; }
        }

        /// <summary>
        /// 标签列表
        /// </summary>
        public List<TagInfo> TagList
        {
            get { return _tagList; }
            set { _tagList = value; }
        }

        /// <summary>
        /// 用户列表
        /// </summary>
        public List<UserInfo> UserList
        {
            get { return _userList; }
            set { _userList = value; }
        }

        /// <summary>
        /// 留言列表
        /// </summary>
        public List<GbookInfo> GbookList
        {
            get { return _gbookList; }
            set { _gbookList = value; }
        }
    }
}
