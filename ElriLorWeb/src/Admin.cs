/*
 * Serves the admin page. It logs users out, runs posted actions, then builds the data for the
 * admin.xslt view. OnLoad first handles logout, then on a POST calls Run, which dispatches on
 * Action to a save, delete or login step. A true result redirects to Refresh; a failure leaves an
 * ExceptionInfo on _temp through Done or Fail. The page then fills a Global with the logged-in
 * user and, only when someone is logged in, with posts, paging, the current post, tags and users,
 * and renders it. Form and IntForm turn missing fields into "" and 0.
 */
using System;
using ElriLor.Core.BLL;
using ElriLor.Core.Permission;
using ElriLor.Core.UI;
using ElriLor.Models;

namespace ElriLor.Web
{
    /// <summary>
    /// 管理：登录、文章、评论、分类、链接、标签、配置和用户
    /// </summary>
    public class Admin : ElriLorPage
    {
        /// <summary>
        /// Created anew in each OnLoad. It carries the Global model and any ExceptionInfo set by
        /// Done into the render.
        /// </summary>
        private BizTemp _temp;

        protected override void OnLoad(EventArgs e)
        {
            _temp = new BizTemp();
            if (Action == "logout")
            {
                // Removes the same session key that Login sets. Response.Redirect(string) ends the
                // response, so nothing after it runs.
                Session.Remove("MyInfo");
                Response.Redirect("Index.aspx");
            }
            if (Request.HttpMethod == "POST" && Run())
            {
                // Reached only when Run succeeds. The browser then loads Refresh with GET, so
                // reloading that page does not post the form again. A failed Run falls through and
                // renders the page with its error.
                Response.Redirect(Refresh);
            }
            Global global = _temp.Global;
            global.MyInfo = MyInfo;
            if (MyInfo != null)
            {
                BizBlog biz = new BizBlog();
                global.BlogList = biz.GetList(PageIndex, "");
                // Read after GetList, because that call is what fills the paging info.
                global.PageList = biz.PageInfo;
                if (BlogId > 0)
                {
                    global.Blog = biz.GetBlog(BlogId);
                }
                global.TagList = new BizTag().GetTagList();
                global.UserList = new BizUser().GetList(1);
            }
            _temp.BaseUrl = BaseQueryString;
            _temp.Run_End();
            ToHtml(global, "admin.xslt");
        }

        /// <summary>
        /// 执行提交的操作，成功返回true
        /// </summary>
        private bool Run()
        {
            // Login is checked first because it is the only action allowed without a session.
            // Every other action needs MyInfo, and an unknown Action returns false, so the page
            // simply renders.
            if (Action == "login")
                return Login();
            if (MyInfo == null)
                return Fail("请先登录", "请先登录后再操作。");
            RoleInfo role = MyInfo.RoleInfo;
            switch (Action)
            {
                case "saveblog":
                    return SaveBlog(role);
                case "delblog":
                    return DeleteBlog(role);
                case "delcomment":
                    if (!BlogPermission.IsPermission(role, BlogPermissionType.EditAllBlog))
                        return Fail("权限不足", "删除评论的权限不足。");
                    BizComment comment = new BizComment();
                    // The count handler is attached and the cached comment ranking is cleared
                    // before Delete runs.
                    comment.OnChanged += comment.UpdateBlogCommentCount;
                    BlogCache.CommentRank = null;
                    return comment.Delete(IntForm("CommentId")) > 0;
                case "savesort":
                    BizSort sort = new BizSort();
                    sort.RoleInfo = role;
                    // Sorts posted from this page are always saved with IsLink, IsHide and IsLock
                    // set to false.
                    sort.Save(new SortInfo(IntForm("SortId"), Form("Icon"), Form("Name"), Form("Intro"), IntForm("Blogs"), IntForm("Orders"), Form("Url"), false, false, false));
                    return Done(sort.ExceptionInfo);
                case "savelink":
                    BizLink link = new BizLink();
                    link.RoleInfo = role;
                    // IsLogo is a checkbox: any non-empty value, which browsers send only for a
                    // checked box, means true.
                    link.Save(new LinkInfo(IntForm("Id"), Form("Name"), Form("Url"), IntForm("Orders"), Form("Title"), Form("LogoUrl"), Form("IsLogo") != ""));
                    return Done(link.ExceptionInfo);
                case "savetag":
                    new BizTag().Save(new TagInfo(IntForm("ID"), Form("Name"), IntForm("Blogs")));
                    return true;
                case "savesetting":
                case "baksetting":
                case "defaultsetting":
                    return SaveSetting(role);
                case "saveuser":
                    return SaveUser(role);
                case "deluser":
                    BizUser user = new BizUser();
                    user.RoleInfo = role;
                    user.Delete(IntForm("UserId"));
                    return Done(user.ExceptionInfo);
            }
            return false;
        }

