/*
 * Builds the shared Global model for a page. The constructor resets the static provider's query
 * counter and fills Global from BlogCache. OnEvent_End, called after the page's data work, stamps
 * the query count, the base query string and the incremented visit counter. Unlike
 * BizTemp.Run_End, it sets no ExceptionInfo.
 */
using ElriLor.ProviderDbFactory;
using ElriLor.Models;

namespace ElriLor.Core.BLL
{
    public class PageGlobal
    {
        private readonly static IBlog dal = DataAccess.CreateBlogDbAccess();


        private RunStatus runstatus;
        private Global _global = new Global();
        /// <summary>
        /// Stays "?" when BaseQueryString is never set.
        /// </summary>
        private string _baseUrl = "?";

        public PageGlobal()
        {     
            runstatus = new RunStatus();
            dal.Querys = 0;
            _global.Setting = BlogCache.BlogSetting;
            _global.BlogSortList = BlogCache.BlogSortList;
            _global.LinkList = BlogCache.LinkList;
            _global.CommentRank = BlogCache.CommentRank;
            _global.HotBlogRank = BlogCache.HotBlogRank;
            _global.LastLookBlogRank = BlogCache.LastLookBlogRank;
        }

        public Global Page
        {
            get { return _global; }
            set { _global = value; }
        }

        public string BaseQueryString
        {
            set { _baseUrl = value; }
        }

        public void OnEvent_End()
        {
            CountInfo c = BlogCache.BlogCount;
            runstatus.Querys = dal.Querys;
            runstatus.BaseQueryString = _baseUrl;
            // The lock on the shared cached CountInfo keeps concurrent requests from losing
            // increments.
            lock (c)
            {
                c.Visits += 1;
            }

            _global.BlogCount = c;
            _global.RunStatus = runstatus;   
        }
    }
}
