/*
 * Holds one entry of an article ranking: an article id, its title and its hit count, all written
 * as XML attributes. The class has no access modifier, so it is internal and visible only inside
 * this assembly.
 */
using System;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    [Serializable]
    class BlogRankInfo
    {
        #region  定义字段
        private int _blogId;
        private string _title;
        private int _hits;//点击率
        #endregion

        #region 构造函数
        public BlogRankInfo()
        { }
        /// <summary>
        /// Sets all three fields; the parameterless constructor leaves them at 0, null and 0.
        /// </summary>
        public BlogRankInfo(int blogId, string title, int hits)
        {
            _blogId = blogId;
            _title = title;
            _hits = hits;
        }
        #endregion

        #region 公共属性
        [XmlAttribute]
        public int BlogId
        {
            get { return _blogId; }
            set { _blogId = value; }
        }

        [XmlAttribute]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        [XmlAttribute]
        public int Hits
        {
            get { return _hits; }
            set { _hits = value; }
        }
        #endregion
    }
}
