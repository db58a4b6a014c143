/*
 * Checks the role permission rules without the database. Role id 2 passes every check even with no
 * codes, other roles pass only for a code that is a whole item of their comma-separated Permission
 * list, and a null role fails.
 */
using ElriLor.Core.Permission;
using ElriLor.Models;
using Xunit;

namespace ElriLor.Tests
{
    public class PermissionTests
    {
        [Fact]
        public void SuperAdminPassesEveryCheck()
        {
            // The empty Permission list shows that the pass comes from the role id alone.
            RoleInfo admin = new RoleInfo(2, "超级管理员", "", "");
            Assert.True(ManagePermission.IsPermission(admin, ManagePermissionType.CanSetting));
            Assert.True(BlogPermission.IsPermission(admin, BlogPermissionType.DelAllBlog));
        }

        [Fact]
        public void OnlyAnExactCodeInTheListPasses()
        {
            RoleInfo role = new RoleInfo(3, "用户", "", "1051,2061");
            Assert.True(ManagePermission.IsPermission(role, ManagePermissionType.CanManageLink));
            Assert.False(ManagePermission.IsPermission(role, ManagePermissionType.CanSetting));
            Assert.True(BlogPermission.IsPermission(role, BlogPermissionType.PostBlog));
            // 2062 is not matched by the prefix 206 of 2061, nor 1031 by 10310.
            Assert.False(BlogPermission.IsPermission(role, BlogPermissionType.EditSelfBlog));
            Assert.False(ManagePermission.IsPermission(new RoleInfo(3, "", "", "10310"), ManagePermissionType.CanSetting));
        }

        [Fact]
        public void NullRoleFails()
        {
            // A null role gives false instead of throwing.
            Assert.False(ManagePermission.IsPermission(null, ManagePermissionType.CanManageLink));
            Assert.False(BlogPermission.IsPermission(null, BlogPermissionType.PostBlog));
        }
    }
}
