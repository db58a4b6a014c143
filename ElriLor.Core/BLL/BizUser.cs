/*
 * User management that gates GetInfo, Save and Delete on permissions of the role supplied through
 * RoleInfo. On denial it stores an ExceptionInfo with code -999 and returns null or nothing.
 * Callers read ExceptionInfo to tell a denial from a normal result. GetList and UserLogin go
 * straight to DUser with no check.
 */
using System.Data.Common;
using System.Collections.Generic;
using ElriLor.Core.DAL;
using ElriLor.Core.Permission;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.BLL
{
    public class BizUser
    {
        private readonly DUser dal = new DUser();

        private RoleInfo _roleInfo;
        /// <summary>
        /// Assigned only on denial and never reset, so once set it stays set for the life of the
        /// instance.
        /// </summary>
        private ExceptionInfo _exceptionInfo;

        public BizUser()
        { }

        public UserInfo GetInfo(int userId)
        {
            if (!ManagePermission.IsPermission(_roleInfo, ManagePermissionType.CanSeekUser))
            {
                _exceptionInfo = new ExceptionInfo(-999, "权限不足", "查看用户详情权限不足。");
                return null;
            }
            return dal.GetInfo(userId); 
        }

        public void Save(UserInfo info)
        {
            if (!ManagePermission.IsPermission(_roleInfo, ManagePermissionType.CanSaveUser))
            {
                _exceptionInfo = new ExceptionInfo(-999, "权限不足", "保存用户信息的权限不足。");
                return ;
            }
            dal.Save(info);            
        }

        public void Delete(int id)
        {
            if (!ManagePermission.IsPermission(_roleInfo, ManagePermissionType.CanDeleteUser))
            {
                _exceptionInfo = new ExceptionInfo(-999, "权限不足", "删除用户信息的权限不足。");
                return ;
            }
            dal.Delete(id);  
        }

        public List<UserInfo> GetList(int pageIndex)
        {
            // Uses a fixed page size of 20 and a one-space condition string.
            return dal.GetList(pageIndex, 20, " ");
        }

        public UserInfo UserLogin(string userName, string userPass, string userIp)
        {
            return dal.Login(userName, userPass, userIp); 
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
