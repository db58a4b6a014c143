/*
 * Builds the per-request Global model. Run_Begin, called by the constructor, resets the static
 * provider's query counter and copies the cached settings, sorts, links and rank lists into a new
 * Global. Run_End adds the query count, BaseUrl, error info and the incremented visit counter.
 * Call Run_End after the request's data work so that Querys covers it.
 */
using ElriLor.Core.DAL;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.BLL
{
    public class BizTemp
    {
        private static readonly IBlog dal = DataAccess.CreateBlogDbAccess();

        private Global _global = null;
        private string _baseUrl;

        private RunStatus runstatus;
        private ExceptionInfo _exceptionInfo;

        public BizTemp()
        {
            Run_Begin();
        }

        public void Run_Begin()
        {
            // The dal field is static, so this reset is seen by every BizTemp instance.
            dal.Querys = 0;
            runstatus = new RunStatus();
            _exceptionInfo = new ExceptionInfo();

            _global = new Global();
            _global.Setting = BlogCache.BlogSetting;
            _global.BlogSortList = BlogCache.BlogSortList;
            _global.LinkList = BlogCache.LinkList;
            _global.CommentRank = BlogCache.CommentRank;
            _global.HotBlogRank = BlogCache.HotBlogRank;
            _global.LastLookBlogRank = BlogCache.LastLookBlogRank;
        }

        public void Run_End()
        {
            CountInfo c = BlogCache.BlogCount;
            runstatus.Querys = dal.Querys;
            runstatus.BaseQueryString = _baseUrl;
            // Locking the shared cached CountInfo keeps concurrent requests from losing
            // increments.
            lock (c)
            {
                c.Visits += 1;
            }

            _global.BlogCount = c;
            _global.RunStatus = runstatus;
            _global.ExceptionInfo = _exceptionInfo;
        }

        public Global Global
        {
            get { return _global; }
            set { _global = value; }
        }

        /// <summary>
        /// 统计中生成的url头
        /// </summary>
        public string BaseUrl
        {
            get { return _baseUrl; }
            set { _baseUrl = value; }
        }

        public ExceptionInfo ExceptionInfo
        {
            get { return _exceptionInfo; }
            set { _exceptionInfo = value; }
        }
    }
}
