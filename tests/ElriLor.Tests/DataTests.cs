/*
 * Exercises the business and data classes against the shared SQLite database built by
 * DatabaseTest: posts with their category and tag counts, paging, comments, categories, links,
 * tags, settings, the visit count, admins and roles, login and the guestbook. The database is made
 * once per run and never reset, so rows from one test remain for the next. Each test therefore
 * gives its rows names of its own and finds them again by name. Permission checks are driven by
 * setting RoleInfo to the SuperAdmin or User role before a call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElriLor.Core.BLL;
using ElriLor.Core.DAL;
using ElriLor.Models;
using Xunit;

namespace ElriLor.Tests
{
    public class BlogTests : DatabaseTest
    {
        private static BlogInfo NewPost(string title, int sortId, string tags)
        {
            return new BlogInfo(0, title, 1, "站长", "", 0, "", "摘要", "<p>正文</p>", DateTime.Now, 0, 0, "", "", tags, 1, true, 0, new SortInfo(sortId, ""));
        }

        private static int NewSort(string name)
        {
            BizSort biz = new BizSort();
            biz.RoleInfo = SuperAdmin;
            biz.Save(new SortInfo(0, "", name, "", 0, 0, "", false, false, false));
            // Single throws if two categories share the name, which is why each test passes a
            // different one.
            return biz.GetList().Single(s => s.Name == name).SortId;
        }

        [Fact]
        public void PostIsSavedListedReadAndDeleted()
        {
            int sortId = NewSort("随笔");
            BizBlog biz = new BizBlog();
            // The category and tag Blogs counts asserted below depend on these two handlers being
            // attached before Save.
            biz.OnSaved += biz.UpdateBlogTag;
            biz.OnSaved += biz.UpdateBlogSortCount;
            Assert.Equal(1, biz.Save(NewPost("第一篇", sortId, "生活,读书")));

            List<BlogInfo> list = biz.GetList(1, " Mode=1 and SortId=" + sortId);
            BlogInfo listed = Assert.Single(list);
            Assert.Equal("随笔", listed.SortInfo.Name);
            // The list leaves Content null; only GetBlog below fills in the body.
            Assert.Null(listed.Content);
            Assert.Equal(1, biz.PageInfo.Records);
            Assert.Equal(1, new BizSort().GetList().Single(s => s.SortId == sortId).Blogs);
            Assert.Equal(1, new BizTag().GetTagList().Single(t => t.Name == "读书").Blogs);

            BlogInfo blog = biz.GetBlog(listed.BlogId);
            Assert.Equal("<p>正文</p>", blog.Content);
            Assert.Equal(1, blog.Hits);
            Assert.Contains(new DBlog().GetHotLookBlogRank(15), b => b.BlogId == blog.BlogId);

            blog.Title = "改过的标题";
            // Saving a post that already has its BlogId changes that row instead of adding one,
            // and still returns 1.
            Assert.Equal(1, biz.Save(blog));
            Assert.Equal("改过的标题", biz.GetBlog(blog.BlogId).Title);
            Assert.Equal(1, biz.Delete(blog.BlogId));
            // After Delete, GetBlog gives null rather than throwing.
            Assert.Null(biz.GetBlog(blog.BlogId));
        }

        [Fact]
        public void PagingPastTheEndGivesAnEmptyPage()
        {
            int sortId = NewSort("分页");
            BizBlog biz = new BizBlog();
            for (int i = 0; i < 3; i++)
                biz.Save(NewPost("文章" + i, sortId, ""));
            DBlog dal = new DBlog();
            // Three posts at two per page: page 2 holds the third post and Pages is 2, while page
            // 5 lies past the end and is empty, yet Records still counts all 3.
            List<BlogInfo> page2 = dal.GetList(2, 2, " SortId=" + sortId);
            Assert.Single(page2);
            Assert.Equal(2, dal.PageInfo.Pages);
            Assert.Empty(dal.GetList(5, 2, " SortId=" + sortId));
            Assert.Equal(3, dal.PageInfo.Records);
        }

        [Fact]
        public void CommentsUpdateTheCountAndTheRankHasNoHtml()
        {
            BizBlog blogs = new BizBlog();
            blogs.Save(NewPost("有评论的文章", 0, ""));
            // The post's id is found again by its title, which no other test uses.
            int blogId = blogs.GetList(1, " Title='有评论的文章' ")[0].BlogId;

            BizComment biz = new BizComment();
            // With this handler attached, Save raises the post's Comments to 1 and Delete lowers
            // it back to 0.
            biz.OnChanged += biz.UpdateBlogCommentCount;
            CommentInfo comment = new CommentInfo(blogId, "<b>好文</b>", "127.0.0.1", 0, "路人");
            comment.PostTime = DateTime.Now;
            Assert.Equal(1, biz.Save(comment));
            Assert.Equal(1, blogs.GetBlog(blogId).Comments);

            // The rank gives the comment with its HTML tags removed, while the per-post list keeps
            // the stored text with them.
            CommentInfo ranked = biz.GetLastCommentRank().First(c => c.BlogId == blogId);
            Assert.Equal("好文", ranked.Content);
            CommentInfo listed = Assert.Single(biz.GetList(1, blogId));
            Assert.Equal("<b>好文</b>", listed.Content);

            Assert.Equal(1, biz.Delete(listed.CommentId));
            Assert.Equal(0, blogs.GetBlog(blogId).Comments);
        }
    }

    public class SiteDataTests : DatabaseTest
    {
        [Fact]
        public void CategoryNeedsItsCode()
        {
            BizSort biz = new BizSort();
            biz.RoleInfo = User;
            // The User role lacks the category code, so Save records a 权限不足 error and stores
            // nothing.
            biz.Save(new SortInfo(0, "", "无权分类", "", 0, 0, "", false, false, false));
            Assert.Equal("权限不足", biz.ExceptionInfo.Title);
            Assert.DoesNotContain(biz.GetList(), s => s.Name == "无权分类");
        }

        [Fact]
        public void LinkIsSavedAndUpdated()
        {
            BizLink biz = new BizLink();
            biz.RoleInfo = SuperAdmin;
            biz.Save(new LinkInfo(0, "示例", "http://a.example", 1, "提示", "", false));
            LinkInfo link = biz.GetList().Single(l => l.Name == "示例");
            link.Url = "http://b.example";
            // Saving a link whose Id is set updates it in place and leaves ExceptionInfo null.
            biz.Save(link);
            Assert.Equal("http://b.example", biz.GetList().Single(l => l.Id == link.Id).Url);
            Assert.Null(biz.ExceptionInfo);
        }

        [Fact]
        public void TagIsSavedAndRenamed()
        {
            BizTag biz = new BizTag();
            // BizTag saves here without any RoleInfo, and renaming keeps the tag's ID.
            biz.Save(new TagInfo(0, "标签甲", 0));
            TagInfo tag = biz.GetTagList().Single(t => t.Name == "标签甲");
            tag.Name = "标签乙";
            biz.Save(tag);
            Assert.Equal("标签乙", biz.GetTagList().Single(t => t.ID == tag.ID).Name);
        }

        [Fact]
        public void SettingsAreSavedBackedUpAndReset()
        {
            BizConfig biz = new BizConfig();
            biz.RoleInfo = SuperAdmin;
            ConfigInfo info = biz.GetInfo();
            string defaultName = info.BlogName;
            info.BlogName = "新名字";
            // Save also refreshes BlogCache.BlogSetting, as the next assertion checks.
            biz.Save(info);
            Assert.Equal("新名字", biz.GetInfo().BlogName);
            Assert.Equal("新名字", BlogCache.BlogSetting.BlogName);

            // BakConfig writes a copy of the current settings into the Bak text, so it holds the
            // new name.
            biz.BakConfig();
            Assert.Contains("新名字", new DConfig().GetSettingInfo().Bak);

            BizConfig refused = new BizConfig();
            refused.RoleInfo = User;
            // A User role cannot load the defaults: the error is set and the saved name stays, and
            // only the SuperAdmin call below restores the name read at the start.
            refused.LoadDefault();
            Assert.Equal("权限不足", refused.ExceptionInfo.Title);
            Assert.Equal("新名字", biz.GetInfo().BlogName);

            biz.LoadDefault();
            Assert.Equal(defaultName, biz.GetInfo().BlogName);
            Assert.Null(biz.ExceptionInfo);
        }

        [Fact]
        public void VisitCountIsCountedAndStored()
        {
            BizTemp temp = new BizTemp();
            int before = BlogCache.BlogCount.Visits;
            // Run_End adds one visit to the cached visit count.
            temp.Run_End();
            Assert.Equal(before + 1, temp.Global.BlogCount.Visits);

            DCount dal = new DCount();
            CountInfo count = dal.GetInfo();
            // DCount writes the changed count straight back, and Save reports 1 row.
            count.Visits = 42;
            Assert.Equal(1, dal.Save(count));
            Assert.Equal(42, dal.GetInfo().Visits);
        }

        [Fact]
        public void AdminAndRoleRecords()
        {
            DUserRole roles = new DUserRole();
            // Role 3 is seeded with the same codes as the User role in DatabaseTest.
            Assert.Equal("2061,2062,2064", roles.GetInfo(3).Permission);
            roles.Save(new RoleInfo(0, "编辑", "", "1041"));
            RoleInfo editor = roles.GetList().Single(r => r.RoleName == "编辑");

            DAdmin admins = new DAdmin();
            // The admin is stored with the editor role, and GetInfo reads back that role's
            // permission codes.
            admins.Save(new AdminInfo(0, "editor", "secret", DateTime.Now, "127.0.0.1", DateTime.Now, "admin", editor));
            AdminInfo admin = admins.GetList().Single(a => a.UserName == "editor");
            Assert.Equal("1041", admins.GetInfo(admin.Id).RoleInfo.Permission);
            // Each Delete reports exactly one row.
            Assert.Equal(1, admins.Delete(admin.Id));
            Assert.Equal(1, roles.Delete(editor.RoleId));
        }
    }

    public class UserTests : DatabaseTest
    {
        [Fact]
        public void LoginChecksNameAndPassword()
        {
            BizUser biz = new BizUser();
            Assert.Null(biz.UserLogin("admin", "wrong", "127.0.0.1"));
            // The seeded admin logs in with its own name as password and gets role 2, which passes
            // every permission check; the IP passed in is kept as LoginIp.
            UserInfo user = biz.UserLogin("admin", "admin", "127.0.0.1");
            Assert.Equal(2, user.RoleInfo.RoleId);
            Assert.Equal("127.0.0.1", user.LoginIp);
        }

        [Fact]
        public void UserIsSavedAndDeletedWithPermission()
        {
            BizUser biz = new BizUser();
            // Under the User role the save is refused for lack of the code.
            biz.RoleInfo = User;
            biz.Save(new UserInfo(0, "guest", "pass", "", "游客", 0, DateTime.Now, "", DateTime.Now, "", "", "", "", 0, 0, 0, User));
            Assert.Equal("权限不足", biz.ExceptionInfo.Title);
            // A blank condition lists every user.
            Assert.DoesNotContain(biz.GetList(1), u => u.UserName == "guest");

            biz.RoleInfo = SuperAdmin;
            biz.Save(new UserInfo(0, "guest", "pass", "", "游客", 0, DateTime.Now, "", DateTime.Now, "", "", "", "", 0, 0, 0, User));
            UserInfo saved = biz.GetList(1).Single(u => u.UserName == "guest");
            // Login loads the user's role, which gives the seeded codes of role 3.
            Assert.Equal("2061,2062,2064", biz.UserLogin("guest", "pass", "").RoleInfo.Permission);
            biz.Delete(saved.UserId);
            Assert.Null(biz.GetInfo(saved.UserId));
        }
    }
}

namespace ElriLor.Tests
{
    public class GbookTests : DatabaseTest
    {
        [Fact]
        public void MessagesAreSavedAndPagedNewestFirst()
        {
            BizGbook biz = new BizGbook();
            for (int i = 1; i <= 11; i++)
            {
                GbookInfo info = new GbookInfo("留言" + i, "内容", "127.0.0.1", "访客", "", "", "");
                info.PostTime = DateTime.Now;
                Assert.Equal(1, biz.Save(info));
            }
            // Eleven messages at ten per page: page 1 starts with the newest, 留言11, and page 2
            // holds only the oldest, 留言1.
            List<GbookInfo> first = biz.GetList(1, "", " Id desc ");
            Assert.Equal(10, first.Count);
            Assert.Equal("留言11", first[0].Title);
            Assert.Equal(2, biz.PageInfo.Pages);
            Assert.Equal("留言1", Assert.Single(biz.GetList(2, "", " Id desc ")).Title);
        }
    }
}
