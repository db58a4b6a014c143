/*
 * Reads and writes the blog's Access tables through OleHelper: sorts, links, tags, settings,
 * counters, posts, comments, users, roles, admins and IP ranges. Most reads go through GetList,
 * which reads every row, or GetPage, which counts rows, skips to one page and reads it. Both turn
 * each row into a model with a converter such as ToSort or ToUser. Parameter arrays come from
 * Params, which binds values by position and turns null into DBNull. The paged list methods keep
 * the last PageInfo in _pageInfo, so a caller can read PageInfo afterwards to get Records and
 * Pages. The count-keeping methods recount rows and write the total back.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Data.OleProvider
{
    /// <summary>
    /// Access数据库的Blog数据提供者
    /// </summary>
    public class ElriLorDataProvider : IBlog
    {
        /// <summary>
        /// Holds the PageInfo from the latest paged call for tags, posts, comments, users or IPs.
        /// It is the same object the caller passed in, already filled with Records and Pages.
        /// </summary>
        private PageInfo _pageInfo;

        /// <summary>
        /// Runs once, before the type is first used, and passes OleHelper the key "AccessDbPath".
        /// </summary>
        static ElriLorDataProvider()
        {
            OleHelper.LoadData("AccessDbPath");
        }

        public ElriLorDataProvider() { }

        #region 分类

        public IList<SortInfo> GetSortList()
        {
            // Ordering by Orders and then SortId gives sorts that share an Orders value a fixed,
            // id-based order.
            return GetList("select * from Sort order by Orders, SortId", null, ToSort);
        }

        public int UpdateSort(SortInfo model)
        {
            // OLE DB binds parameters by position, not by name, so the values given to Params must
            // follow the order of the "?" marks. SortId comes last because it fills the where
            // clause.
            return OleHelper.ExecuteNonQuery("update Sort set Icon = ?, Name = ?, Intro = ?, Blogs = ?, Orders = ?, Url = ?, IsLink = ?, IsHide = ?, IsLock = ? where SortId = ?",
                Params(model.Icon, model.Name, model.Intro, model.Blogs, model.Orders, model.Url, model.IsLink, model.IsHide, model.IsLock, model.SortId));
        }

        public int DeleteSort(int id)
        {
            return OleHelper.ExecuteNonQuery("delete from Sort where SortId = ?", Params(id));
        }

        public int UpdateBlogSortCount(int sortId)
        {
            // Recounts the posts in the sort and stores that total in Sort.Blogs, so the column is
            // right no matter what changed before. The return value is the number of rows updated,
            // which is 0 when no sort has that id.
            int blogs = Convert.ToInt32(OleHelper.ExecuteScalar("select count(*) from Blog where SortId = ?", Params(sortId)));
            return OleHelper.ExecuteNonQuery("update Sort set Blogs = ? where SortId = ?", Params(blogs, sortId));
        }

        public int InsertSort(SortInfo model)
        {
            return OleHelper.ExecuteNonQuery("insert into Sort (Icon, Name, Intro, Blogs, Orders, Url, IsLink, IsHide, IsLock) values (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                Params(model.Icon, model.Name, model.Intro, model.Blogs, model.Orders, model.Url, model.IsLink, model.IsHide, model.IsLock));
        }

        #endregion

        #region 友情链接

        public IList<LinkInfo> GetLinkList()
        {
            return GetList("select * from Link order by Orders, Id", null, delegate(OleDbDataReader dr)
            {
                // Links come back ordered by Orders and then Id. A null IsLogo reads as false
                // through ToBool.
                return new LinkInfo(ToInt(dr["Id"]), dr["Name"] as string, dr["Url"] as string, ToInt(dr["Orders"]), dr["Title"] as string, dr["LogoUrl"] as string, ToBool(dr["IsLogo"]));
            });
        }

        public int InsertLink(LinkInfo model)
        {
            return OleHelper.ExecuteNonQuery("insert into Link (Name, Url, Orders, Title, LogoUrl, IsLogo) values (?, ?, ?, ?, ?, ?)",
                Params(model.Name, model.Url, model.Orders, model.Title, model.LogoUrl, model.IsLogo));
        }

        public int UpdateLink(LinkInfo model)
        {
            return OleHelper.ExecuteNonQuery("update Link set Name = ?, Url = ?, Orders = ?, Title = ?, LogoUrl = ?, IsLogo = ? where Id = ?",
                Params(model.Name, model.Url, model.Orders, model.Title, model.LogoUrl, model.IsLogo, model.Id));
        }

        public int DeleteLink(int id)
        {
            return OleHelper.ExecuteNonQuery("delete from Link where Id = ?", Params(id));
        }

        #endregion

        #region 标签

        public IList<TagInfo> GetTagList()
        {
            return GetList("select * from Tag order by Id", null, ToTag);
        }

        public int InsertTag(TagInfo model)
        {
            // A CreatTime left at DateTime.MinValue, the default of an unset DateTime, is stored
            // as the current time instead.
            return OleHelper.ExecuteNonQuery("insert into Tag (Name, Blogs, CreatTime) values (?, ?, ?)",
                Params(model.Name, model.Blogs, model.CreatTime == DateTime.MinValue ? DateTime.Now : model.CreatTime));
        }

        public int UpdateTag(TagInfo model)
        {
            // Only Name and Blogs change; CreatTime keeps its stored value.
            return OleHelper.ExecuteNonQuery("update Tag set Name = ?, Blogs = ? where Id = ?", Params(model.Name, model.Blogs, model.ID));
        }

        public int DeleteTag(int id)
        {
            return OleHelper.ExecuteNonQuery("delete from Tag where Id = ?", Params(id));
        }

        /// <summary>
        /// Adds one post to each named tag, inserting the names not stored yet.
        /// </summary>
        public int UpdateBlogTag(string[] tags)
        {
            // The result counts the non-empty names handled, not the rows changed. For {" a ", "",
            // "b"} it is 2.
            int result = 0;
            foreach (string tag in tags)
            {
                // Trimming makes " a" and "a" the same tag. A null entry throws here, and a null
                // array throws at the foreach.
                string name = tag.Trim();
                if (name.Length == 0)
                    continue;
                // When no row has that name, the update affects 0 rows and the tag is inserted
                // with a count of 1. A name listed twice is first inserted and then raised to 2.
                if (OleHelper.ExecuteNonQuery("update Tag set Blogs = Blogs + 1 where Name = ?", Params(name)) == 0)
                    InsertTag(new TagInfo(0, name, 1));
                result++;
            }
            return result;
        }

        public IList<TagInfo> GetTagList(PageInfo pageInfo, string condition, string orderBy)
        {
            // Kept so that PageInfo reports this call's Records and Pages.
            _pageInfo = pageInfo;
            return GetPage(pageInfo, "*", "Tag", condition, orderBy, ToTag);
        }

        #endregion

        #region 设置和统计

        public SettingInfo GetSetting()
        {
            // Only the first row of Setting is used, and an empty table gives null.
            IList<SettingInfo> list = GetList("select * from Setting", null, delegate(OleDbDataReader dr)
            {
                SettingInfo info = new SettingInfo(ToInt(dr["BuildVersion"]), dr["Setting"] as string, dr["Default"] as string, dr["Bak"] as string, ToDate(dr["BakTime"]));
                info.Id = ToInt(dr["Id"]);
                return info;
            });
            return list.Count > 0 ? list[0] : null;
        }

        public int UpdateSetting(SettingInfo model)
        {
            // Setting and Default are bracketed because they clash with SQL keywords. Id picks out
            // the single row that GetSetting returned.
            return OleHelper.ExecuteNonQuery("update Setting set BuildVersion = ?, [Setting] = ?, [Default] = ?, Bak = ?, BakTime = ? where Id = ?",
                Params(model.BuildVersion, model.Setting, model.Default, model.Bak, model.BakTime, model.Id));
        }

        public CountInfo GetCount()
        {
            // Count is bracketed because it is an SQL function name. As in GetSetting, only the
            // first row is used and an empty table gives null.
            IList<CountInfo> list = GetList("select * from [Count]", null, delegate(OleDbDataReader dr)
            {
                CountInfo info = new CountInfo(ToInt(dr["BuildVersion"]), ToInt(dr["Onlines"]), ToInt(dr["Visits"]), ToInt(dr["Users"]), ToInt(dr["Blogs"]),
                    ToInt(dr["Comments"]), ToInt(dr["Gbooks"]), ToInt(dr["BookMarks"]), ToInt(dr["TrackBacks"]));
                info.Id = ToInt(dr["Id"]);
                return info;
            });
            return list.Count > 0 ? list[0] : null;
        }

        public int UpdateCount(CountInfo model)
        {
            return OleHelper.ExecuteNonQuery("update [Count] set BuildVersion = ?, Onlines = ?, Visits = ?, Users = ?, Blogs = ?, Comments = ?, Gbooks = ?, BookMarks = ?, TrackBacks = ? where Id = ?",
                Params(model.BuildVersion, model.Onlines, model.Visits, model.Users, model.Blogs, model.Comments, model.Gbooks, model.BookMarks, model.TrackBacks, model.Id));
        }

        #endregion

        #region 文章

        /// <summary>
        /// Reads the first topN rows; condition2orderBy is appended as given.
        /// </summary>
        public IList<BlogInfo> GetBlogRank(int topN, string condition2orderBy)
        {
            List<BlogInfo> list = new List<BlogInfo>();
            // The query is "select * from Blog " followed by condition2orderBy, so the argument
            // must be empty or begin with a where or order by clause.
            using (OleDbDataReader dr = OleHelper.ExecuteReader("select * from Blog " + condition2orderBy, null))
            {
                // Reading stops after topN rows and the rest are never read. A topN of 0 or less
                // gives an empty list.
                while (list.Count < topN && dr.Read())
                {
                    // Only the fields a ranking shows are mapped: id, title, author, Hits and
                    // LastLook.
                    list.Add(new BlogInfo(ToInt(dr["BlogId"]), dr["Title"] as string, dr["NickName"] as string, ToInt(dr["Hits"]), ToDate(dr["LastLook"])));
                }
            }
            return list;
        }

        public IList<CommentInfo> GetCommentRank(int topN, string condition2orderBy)
        {
            List<CommentInfo> list = new List<CommentInfo>();
            // The inner join keeps only comments whose BlogId matches a post. It also lets
            // condition2orderBy refer to the post through B, while rows still map from C's columns
            // only.
            using (OleDbDataReader dr = OleHelper.ExecuteReader("select C.* from Comment C inner join Blog B on C.BlogId = B.BlogId " + condition2orderBy, null))
            {
                while (list.Count < topN && dr.Read())
                {
                    list.Add(ToComment(dr));
                }
            }
            return list;
        }

        public IList<BlogInfo> GetBlogList(PageInfo pageInfo, string condition, string orderBy)
        {
            _pageInfo = pageInfo;
            // The correlated subquery adds the sort's name as SortName. A post whose SortId
            // matches no sort gets DBNull there, which "as string" turns into null. List rows do
            // not map Content, FromUrl, Modify, IsComment or TopLevel.
            return GetPage(pageInfo, "Blog.*, (select Name from Sort where Sort.SortId = Blog.SortId) as SortName", "Blog", condition, orderBy, delegate(OleDbDataReader dr)
            {
                return new BlogInfo(ToInt(dr["BlogId"]), dr["Title"] as string, ToInt(dr["UserId"]), dr["NickName"] as string, ToInt(dr["From"]), dr["Summary"] as string,
                    ToDate(dr["PostTime"]), ToInt(dr["Hits"]), ToInt(dr["Comments"]), dr["Weather"] as string, dr["Mood"] as string, dr["Tags"] as string, ToInt(dr["Mode"]),
                    new SortInfo(ToInt(dr["SortId"]), dr["SortName"] as string));
            });
        }

        /// <summary>
        /// Reading a post counts a view: Hits rises by one and LastLook becomes now.
        /// </summary>
        public BlogInfo GetBlog(int blogId)
        {
            // The view is counted before the read, so the returned Hits already includes it. For
            // an unknown id the update changes nothing and the method returns null.
            OleHelper.ExecuteNonQuery("update Blog set Hits = Hits + 1, LastLook = ? where BlogId = ?", Params(DateTime.Now, blogId));
            IList<BlogInfo> list = GetList("select Blog.*, (select Name from Sort where Sort.SortId = Blog.SortId) as SortName from Blog where BlogId = ?", Params(blogId), delegate(OleDbDataReader dr)
            {
                return new BlogInfo(ToInt(dr["BlogId"]), dr["Title"] as string, ToInt(dr["UserId"]), dr["NickName"] as string, dr["Modify"] as string, ToInt(dr["From"]),
                    dr["FromUrl"] as string, dr["Summary"] as string, dr["Content"] as string, ToDate(dr["PostTime"]), ToInt(dr["Hits"]), ToInt(dr["Comments"]),
                    dr["Weather"] as string, dr["Mood"] as string, dr["Tags"] as string, ToInt(dr["Mode"]), ToBool(dr["IsComment"]), ToInt(dr["TopLevel"]),
                    new SortInfo(ToInt(dr["SortId"]), dr["SortName"] as string));
            });
            return list.Count > 0 ? list[0] : null;
        }

        public int InsertBlog(BlogInfo model)
        {
            // LastLook starts out equal to PostTime. A null SortInfo is stored as sort 0 through
            // SortId.
            return OleHelper.ExecuteNonQuery("insert into Blog (SortId, Title, UserId, NickName, Modify, [From], FromUrl, Summary, Content, PostTime, Hits, Comments, Weather, Mood, Tags, TopLevel, Mode, IsComment, LastLook) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                Params(SortId(model), model.Title, model.UserId, model.NickName, model.Modify, model.From, model.FromUrl, model.Summary, model.Content, model.PostTime,
                    model.Hits, model.Comments, model.Weather, model.Mood, model.Tags, model.TopLevel, model.Mode, model.IsComment, model.PostTime));
        }

        public int UpdateBlog(BlogInfo model)
        {
            // Every column except LastLook is written from the model, so any field left unset on
            // it overwrites the stored value.
            return OleHelper.ExecuteNonQuery("update Blog set SortId = ?, Title = ?, UserId = ?, NickName = ?, Modify = ?, [From] = ?, FromUrl = ?, Summary = ?, Content = ?, PostTime = ?, Hits = ?, Comments = ?, Weather = ?, Mood = ?, Tags = ?, TopLevel = ?, Mode = ?, IsComment = ? where BlogId = ?",
                Params(SortId(model), model.Title, model.UserId, model.NickName, model.Modify, model.From, model.FromUrl, model.Summary, model.Content, model.PostTime,
                    model.Hits, model.Comments, model.Weather, model.Mood, model.Tags, model.TopLevel, model.Mode, model.IsComment, model.BlogId));
        }

        public int DeleteBlog(int blogId)
        {
            return OleHelper.ExecuteNonQuery("delete from Blog where BlogId = ?", Params(blogId));
        }

        public int UpdateBlogCommentCount(int blogId)
        {
            // Follows the same recount-then-store pattern as UpdateBlogSortCount, this time for
            // Blog.Comments.
            int comments = Convert.ToInt32(OleHelper.ExecuteScalar("select count(*) from Comment where BlogId = ?", Params(blogId)));
            return OleHelper.ExecuteNonQuery("update Blog set Comments = ? where BlogId = ?", Params(comments, blogId));
        }

        #endregion

        /// <summary>
        /// Set by each paged call for tags, posts, comments, users or IPs. For example, after
        /// GetTagList(pageInfo, ...) it holds the Records and Pages of that call.
        /// </summary>
        public PageInfo PageInfo
        {
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }

        public int Querys
        {
            // Reads and writes a static member of OleHelper, so the value is shared by every
            // provider instance rather than kept per object.
            get { return OleHelper.Querys; }
            set { OleHelper.Querys = value; }
        }

        #region 评论

        public IList<CommentInfo> GetCommentList(PageInfo pageInfo, string condition, string orderBy)
        {
            _pageInfo = pageInfo;
            return GetPage(pageInfo, "*", "Comment", condition, orderBy, ToComment);
        }

        public CommentInfo GetComment(int commentId)
        {
            // As with the other single-row getters, a missing id gives null rather than an
            // exception.
            IList<CommentInfo> list = GetList("select * from Comment where CommentId = ?", Params(commentId), ToComment);
            return list.Count > 0 ? list[0] : null;
        }

        public int InsertComment(CommentInfo model)
        {
            return OleHelper.ExecuteNonQuery("insert into Comment (BlogId, Content, PostTime, PostIp, UserId, NickName) values (?, ?, ?, ?, ?, ?)",
                Params(model.BlogId, model.Content, model.PostTime, model.PostIp, model.UserId, model.NickName));
        }

        public int UpdateComment(CommentInfo model)
        {
            return OleHelper.ExecuteNonQuery("update Comment set BlogId = ?, Content = ?, PostTime = ?, PostIp = ?, UserId = ?, NickName = ? where CommentId = ?",
                Params(model.BlogId, model.Content, model.PostTime, model.PostIp, model.UserId, model.NickName, model.CommentId));
        }

        public int DeleteComment(int commentId)
        {
            return OleHelper.ExecuteNonQuery("delete from Comment where CommentId = ?", Params(commentId));
        }

        #endregion

        #region 用户

        /// <summary>
        /// R's id column is not selected, so the user's own row supplies RoleId. ToRole therefore
        /// reads U.RoleId together with the role's name, note and permission.
        /// </summary>
        private const string UserSelect = "U.*, R.RoleName, R.ReadMe, R.Permission";
        /// <summary>
        /// The left join keeps users whose RoleId has no Role row; their role then has a null name,
        /// note and permission. User is bracketed because it is a reserved word.
        /// </summary>
        private const string UserFrom = "[User] U left join Role R on U.RoleId = R.RoleId";

        public UserInfo GetUser(int userId)
        {
            IList<UserInfo> list = GetList("select " + UserSelect + " from " + UserFrom + " where U.UserId = ?", Params(userId), ToUser);
            return list.Count > 0 ? list[0] : null;
        }

        public IList<UserInfo> GetUserList(PageInfo pageInfo, string condition, string orderBy)
        {
            _pageInfo = pageInfo;
            return GetPage(pageInfo, UserSelect, UserFrom, condition, orderBy, ToUser);
        }

        /// <summary>
        /// Returns the user whose name and password match, else null, and records the login.
        /// </summary>
        public UserInfo GetUser(string userName, string userPass, string userIp)
        {
            // Name and password are both bound as parameters and must match exactly. Only the
            // first matching row is used.
            IList<UserInfo> list = GetList("select " + UserSelect + " from " + UserFrom + " where U.UserName = ? and U.[Password] = ?", Params(userName, userPass), ToUser);
            if (list.Count == 0)
                return null;
            UserInfo info = list[0];
            // The login is stamped on the returned model first and then written back. The caller
            // therefore gets the new LoginTime, the new LoginIp and a Logins count one higher: a
            // user with 4 stored logins comes back with 5, and 5 is stored.
            info.LoginTime = DateTime.Now;
            info.LoginIp = userIp;
            info.Logins += 1;
            OleHelper.ExecuteNonQuery("update [User] set LoginTime = ?, LoginIp = ?, Logins = ? where UserId = ?", Params(info.LoginTime, info.LoginIp, info.Logins, info.UserId));
            return info;
        }

        public int InsertUser(UserInfo model)
        {
            // A null RoleInfo is stored as role 0 through RoleId.
            return OleHelper.ExecuteNonQuery("insert into [User] (RoleId, UserName, [Password], TempPass, NickName, Sex, JoinTime, JoinIp, LoginTime, LoginIp, Email, HomePage, QQ, Logins, Blogs, Comments) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                Params(RoleId(model.RoleInfo), model.UserName, model.PassWord, model.TempPass, model.NickName, model.Sex, model.JoinTime, model.JoinIp, model.LoginTime,
                    model.LoginIp, model.Email, model.HomePage, model.QQ, model.Logins, model.Blogs, model.Comments));
        }

        public int UpdateUser(UserInfo model)
        {
            return OleHelper.ExecuteNonQuery("update [User] set RoleId = ?, UserName = ?, [Password] = ?, TempPass = ?, NickName = ?, Sex = ?, JoinTime = ?, JoinIp = ?, LoginTime = ?, LoginIp = ?, Email = ?, HomePage = ?, QQ = ?, Logins = ?, Blogs = ?, Comments = ? where UserId = ?",
                Params(RoleId(model.RoleInfo), model.UserName, model.PassWord, model.TempPass, model.NickName, model.Sex, model.JoinTime, model.JoinIp, model.LoginTime,
                    model.LoginIp, model.Email, model.HomePage, model.QQ, model.Logins, model.Blogs, model.Comments, model.UserId));
        }

        public int DeleteUser(int userId)
        {
            return OleHelper.ExecuteNonQuery("delete from [User] where UserId = ?", Params(userId));
        }

        #endregion

        public IList<IpInfo> GetIpList(PageInfo pageInfo, string condition, string orderBy)
        {
            _pageInfo = pageInfo;
            return GetPage(pageInfo, "*", "Ip", condition, orderBy, delegate(OleDbDataReader dr)
            {
                return new IpInfo(ToInt(dr["Id"]), Convert.ToDouble(dr["Ip1"]), Convert.ToDouble(dr["Ip2"]), dr["Country"] as string, dr["City"] as string);
            });
        }

        #region 角色

        public RoleInfo GetRole(int roleId)
        {
            IList<RoleInfo> list = GetList("select * from Role where RoleId = ?", Params(roleId), ToRole);
            return list.Count > 0 ? list[0] : null;
        }

        public IList<RoleInfo> GetRoleList()
        {
            return GetList("select * from Role order by RoleId", null, ToRole);
        }

        public int InsertRole(RoleInfo model)
        {
            return OleHelper.ExecuteNonQuery("insert into Role (RoleName, ReadMe, Permission) values (?, ?, ?)", Params(model.RoleName, model.ReadMe, model.Permission));
        }

        public int UpdateRole(RoleInfo model)
        {
            return OleHelper.ExecuteNonQuery("update Role set RoleName = ?, ReadMe = ?, Permission = ? where RoleId = ?", Params(model.RoleName, model.ReadMe, model.Permission, model.RoleId));
        }

        public int DeleteRole(int roleId)
        {
            return OleHelper.ExecuteNonQuery("delete from Role where RoleId = ?", Params(roleId));
        }

        #endregion

        #region 管理员

        /// <summary>
        /// The admin's own A.RoleId feeds ToRole, because R.RoleId is not selected. The left join
        /// keeps admins whose role is missing.
        /// </summary>
        private const string AdminSelect = "select A.*, R.RoleName, R.ReadMe, R.Permission from Admin A left join Role R on A.RoleId = R.RoleId";

        public AdminInfo GetAdmin(int Id)
        {
            IList<AdminInfo> list = GetList(AdminSelect + " where A.Id = ?", Params(Id), ToAdmin);
            return list.Count > 0 ? list[0] : null;
        }

        public IList<AdminInfo> GetAdminList()
        {
            return GetList(AdminSelect + " order by A.Id", null, ToAdmin);
        }

        public int InsertAdmin(AdminInfo model)
        {
            // The role id comes last in the values, matching its place in the column list.
            return OleHelper.ExecuteNonQuery("insert into Admin (UserName, UserPass, LastLogin, LastIp, CreateTime, CreateUser, RoleId) values (?, ?, ?, ?, ?, ?, ?)",
                Params(model.UserName, model.UserPass, model.LastLogin, model.LastIp, model.CreateTime, model.CreateUser, RoleId(model.RoleInfo)));
        }

        public int UpdateAdmin(AdminInfo model)
        {
            return OleHelper.ExecuteNonQuery("update Admin set UserName = ?, UserPass = ?, LastLogin = ?, LastIp = ?, CreateTime = ?, CreateUser = ?, RoleId = ? where Id = ?",
                Params(model.UserName, model.UserPass, model.LastLogin, model.LastIp, model.CreateTime, model.CreateUser, RoleId(model.RoleInfo), model.Id));
        }

        public int DeleteAdmin(int id)
        {
            return OleHelper.ExecuteNonQuery("delete from Admin where Id = ?", Params(id));
        }

        #endregion

        #region 读取和转换

        /// <summary>
        /// Reads every row of a query into models.
        /// </summary>
        private static IList<T> GetList<T>(string cmdText, OleDbParameter[] cmdParms, Converter<OleDbDataReader, T> toModel)
        {
            // Every row is read before the method returns, and the using block closes the reader
            // even if a converter throws. No rows give an empty list, never null.
            List<T> list = new List<T>();
            using (OleDbDataReader dr = OleHelper.ExecuteReader(cmdText, cmdParms))
            {
                while (dr.Read())
                {
                    list.Add(toModel(dr));
                }
            }
            return list;
        }

        /// <summary>
        /// Reads one page: counts Records when it is 0, sets Pages, then skips the rows of the
        /// earlier pages and reads PageSize rows.
        /// </summary>
        internal static IList<T> GetPage<T>(PageInfo pageInfo, string select, string from, string condition, string orderBy, Converter<OleDbDataReader, T> toModel)
        {
            // A blank or whitespace condition or orderBy adds no clause. Otherwise the text is
            // inserted as given, so it must be valid SQL for these tables.
            string where = string.IsNullOrWhiteSpace(condition) ? "" : " where " + condition;
            string order = string.IsNullOrWhiteSpace(orderBy) ? "" : " order by " + orderBy;
            // A nonzero Records is trusted as it is, so a caller that changes the filter must
            // reset it to 0 to get a new count.
            if (pageInfo.Records == 0)
            {
                pageInfo.Records = Convert.ToInt32(OleHelper.ExecuteScalar("select count(*) from " + from + where, null));
            }
            // Pages is the quotient rounded up, and at least 1. For example, 23 records at 10 per
            // page give (23 + 9) / 10 = 3 pages, and 0 records give 1. A PageSize of 0 throws
            // DivideByZeroException.
            pageInfo.Pages = Math.Max(1, (pageInfo.Records + pageInfo.PageSize - 1) / pageInfo.PageSize);

            List<T> list = new List<T>();
            // PageIndex 3 with PageSize 10 skips 20 rows, and PageIndex 1 skips none. A PageIndex
            // of 0 or less makes skip negative, so rows are taken from the start, as on page 1.
            int skip = (pageInfo.PageIndex - 1) * pageInfo.PageSize;
            using (OleDbDataReader dr = OleHelper.ExecuteReader("select " + select + " from " + from + where + order, null))
            {
                int row = 0;
                // The loop reads and throws away the skipped rows, then keeps at most PageSize
                // more. With 23 rows on page 3, it keeps rows 20 to 22 and stops when the reader
                // runs out.
                while (list.Count < pageInfo.PageSize && dr.Read())
                {
                    if (row++ >= skip)
                        list.Add(toModel(dr));
                }
            }
            return list;
        }

        internal static OleDbParameter[] Params(params object[] values)
        {
            OleDbParameter[] parms = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Every parameter is named "?" because OLE DB binds by position. A null value
                // becomes DBNull.Value, so the column is stored as NULL.
                parms[i] = new OleDbParameter("?", values[i] ?? DBNull.Value);
            }
            return parms;
        }

        private static int SortId(BlogInfo model)
        {
            // A post with no SortInfo is stored under sort id 0.
            return model.SortInfo == null ? 0 : model.SortInfo.SortId;
        }

        private static int RoleId(RoleInfo role)
        {
            // A missing role is stored as role id 0.
            return role == null ? 0 : role.RoleId;
        }

        internal static int ToInt(object value)
        {
            // DBNull reads as 0; any other value goes through Convert.ToInt32. Together with
            // ToBool and ToDate, this lets nullable columns map into plain ints, bools and dates.
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        private static bool ToBool(object value)
        {
            // DBNull reads as false.
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        internal static DateTime ToDate(object value)
        {
            // DBNull reads as DateTime.MinValue, the same value InsertTag treats as unset.
            return value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        private static SortInfo ToSort(OleDbDataReader dr)
        {
            return new SortInfo(ToInt(dr["SortId"]), dr["Icon"] as string, dr["Name"] as string, dr["Intro"] as string, ToInt(dr["Blogs"]), ToInt(dr["Orders"]),
                dr["Url"] as string, ToBool(dr["IsLink"]), ToBool(dr["IsHide"]), ToBool(dr["IsLock"]));
        }

        private static TagInfo ToTag(OleDbDataReader dr)
        {
            return new TagInfo(ToInt(dr["Id"]), dr["Name"] as string, ToInt(dr["Blogs"]), ToDate(dr["CreatTime"]));
        }

        private static CommentInfo ToComment(OleDbDataReader dr)
        {
            return new CommentInfo(ToInt(dr["CommentId"]), ToInt(dr["BlogId"]), dr["Content"] as string, ToDate(dr["PostTime"]), dr["PostIp"] as string,
                ToInt(dr["UserId"]), dr["NickName"] as string);
        }

        private static RoleInfo ToRole(OleDbDataReader dr)
        {
            return new RoleInfo(ToInt(dr["RoleId"]), dr["RoleName"] as string, dr["ReadMe"] as string, dr["Permission"] as string);
        }

        private static UserInfo ToUser(OleDbDataReader dr)
        {
            // The role is built from the same row, so the reader must come from a query that joins
            // Role, as the UserSelect queries do.
            return new UserInfo(ToInt(dr["UserId"]), dr["UserName"] as string, dr["Password"] as string, dr["TempPass"] as string, dr["NickName"] as string,
                ToInt(dr["Sex"]), ToDate(dr["JoinTime"]), dr["JoinIp"] as string, ToDate(dr["LoginTime"]), dr["LoginIp"] as string, dr["Email"] as string,
                dr["HomePage"] as string, dr["QQ"] as string, ToInt(dr["Logins"]), ToInt(dr["Blogs"]), ToInt(dr["Comments"]), ToRole(dr));
        }

        private static AdminInfo ToAdmin(OleDbDataReader dr)
        {
            // Like ToUser, this needs Role's columns in the row, which AdminSelect supplies.
            return new AdminInfo(ToInt(dr["Id"]), dr["UserName"] as string, dr["UserPass"] as string, ToDate(dr["LastLogin"]), dr["LastIp"] as string,
                ToDate(dr["CreateTime"]), dr["CreateUser"] as string, ToRole(dr));
        }

        #endregion
    }
}
