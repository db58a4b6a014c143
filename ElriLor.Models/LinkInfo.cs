/*
 * Holds one friend link: an id, site name, URL, sort order, tooltip title, logo URL and a flag for
 * showing the logo. Every property carries [XmlAttribute], so XmlSerializer writes a whole link as
 * one element with attributes and no child elements, and the parameterless constructor lets it
 * read one back. The class only stores values; it does not sort by Orders or check the URLs.
 */
using System;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    /// <summary>
    /// Blog友情链接
    /// </summary>
    [Serializable]
    public class LinkInfo
    {
        #region  定义字段
        private int _id;
        private string _name;
        private string _url;
        private int _orders;
        private string _title;
        private string _logoUrl;
        private bool _isLogo;
        #endregion


        #region 构造函数
        /// <summary>
        /// XmlSerializer uses this constructor when reading; fields stay 0, null and false until
        /// the attributes are applied.
        /// </summary>
        public LinkInfo()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="name">网站名称</param>
        /// <param name="url">链接地址</param>
        /// <param name="orders">排序</param>
        /// <param name="title">链接提示</param>
        /// <param name="logoUrl">Logo地址</param>
        /// <param name="isLogo">是否显示Logo</param>
        public LinkInfo(int id, string name, string url, int orders, string title, string logoUrl, bool isLogo)
        {
            // The parameter order is id, name, url, orders, title, logoUrl, isLogo. This differs
            // from the property order below, where Orders comes before Url and IsLogo before
            // LogoUrl, so arguments must follow the parameter order.
            _id = id;
            _name = name;
            _url = url;
            _orders = orders;
            _title = title;
            _logoUrl = logoUrl;
            _isLogo = isLogo;

        }
        #endregion

        #region 公共属性
        /// <summary>
        ///  编号
        /// </summary>
        [XmlAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        /// <summary>
        /// 网站名称
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        /// <summary>
        /// 排序
        /// </summary>
        [XmlAttribute]
        public int Orders
        {
            // The sort position is a plain int; duplicates and negative values are stored as
            // given.
            get { return _orders; }
            set { _orders = value; }
        }


        /// <summary>
        /// 超链接地址
        /// </summary>
        [XmlAttribute]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }


        /// <summary>
        /// 链接提示
        /// </summary>
        [XmlAttribute]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// 是否显示Logo
        /// </summary>
        [XmlAttribute]
        public bool IsLogo
        {
            // Only a flag: LogoUrl may still be null or empty while this is true.
            get { return _isLogo; }
            set { _isLogo = value; }
        }

        /// <summary>
        /// Logo图片地址
        /// </summary>
        [XmlAttribute]
        public string LogoUrl
        {
            get { return _logoUrl; }
            set { _logoUrl = value; }
        }
        #endregion
    }
}
