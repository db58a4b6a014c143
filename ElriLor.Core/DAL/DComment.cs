/*
 * Comment data access over a static provider. Save picks update or insert by CommentId. Paged
 * lists build a new PageInfo per call. The static GetLastCommentRank returns the newest comments
 * on posts with mode 1.
 */
using ElriLor.ProviderDbFactory;
using ElriLor.Models;
using System.Collections.Generic;

namespace ElriLor.Core.DAL
{
    public class DComment
    {
        private static readonly IBlog IDAL = DataAccess.CreateBlogDbAccess();

        private PageInfo _pageInfo;

        public DComment(){}

        public CommentInfo GetComment(int commentId)
        {
            return IDAL.GetComment(commentId);
        }

        public int Delete(int commentId)
        {
            return IDAL.DeleteComment(commentId);
        }

        public int Save(CommentInfo info)
        {
            int result;
            // A positive CommentId updates the existing comment; otherwise a new one is inserted.
            if (info.CommentId > 0)
            {
                result = IDAL.UpdateComment(info);
            }
            else
            {
                result = IDAL.InsertComment(info);
            }

            return result;
        }

        /// <summary>
        /// The argument order is pageIndex, records, pageSize, unlike DBlog, which takes pageSize
        /// before records.
        /// </summary>
        public List<CommentInfo> GetList(int pageIndex, int records, int pageSize, int blogId)
        {
            // For blogId 42 the condition becomes " BlogId = 42 ", with the newest comment first.
            return GetList(pageIndex,records,pageSize, " BlogId = " +blogId.ToString()+" ", "   CommentId desc  ");
        }

        public List<CommentInfo> GetList(int pageIndex, int records, int pageSize, string condition, string orderBy)
        {
            _pageInfo = new PageInfo(pageIndex, pageSize, records);
            List<CommentInfo> list = (List<CommentInfo>)IDAL.GetCommentList(_pageInfo, condition, orderBy);
            IDAL.PageInfo.BuildPage();
            return list;
        }

        public void UpdateBlogCommentCount(int blogId)
        {
            IDAL.UpdateBlogCommentCount(blogId);
        }

        public static List<CommentInfo> GetLastCommentRank(int topN)
        {
            // The condition refers to the alias B, so it only fits a query that defines that
            // alias.
            return (List<CommentInfo>)IDAL.GetCommentRank(topN, " where B.mode = 1  order by CommentId desc ");
        }

        public PageInfo PageInfo
        {
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }
    }
}
