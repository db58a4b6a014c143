/*
 * Manages friend links through DLink. Save first checks the CanManageLink permission of the role
 * assigned through RoleInfo. If the check fails it records an ExceptionInfo and returns without
 * saving; after a save that changes a row it clears the cached link list. GetList reads straight
 * from DLink with no permission check.
 */
using System.Collections.Generic;
using ElriLor.Core.DAL;
using ElriLor.Core.Permission;
using ElriLor.Models;

namespace ElriLor.Core.BLL
{
    public class BizLink
    {
        private readonly DLink dal = new DLink();
        private RoleInfo _roleInfo;
        private ExceptionInfo _exceptionInfo;

        public BizLink() { }
        /// <summary>
        /// 保存 新建或修改
        /// </summary>
        /// <param name="info"></param>
        public void Save(LinkInfo info)
        {
            
            // Without an assigned role this check fails, so RoleInfo must be set before Save.
            if (!ManagePermission.IsPermission(_roleInfo, ManagePermissionType.CanManageLink))
            {
                _exceptionInfo = new ExceptionInfo(-999, "权限不足", "友情链接管理权限不足。");
                return;
            }
            int rowCount = dal.Save(info);
            // Dropping the cached list after a change means the next read of LinkList no longer
            // gets the stale list.
            if (rowCount > 0)
                BlogCache.LinkList = null;
        }
        /// <summary>
        /// 获取友情链接列表
        /// </summary>
        /// <returns></returns>
        public List<LinkInfo> GetList()
        {
            // The cast assumes DLink returns a List of LinkInfo; any other collection type throws
            // here.
            return (List<LinkInfo>)dal.GetList();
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
