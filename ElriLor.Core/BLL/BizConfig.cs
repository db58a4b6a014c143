/*
 * Reads and writes the blog configuration, which is stored as XML inside one SettingInfo record
 * that also holds a default copy, a backup copy and the backup time. The caller must assign
 * RoleInfo before calling Save, BakConfig or LoadDefault. Each of these first checks one
 * ManagePermissionType for that role, and on failure stores an ExceptionInfo and returns without
 * writing. After a write that changes the active setting, the cached BlogSetting is dropped.
 * GetInfo turns the stored XML back into a ConfigInfo.
 */
using System;
using System.Web;
using ElriLor.Core.Permission;
using ElriLor.Core.DAL;
using ElriLor.ProviderDbFactory;
using ElriLor.Models;
using TelriNia.Common.Utility;

namespace ElriLor.Core.BLL
{
    /// <summary>
    /// 配置信息BLL
    /// </summary>
    public class BizConfig
    {
        private readonly DConfig dal = new DConfig();

        /// <summary>
        /// Stays null until the RoleInfo setter runs, and a null role fails every permission check.
        /// </summary>
        private RoleInfo _roleInfo;
        /// <summary>
        /// Set only on a permission failure and never cleared, so once set it stays set for later
        /// calls on the same instance.
        /// </summary>
        private ExceptionInfo _exceptionInfo;
        public BizConfig() { }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public void Save(ConfigInfo info)
        {
            if (!ManagePermission.IsPermission(_roleInfo, ManagePermissionType.CanSetting))
            {
                _exceptionInfo = new ExceptionInfo(-999, "权限不足", "更改配置信息的权限不足。");
                return ;
            }
            // The whole ConfigInfo becomes XML that overwrites the Setting field of the stored
            // record, leaving its default and backup fields as they were.
            string xml=Serializer.XmlSerializerToXml(info);

            SettingInfo settingInfo = GetSettingInfo(); 
            settingInfo.Setting=xml;
            int rowCount= dal.Save(settingInfo);
            // Clearing the cached setting only after a row changed means the next read of
            // BlogSetting no longer gets the old value.
            if (rowCount > 0)
                BlogCache.BlogSetting = null;
        }
        /// <summary>
        /// 备份
        /// </summary>
        public void BakConfig()
        {
            if (!ManagePermission.IsPermission(_roleInfo, ManagePermissionType.CanBakSetting))
            {
                _exceptionInfo = new ExceptionInfo(-999, "权限不足", "备份配置信息的权限不足。");
                return;
            }
            SettingInfo info = GetSettingInfo();
            // Copies the active XML into the backup slot; the cache is left alone because the
            // active setting does not change.
            info.Bak = info.Setting;
            info.BakTime = DateTime.Now;
            dal.Save(info);
        }
        /// <summary>
        /// 载入默认
        /// </summary>
        public void LoadDefault()
        {
            if (!ManagePermission.IsPermission(_roleInfo, ManagePermissionType.CanReLoadSetting))
            {
                _exceptionInfo = new ExceptionInfo(-999, "权限不足", "载入默认配置信息的权限不足。");
                return;
            }
            SettingInfo info = GetSettingInfo();
            // Replaces the active XML with the stored default copy, not with the backup.
            info.Setting = info.Default;
            int rowCount=dal.Save(info);
            if (rowCount > 0)
                BlogCache.BlogSetting = null;
        }
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <returns></returns>
        public ConfigInfo GetInfo()
        {
            string xml = GetSettingInfo().Setting;
            // The result depends on the XML in Setting matching the shape of ConfigInfo.
            return (ConfigInfo)Serializer.XmlDeserializerFormText(typeof(ConfigInfo),xml);
        }
        /// <summary>
        /// 数据
        /// </summary>
        /// <returns></returns>
        private SettingInfo GetSettingInfo()
        {
            return dal.GetSettingInfo();
        }
        
        public RoleInfo RoleInfo
        {
            set { _roleInfo = value;}
        }

        public ExceptionInfo ExceptionInfo
        {
            get { return _exceptionInfo; }
        }
    }

    
}
