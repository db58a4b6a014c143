/*
 * Keeps blog comments in storage through a single shared DComment and raises OnChanged after each
 * save or delete that touches at least one row. Subscribers get a CommentEventArgs with the
 * affected comment; UpdateBlogCommentCount has the delegate's signature, so it can be hooked to
 * that event to recount the comments of the comment's blog. Listing goes through DComment with a
 * page size read once from the blog settings, and PageInfo reads back what DComment exposes after
 * such a call.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Web;
using ElriLor.Core.DAL;
using ElriLor.Models;

namespace ElriLor.Core.BLL
{
	public class BizComment
	{
	    /// <summary>
	    /// Handlers receive the BizComment that raised the change and the comment that was saved or
	    /// deleted.
	    /// </summary>
	    public delegate void ChangeEventHandler(object sender,CommentEventArgs e );
        public event ChangeEventHandler OnChanged;
        protected virtual void OnChangedEvent(CommentEventArgs e)
        {
            if(OnChanged!=null)
                OnChanged(this,e);
        }
        /// <summary>
        /// 更新文章的评论数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UpdateBlogCommentCount( Object sender,CommentEventArgs e)
        {
            // Only the BlogId of the comment in the event is used; the count itself is worked out
            // by DComment.
            dal.UpdateBlogCommentCount( e.commentInfo.BlogId);
        }
        /// <summary>
        /// 留言删除
        /// </summary>
        /// <param name="commentId"></param>
        /// <returns></returns>
        public int Delete(int commentId)
        {
            // The comment is loaded before it is deleted, because once its row is gone its BlogId
            // could no longer be read for the event.
            CommentInfo cInfo=dal.GetComment(commentId);
            int rowCount=dal.Delete(commentId);
            // Subscribers are told only when a row was really removed, so a missing id raises no
            // event and returns 0.
            if(rowCount>0)
            {
                OnChangedEvent(new CommentEventArgs(cInfo));           
            }
            return rowCount;
        }
		/// <summary>
		/// 保存留言
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public int Save(CommentInfo info)
		{
            int rowCount = dal.Save(info);
            if (rowCount > 0)
            {
                OnChangedEvent(new CommentEventArgs(info));
            }
            return rowCount;
		}

        /// <summary>
        /// A static initializer reads the setting once, when the type is first used, so later
        /// changes to the cached blog setting do not change this page size.
        /// </summary>
        private static int CommentPageSize=BlogCache.BlogSetting.CommentPageSize;
		/// <summary>
        /// 获取留言的分页集合
		/// </summary>
		/// <param name="pageIndex"></param>
        /// <param name="blogId">文章的Id</param>
		/// <returns></returns>
        public List<CommentInfo> GetList(int pageIndex, int blogId)
		{
            // A records value of 0 is passed on to DComment unchanged.
            return GetList(pageIndex, 0, blogId);
		}
        /// <summary>
        /// 获取每篇文章的评论列表
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="records"></param>
        /// <param name="blogId"></param>
        /// <returns></returns>
        public List<CommentInfo> GetList( int pageIndex, int records,int blogId)
        {
            return dal.GetList(pageIndex, records, CommentPageSize, blogId);        
        }
        /// <summary>
        /// 获取文章的评论排行
        /// </summary>
        public List<CommentInfo> GetLastCommentRank()
        {
            // Takes the 15 entries DComment returns and strips HTML from each Content in place
            // before handing the list back.
            List<CommentInfo> infos = DComment.GetLastCommentRank(15);
            foreach (CommentInfo info in infos)
            {
                info.Content = TelriNia.Common.Utility.UbbEngine.RemoveHtml(info.Content);
            }
            return infos;
        }
		/// <summary>
		/// 页信息
		/// </summary>
		public PageInfo PageInfo
		{
			get { return dal.PageInfo; }
		}
		#region "Privates"
		/// <summary>
		/// Static, so every BizComment instance shares the same DComment and the PageInfo it
		/// exposes.
		/// </summary>
		private static readonly DComment dal = new DComment();

		#endregion
	}

    /// <summary>
    /// 评论修改时相关事件中传的参数
    /// </summary>
    public class CommentEventArgs:EventArgs
    {
        /// <summary>
        /// 传递的参数对象
        /// </summary>
        public readonly CommentInfo commentInfo;
        /// <summary>
        /// The comment object is kept as given, so handlers see the same instance the caller saved
        /// or loaded.
        /// </summary>
        public CommentEventArgs( CommentInfo info )
        {
            commentInfo=info;
        }
    }
}
