/*
 * Business logic for blog posts. It passes reads, deletes and paging to a shared DBlog. After a
 * successful save it raises OnSaved with the saved BlogInfo. UpdateBlogTag and UpdateBlogSortCount
 * have the PostEndEventHandler signature, so they can be attached to OnSaved to update tags and
 * sort counts after a save.
 */
using ElriLor.Core.DAL;
using ElriLor.Models;
using System.Collections.Generic;
namespace ElriLor.Core.BLL
{
    public class BizBlog
    {
        public delegate void PostEndEventHandler(object sender, BlogEventArgs e);

        private static readonly DBlog dal = new DBlog();

        /// <summary>
        /// Read once when the class is first used, so later changes to the cached setting do not
        /// change this page size.
        /// </summary>
        private static int BlogPageSize = BlogCache.BlogSetting.BlogPageSize;
        public event PostEndEventHandler OnSaved;

        public BizBlog()
        { }

        protected virtual void OnSavedEvent(BlogEventArgs e)
        {
            if (OnSaved != null)
            {
                OnSaved(this, e);
            }
        }

        public void UpdateBlogTag(object sender, BlogEventArgs e)
        {
            // A zero BlogId marks an object that DBlog.Save inserted rather than updated, so tags
            // are pushed only for new posts; "net,web" becomes {"net","web"}, and spaces after
            // commas are kept.
            if (e.blogInfo.BlogId == 0)
            {
                
                string[] tags = e.blogInfo.Tags.Split(',');
                dal.UpdateBlogTag(tags);
            }
        }

        public void UpdateBlogSortCount(object sender, BlogEventArgs e)
        {
            dal.UpdateBlogSortCount(e.blogInfo.SortInfo.SortId);
            // Clearing the cached list makes the next BlogCache.BlogSortList read reload the sorts
            // with their new counts.
            BlogCache.BlogSortList = null;
        }

        public int Delete(int blogId)
        {
            return dal.Delete(blogId);
        }

        public int Save(BlogInfo info)
        {
            int result = 0;
            result = dal.Save(info);
            // Subscribers run only when the data layer reports a positive result.
            if (result > 0)
            {
                OnSavedEvent(new BlogEventArgs(info));
            }

            return result;
        }

        public BlogInfo GetBlog(int blogId)
        {
            return dal.GetBlog(blogId);
        }

        public List<BlogInfo> GetList(int pageIndex, string condition)
        {
            return dal.GetList(pageIndex, BlogPageSize, condition);
        }

        public List<BlogInfo> GetList(int pageIndex,  string condition, string orderBy)
        {
            return dal.GetList(pageIndex, BlogPageSize, 0, condition, orderBy);
        }

        /// <summary>
        /// The dal field is static, so this reflects the most recent GetList made through any
        /// BizBlog instance.
        /// </summary>
        public PageInfo PageInfo
        {
            get { return dal.PageInfo; }
        }
     }

    public class BlogEventArgs : System.EventArgs
    {
        public readonly BlogInfo blogInfo;

        public BlogEventArgs(BlogInfo info)
        {
            blogInfo = info;
        }
    }
}
