/*
 * Holds a set of site totals in one serializable record: Onlines, Visits, Users, Blogs, Comments,
 * Gbooks, BookMarks and TrackBacks, plus Id and BuildVersion. The constructors and properties only
 * store and return values; nothing here counts, increments or checks them. Id and BuildVersion
 * carry XmlAttribute while the eight totals do not, so XmlSerializer writes the totals as child
 * elements under an element that holds those two attributes.
 */
using System;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    /// <summary>
    /// 计数器
    /// </summary>
    [Serializable]
    public class CountInfo
    {
        /// <summary>
        /// _id has no constructor parameter, so it stays 0 until the Id setter runs.
        /// </summary>
        private int _id;
        private int _buildVersion;
        private int _onlines;
        private int _visits;
        private int _users;
        private int _blogs;
        private int _comments;
        private int _gbooks;
        private int _bookMarks;
        private int _trackBacks;

        /// <summary>
        /// Lets XmlSerializer create an empty instance before setting properties; every field
        /// starts at 0.
        /// </summary>
        public CountInfo()
        {
        }

        /// <summary>
        /// Takes every value except the id, in the same order as the fields are declared, so a
        /// caller that needs Id has to set it afterwards.
        /// </summary>
        public CountInfo(int buildVersion, int onlines, int visits, int users, int blogs, int comments, int gbooks, int bookMarks, int trackBacks)
        {
            _buildVersion = buildVersion;
            _onlines = onlines;
            _visits = visits;
            _users = users;
            _blogs = blogs;
            _comments = comments;
            _gbooks = gbooks;
            _bookMarks = bookMarks;
            _trackBacks = trackBacks;
        }

        /// <summary>
        /// Written as an attribute, like BuildVersion, while the totals below become child
        /// elements.
        /// </summary>
        [XmlAttribute()]
        public int Id
        {
            set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }

        [XmlAttribute()]
        public int BuildVersion
        {
            set
            {
                _buildVersion = value;
            }
            get
            {
                return _buildVersion;
            }
        }

        /// <summary>
        /// 在线人数
        /// </summary>
        public int Onlines
        {
            // The setters store any int as given, so a negative or zero total is kept unchanged.
            set
            {
                _onlines = value;
            }
            get
            {
                return _onlines;
            }
        }

        /// <summary>
        /// 用户访问次数
        /// </summary>
        public int Visits
        {
            // Being int, each total tops out at int.MaxValue (2147483647); nothing here guards
            // against going past it.
            set
            {
                _visits = value;
            }
            get
            {
                return _visits;
            }
        }

        /// <summary>
        /// 用户人数
        /// </summary>
        public int Users
        {
            set
            {
                _users = value;
            }
            get
            {
                return _users;
            }
        }

        /// <summary>
        /// 文章数
        /// </summary>
        public int Blogs
        {
            set
            {
                _blogs = value;
            }
            get
            {
                return _blogs;
            }
        }

        /// <summary>
        /// 评论数
        /// </summary>
        public int Comments
        {
            set
            {
                _comments = value;
            }
            get
            {
                return _comments;
            }
        }

        /// <summary>
        /// 留言数
        /// </summary>
        public int Gbooks
        {
            set
            {
                _gbooks = value;
            }
            get
            {
                return _gbooks;
            }
        }

        /// <summary>
        /// 收藏数
        /// </summary>
        public int BookMarks
        {
            set
            {
                _bookMarks = value;
            }
            get
            {
                return _bookMarks;
            }
        }

        /// <summary>
        /// 引用
        /// </summary>
        public int TrackBacks
        {
            set
            {
                _trackBacks = value;
            }
            get
            {
                return _trackBacks;
            }
        }

    }
}
