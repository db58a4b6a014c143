/*
 * Sort management. Save checks the CanManageSort permission of the role set through RoleInfo. If
 * that permission is denied, it records an ExceptionInfo and returns without saving. After a
 * successful save it clears the cached sort list so the next read reloads it. GetList reads
 * straight from the data layer and bypasses the cache.
 */
using System.Data.Common;
using ElriLor.Core.Permission;
using ElriLor.Core.DAL;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;
using System.Collections.Generic;
namespace ElriLor.Core.BLL
{
    public class BizSort
    {
        private readonly DSort dal = new DSort();

        private RoleInfo _roleInfo;
        private ExceptionInfo _exceptionInfo;

        public BizSort()
        { }

        public void Save(SortInfo info)
        {
            if (!ManagePermission.IsPermission(_roleInfo, ManagePermissionType.CanManageSort))
            {
                _exceptionInfo = new ExceptionInfo(-999, "权限不足", "Blog分类管理权限不足。");
                return;
            }
            int result = dal.Save(info);
            if (result > 0)
            {
                BlogCache.BlogSortList = null;
            }
        }

        public List<SortInfo> GetList()
        {
            return dal.GetList();
        }

        public RoleInfo RoleInfo
        {
            set { _roleInfo = value; }
        }

        public ExceptionInfo ExceptionInfo
        {
            get { return _exceptionInfo; }
        }

    }
}
