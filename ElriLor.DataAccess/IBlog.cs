/*
 * Declares the contract that a provider's ElriLorDataProvider class must meet, since
 * DataAccess.CreateBlogDbAccess casts the created instance to it. It groups reads, inserts,
 * updates and deletes for sorts, links, tags, settings, counts, blogs, comments, users, IP
 * records, roles and admins. Paged lists take a PageInfo plus condition and order strings.
 */
namespace ElriLor.ProviderDbFactory
{
    using System.Collections.Generic;

    using ElriLor.Models;
    
    public interface IBlog
    {
        IList<SortInfo> GetSortList();

        int UpdateSort(SortInfo model);

        int DeleteSort(int id);

        int UpdateBlogSortCount(int sortId);

        int InsertSort(SortInfo model);

        IList<LinkInfo> GetLinkList();

        int InsertLink(LinkInfo model);

        int UpdateLink(LinkInfo model);

        int DeleteLink(int id);

        IList<TagInfo> GetTagList();

        int InsertTag(TagInfo model);

        int UpdateTag(TagInfo model);

        int DeleteTag(int id);

        /// <summary>
        /// Takes a whole array of tag strings in one call, unlike the single-model tag methods
        /// above.
        /// </summary>
        int UpdateBlogTag(string[] tags);

        /// <summary>
        /// Overloads the parameterless GetTagList with paging and the condition and orderBy strings
        /// shared by the other paged lists.
        /// </summary>
        IList<TagInfo> GetTagList(PageInfo pageInfo, string condition, string orderBy);

        SettingInfo GetSetting();

        int UpdateSetting(SettingInfo model);

        /// <summary>
        /// One string carries both condition and ordering here, with a topN limit, unlike the
        /// separate condition and orderBy parameters of the paged lists.
        /// </summary>
        IList<BlogInfo> GetBlogRank(int topN, string condition2orderBy);

        IList<CommentInfo> GetCommentRank(int topN, string condition2orderBy);

        CountInfo GetCount();

        int UpdateCount(CountInfo model);

        IList<BlogInfo> GetBlogList(PageInfo pageInfo, string condition, string orderBy);

        BlogInfo GetBlog(int blogId);

        int InsertBlog(BlogInfo model);

        int UpdateBlog(BlogInfo model);

        int DeleteBlog(int blogId);

        int UpdateBlogCommentCount(int blogId);

        PageInfo PageInfo { get; set; }

        int Querys { get; set; }

        IList<CommentInfo> GetCommentList(PageInfo pageInfo, string condition, string orderBy);

        CommentInfo GetComment(int commentId);        

        int InsertComment(CommentInfo model);

        int UpdateComment(CommentInfo model);

        int DeleteComment(int commentId);

        UserInfo GetUser(int userId);

        IList<UserInfo> GetUserList(PageInfo pageInfo, string condition, string orderBy);

        /// <summary>
        /// Overloads GetUser by id with a lookup from name, password and IP address together.
        /// </summary>
        UserInfo GetUser(string userName, string userPass, string userIp);

        int InsertUser(UserInfo model);

        int UpdateUser(UserInfo model);

        int DeleteUser(int userId);

        IList<IpInfo> GetIpList(PageInfo pageInfo, string condition, string orderBy);

        RoleInfo GetRole(int roleId);

        IList<RoleInfo> GetRoleList();

        int InsertRole(RoleInfo model);

        int UpdateRole(RoleInfo model);

        int DeleteRole(int roleId);

        AdminInfo GetAdmin(int Id);

        IList<AdminInfo> GetAdminList();

        int InsertAdmin(AdminInfo model);

        int UpdateAdmin(AdminInfo model);

        int DeleteAdmin(int id);
    }
}
