/*
 * Blog-post data access over a static provider from DataAccess. Save chooses insert or update.
 * Paged lists keep their PageInfo on the instance. The rank methods fetch the top N posts with
 * Mode 1, ordered by last view or by hits.
 */
using System.Data.Common;
using System.Collections.Generic;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.DAL
{
    public class DBlog
    {
        private static readonly IBlog IDAL = DataAccess.CreateBlogDbAccess();

        private PageInfo _pageInfo;

        public DBlog(){}

        public List<BlogInfo> GetList(int pageIndex, int pageSize, string condition)
        {
            // The default order puts higher TopLevel first, then the newest PostTime; a records
            // value of 0 is passed on.
            return GetList(pageIndex, pageSize, 0, condition, " TopLevel desc, PostTime desc ");
        }

        public List<BlogInfo> GetList(int pageIndex, int pageSize, int records, string condition, string orderBy)
        {
            _pageInfo = new PageInfo(pageIndex, pageSize, records);
            List<BlogInfo> list = (List<BlogInfo>)IDAL.GetBlogList(_pageInfo, condition, orderBy);
            // BuildPage is called on the provider's PageInfo, not on _pageInfo.
            IDAL.PageInfo.BuildPage();
            return list;
        }

        public int Save(BlogInfo info)
        {
            int result = 0;
            // A positive BlogId means an existing post, which is updated; zero or a negative value
            // inserts.
            if (info.BlogId > 0)
            {
                result = IDAL.UpdateBlog(info);
            }
            else
            {
                result = IDAL.InsertBlog(info);
            }
            return result;
        }

        public BlogInfo GetBlog(int blogId)
        {
            return IDAL.GetBlog(blogId);
        }

        public int Delete(int blogId)
        {
            return IDAL.DeleteBlog(blogId);
        }

        public List<BlogInfo> GetLastLookBlogRank(int topN)
        {
            // Ties on LastLook are broken by the higher blogId; the Hits ranking below does the
            // same.
            return (List<BlogInfo>)IDAL.GetBlogRank(topN, " where  Mode=1  order by  LastLook desc,blogId desc  ");
        }

        public List<BlogInfo> GetHotLookBlogRank(int topN)
        {
            return (List<BlogInfo>)IDAL.GetBlogRank(topN, " where  Mode=1  order by  Hits desc,BlogId desc  ");
        }

        public void UpdateBlogSortCount(int sortId)
        {
            IDAL.UpdateBlogSortCount(sortId);
        }

        public void UpdateBlogTag(string[] tags)
        {
            IDAL.UpdateBlogTag(tags);
        }

        public PageInfo PageInfo
        {
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }
    }
}
