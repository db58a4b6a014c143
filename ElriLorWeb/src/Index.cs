/*
 * Renders the blog front page from one Global model. With a BlogId it loads that post and one page
 * of its comments, and on POST it first tries to save a new comment; otherwise it lists one page
 * of posts, optionally limited to a category. Tags load on every request, while posts and comments
 * load only when the site is not closed. The model is sent as raw XML when Mode is "xml", else
 * through index.xslt.
 */
using System;
using ElriLor.Core.BLL;
using ElriLor.Core.UI;
using ElriLor.Models;

namespace ElriLor.Web
{
    /// <summary>
    /// 首页：文章列表，或单篇文章与评论
    /// </summary>
    public class Index : ElriLorPage
    {
        protected override void OnLoad(EventArgs e)
        {
            BizTemp temp = new BizTemp();
            Global global = temp.Global;
            global.MyInfo = MyInfo;
            global.TagList = new BizTag().GetTagList();
            if (!global.Setting.IsClose)
            {
                if (BlogId > 0)
                {
                    if (Request.HttpMethod == "POST")
                    {
                        // Runs before the post is loaded: on success it redirects, and on failure
                        // its ExceptionInfo is rendered along with the post.
                        PostComment(temp);
                    }
                    global.Blog = new BizBlog().GetBlog(BlogId);
                    BizComment comments = new BizComment();
                    global.CommentList = comments.GetList(PageIndex, BlogId);
                    global.PageList = comments.PageInfo;
                }
                else
                {
                    BizBlog biz = new BizBlog();
                    // SortId is an int, so only digits are appended: SortId 5 gives " Mode=1  and
                    // SortId=5 ", while 0 or less lists all Mode=1 posts.
                    string condition = " Mode=1 " + (SortId > 0 ? " and SortId=" + SortId + " " : "");
                    global.BlogList = biz.GetList(PageIndex, condition);
                    global.PageList = biz.PageInfo;
                }
            }
            temp.BaseUrl = BaseQueryString;
            temp.Run_End();
            if (Mode == "xml")
                ToXml(global);
            else
                ToHtml(global, "index.xslt");
        }

        /// <summary>
        /// 发表评论
        /// </summary>
        private void PostComment(BizTemp temp)
        {
            // The code is checked only when the setting turns on comment verification, and a wrong
            // code returns before anything is saved.
            if (BlogCache.BlogSetting.IsCommentValidate && !IsVerifyed(Request.Form["VerifyCode"]))
            {
                temp.ExceptionInfo = new ExceptionInfo(-1, "验证码错误", "验证码不正确，请重新输入。");
                return;
            }
            // An anonymous visitor is stored with user id 0.
            CommentInfo info = new CommentInfo(BlogId, Request.Form["Content"], Request.UserHostAddress, MyInfo == null ? 0 : MyInfo.UserId, Request.Form["NickName"]);
            info.PostTime = DateTime.Now;
            BizComment biz = new BizComment();
            // This handler keeps the post's Comments count in step with the saved comment.
            biz.OnChanged += biz.UpdateBlogCommentCount;
            if (biz.Save(info) > 0)
            {
                BlogCache.CommentRank = null;
                Response.Redirect(Refresh);
            }
        }
    }
}
