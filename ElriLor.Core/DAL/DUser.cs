/*
 * User data access, visible only inside this assembly, over a static provider. Save chooses update
 * or insert by UserId, and paged lists build a PageInfo per call. Login passes name, password and
 * IP to the provider's three-argument GetUser.
 */
using System.Collections.Generic;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.DAL
{
    class DUser
    {
        private static readonly IBlog IDAL = DataAccess.CreateBlogDbAccess();

        private PageInfo _pageInfo;

        public DUser()
        {}

        public UserInfo GetInfo(int userId)
        {
            return IDAL.GetUser(userId);
        }

        public int Save(UserInfo info)
        {
            int result = 0;
            // A positive UserId updates; otherwise a new user is inserted.
            if (info.UserId > 0)
            {
                result = IDAL.UpdateUser(info);
            }
            else
            {
                result = IDAL.InsertUser(info);
            }
            return result;
        }

        public int Delete(int userId)
        {
            return IDAL.DeleteUser(userId);
        }

        public List<UserInfo> GetList(int pageIndex, int pageSize, string condition)
        {
            // The default order is ascending UserId, with a records value of 0 passed on.
            return GetList(pageIndex, pageSize, 0, condition, " UserId asc ");
        }

        public List<UserInfo> GetList(int pageIndex, int pageSize, int records, string condition, string orderBy)
        {
            _pageInfo = new PageInfo(pageIndex, pageSize, records);
            List<UserInfo> list = (List<UserInfo>)IDAL.GetUserList(_pageInfo, condition, orderBy);
            // BuildPage runs on the provider's PageInfo after the list query.
            IDAL.PageInfo.BuildPage();
            return list;
        }

        public UserInfo Login(string userName, string userPass, string userIp)
        {
            return IDAL.GetUser(userName, userPass, userIp);
        }

        public PageInfo PageInfo
        {
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }
    }
}
