/*
 * Role data access over a static provider. GetInfo reads one role, Save inserts or updates, Delete
 * removes by id, and GetList returns all roles.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.DAL
{
    public class DUserRole
    {
        private static readonly IBlog IDAL = DataAccess.CreateBlogDbAccess();

        private PageInfo _pageInfo;

        public DUserRole()
        { }

        public RoleInfo GetInfo(int userRoleId)
        {
            return IDAL.GetRole(userRoleId);
        }

        public int Save(RoleInfo info)
        {
            int result = 0;
            // A positive RoleId updates the existing role; zero or a negative value inserts.
            if (info.RoleId > 0)
            {
                result = IDAL.UpdateRole(info);
            }
            else
            {
                result = IDAL.InsertRole(info);
            }
            return result;
        }

        public int Delete(int userRoleId)
        {
            return IDAL.DeleteRole(userRoleId);
        }

        public List<RoleInfo> GetList()
        {
            // The cast requires the provider to return a concrete List<RoleInfo>; another IList
            // type throws InvalidCastException.
            return (List<RoleInfo>)IDAL.GetRoleList();
        }

        public List<RoleInfo> GetList(int pageIndex, int pageSize, int records, string condition, string orderBy)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PageInfo PageInfo
        {
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }
    }
}
