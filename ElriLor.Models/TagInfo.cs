using System;

namespace ElriLor.Models
{
    /// <summary>
    /// blog标签
    /// </summary>
    [Serializable]
    public class TagInfo
    {
        #region 构造函数
        /// <summary>
        /// Parameterless constructor for serialization.
        /// </summary>
        public TagInfo()
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">标签id</param>
        /// <param name="name">标签名称</param>
        /// <param name="blogs">文章数</param>
        public TagInfo(int id, string name, int blogs)
        {
            _id = id;
            _name = name;
            _blogs = blogs;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">标签id</param>
        /// <param name="name">标签名称</param>
        /// <param name="blogs">文章数</param>
        /// <param name="createTime">创建时间</param>
        public TagInfo(int id, string name, int blogs, DateTime createTime)
            : this(id, name, blogs)
        {
            // Runs after the three-argument constructor; without this overload the creation time
            // stays DateTime.MinValue.
            _creatTime = createTime;
        }
        #endregion

        #region 定义字段
        /// <summary>
        /// Tag fields; the Blogs count is stored as given and never recomputed here.
        /// </summary>
        private int _id;
        private string _name;
        private int _blogs;
        private DateTime _creatTime;
        #endregion

        #region 公共属性
        /// <summary>
        /// 标签id
        /// </summary>
        public int ID
        {
            // The property is named ID, unlike Id in the other classes, so reflection or binding
            // by name must match this spelling.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 标签名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 文章数
        /// </summary>
        public int Blogs
        {
            get { return _blogs; }
            set { _blogs = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatTime
        {
            get { return _creatTime; }
            set { _creatTime = value; }
        }
        #endregion
    }
}