        private bool Login()
        {
            // The verification code is checked only when the site setting IsLoginValidate is on.
            if (BlogCache.BlogSetting.IsLoginValidate && !IsVerifyed(Form("VerifyCode")))
                return Fail("验证码错误", "验证码不正确，请重新输入。");
            UserInfo user = new BizUser().UserLogin(Form("UserName"), Form("PassWord"), Request.UserHostAddress);
            if (user == null)
                return Fail("登录失败", "用户名或密码错误。");
            // Stored under "MyInfo", the key that logout removes.
            Session["MyInfo"] = user;
            return true;
        }

        private bool SaveBlog(RoleInfo role)
        {
            BizBlog biz = new BizBlog();
            // Both handlers are attached before Save is called.
            biz.OnSaved += biz.UpdateBlogTag;
            biz.OnSaved += biz.UpdateBlogSortCount;
            BlogInfo info;
            // IntForm gives 0 for a missing or non-numeric BlogId, so that case creates a new
            // post.
            if (IntForm("BlogId") > 0)
            {
                info = biz.GetBlog(IntForm("BlogId"));
                // CanChange also fails for a null info, so a missing post is treated as a lack of
                // permission.
                if (!CanChange(role, info, BlogPermissionType.EditAllBlog, BlogPermissionType.EditSelfBlog))
                    return Fail("权限不足", "编辑文章的权限不足。");
            }
            else
            {
                if (!BlogPermission.IsPermission(role, BlogPermissionType.PostBlog))
                    return Fail("权限不足", "发表文章的权限不足。");
                info = new BlogInfo();
                info.UserId = MyInfo.UserId;
                info.NickName = MyInfo.NickName;
                info.PostTime = DateTime.Now;
            }
            info.Title = Form("Title");
            // Only the sort id is known here; the name is left empty.
            info.SortInfo = new SortInfo(IntForm("SortId"), "");
            info.Tags = Form("Tags");
            info.Summary = Form("Summary");
            info.Content = Form("Content");
            info.Mode = IntForm("Mode");
            info.TopLevel = IntForm("TopLevel");
            info.IsComment = Form("IsComment") != "";
            // The ranking caches are cleared before every save, whether or not the save succeeds.
            ClearRanks();
            return biz.Save(info) > 0;
        }

        private bool DeleteBlog(RoleInfo role)
        {
            BizBlog biz = new BizBlog();
            BlogInfo info = biz.GetBlog(IntForm("BlogId"));
            // CanChange returns false for a null info, so info.BlogId below is read only for a
            // post that exists.
            if (!CanChange(role, info, BlogPermissionType.DelAllBlog, BlogPermissionType.DelSelfBlog))
                return Fail("权限不足", "删除文章的权限不足。");
            ClearRanks();
            return biz.Delete(info.BlogId) > 0;
        }

