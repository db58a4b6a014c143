namespace ElriLor.Core.Permission
{
    /// <summary>
    /// 管理后台权限
    /// </summary>
    public enum ManagePermissionType
    {
        /// <summary>
        /// The numeric value is the code stored in a role's comma-separated Permission list, so
        /// changing a value breaks existing roles.
        /// </summary>
        CanLoadSetting = 1030,//载入配置
        CanSetting = 1031,//配置
        CanBakSetting = 1032,//保存备份
        CanReLoadSetting = 1033,//从备份中载入配置
        CanManageSort =1041 ,//分类管理
        CanManageLink = 1051,//友情链接管理
        CanManageTag=1061,//标签管理
        CanSeekUser=1080,
        CanSaveUser=1081,
        CanDeleteUser=1083,
        CanReloadCache=1090
    }
}
