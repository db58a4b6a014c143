/*
 * Stores one settings record: an id, a build version number, the current settings text, the
 * default settings text, a backup copy and the backup time. Apart from the constructors it only
 * wraps fields, and it does not parse or compare the three text values.
 */
using System;

namespace ElriLor.Models
{
    /// <summary>
    /// blog设置
    /// </summary>
    [Serializable]
    public class SettingInfo
    {
       

        #region 构造函数
        /// <summary>
        /// Leaves Id and BuildVersion at 0, the texts null and BakTime at DateTime.MinValue.
        /// </summary>
        public SettingInfo()
        { }

        /// <summary>
        /// Sets every field except Id, which stays 0 until assigned. The deF argument fills
        /// Default, and bak together with bakTime describe the backup.
        /// </summary>
        public SettingInfo(int buildVersion, string setting, string deF, string bak, DateTime bakTime)
        {
            _buildVersion = buildVersion;
            _setting = setting;
            _default = deF;
            _bak = bak;
            _bakTime = bakTime;
        }
        #endregion

        #region 定义字段
        private int _id;
        private int _buildVersion;
        private string _setting;
        private string _default;
        private string _bak;
        private DateTime _bakTime;
        #endregion

        #region 公共属性
        /// <summary>
        /// 设置Id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 设置版本
        /// </summary>
        public int BuildVersion
        {
            get { return _buildVersion; }
            set { _buildVersion = value; }
        }
        /// <summary>
        /// 设置内容
        /// </summary>
        public string Setting
        {
            get { return _setting; }
            set { _setting = value; }
        }

        /// <summary>
        /// 默认设置
        /// </summary>
        public string Default
        {
            // Set from the constructor's deF parameter or through this setter.
            get { return _default; }
            set { _default = value; }
        }

        /// <summary>
        /// 历史设置
        /// </summary>
        public string Bak
        {
            get { return _bak; }
            set { _bak = value; }
        }
        /// <summary>
        /// 备份时间
        /// </summary>
        public DateTime BakTime
        {
            get { return _bakTime; }
            set { _bakTime = value; }
        }
        #endregion
    }
}