        /// <summary>
        /// 文章变动后，排行缓存重新读取
        /// </summary>
        private static void ClearRanks()
        {
            BlogCache.HotBlogRank = null;
            BlogCache.LastLookBlogRank = null;
            BlogCache.CommentRank = null;
        }

        /// <summary>
        /// 可改动所有文章，或者是自己的文章且可改动自己的
        /// </summary>
        private bool CanChange(RoleInfo role, BlogInfo info, BlogPermissionType all, BlogPermissionType self)
        {
            // For example, a role with EditSelfBlog but not EditAllBlog may change a post whose
            // UserId is 5 only when MyInfo.UserId is also 5.
            return info != null && (BlogPermission.IsPermission(role, all)
                || (info.UserId == MyInfo.UserId && BlogPermission.IsPermission(role, self)));
        }

        private bool SaveSetting(RoleInfo role)
        {
            BizConfig biz = new BizConfig();
            biz.RoleInfo = role;
            // Only "savesetting" reads the form. "baksetting" and "defaultsetting" ignore it.
            if (Action == "baksetting")
            {
                biz.BakConfig();
            }
            else if (Action == "defaultsetting")
            {
                biz.LoadDefault();
            }
            else
            {
                ConfigInfo info = biz.GetInfo();
                info.BlogName = Form("BlogName");
                info.BlogTitle = Form("BlogTitle");
                info.Announce = Form("Announce");
                info.IsClose = Form("IsClose") != "";
                info.IsCloseGbook = Form("IsCloseGbook") != "";
                // An empty reason field leaves the stored reason as it was, while an unchecked box
                // turns its flag off.
                if (Form("CloseReason") != "")
                    info.CloseReason = Form("CloseReason");
                if (Form("CloseGbookReason") != "")
                    info.CloseGbookReason = Form("CloseGbookReason");
                info.IsCommentValidate = Form("IsCommentValidate") != "";
                info.IsLoginValidate = Form("IsLoginValidate") != "";
                biz.Save(info);
            }
            return Done(biz.ExceptionInfo);
        }

        private bool SaveUser(RoleInfo role)
        {
            BizUser biz = new BizUser();
            biz.RoleInfo = role;
            UserInfo info = new UserInfo();
            if (IntForm("UserId") > 0)
            {
                // An unknown UserId stops here and passes on BizUser's ExceptionInfo.
                info = biz.GetInfo(IntForm("UserId"));
                if (info == null)
                    return Done(biz.ExceptionInfo);
            }
            else
            {
                info.JoinTime = DateTime.Now;
                info.JoinIp = Request.UserHostAddress;
            }
            info.UserName = Form("UserName");
            info.NickName = Form("NickName");
            info.Email = Form("Email");
            // Only the role id comes from the form; its name and note stay empty.
            info.RoleInfo = new RoleInfo(IntForm("RoleId"), "", "");
            // A blank password field keeps the current password, so editing a user does not
            // require sending it again.
            if (Form("PassWord") != "")
                info.PassWord = Form("PassWord");
            biz.Save(info);
            return Done(biz.ExceptionInfo);
        }

        /// <summary>
        /// 无异常即成功，否则显示其信息
        /// </summary>
        private bool Done(ExceptionInfo info)
        {
            // On an error, Done returns false so OnLoad skips the redirect, and
            // _temp.ExceptionInfo is still set when the page renders.
            if (info == null)
                return true;
            _temp.ExceptionInfo = info;
            return false;
        }

        private bool Fail(string title, string message)
        {
            // Every failure raised on this page uses the code -999.
            return Done(new ExceptionInfo(-999, title, message));
        }

        private string Form(string name)
        {
            // A missing field gives "", so callers compare against "" and never see null.
            return Request.Form[name] ?? "";
        }

        private int IntForm(string name)
        {
            int result = 0;
            // TryParse leaves 0 on failure, so missing or non-numeric fields read as 0.
            int.TryParse(Request.Form[name], out result);
            return result;
        }
    }
}
