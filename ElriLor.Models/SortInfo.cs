/*
 * Holds one SortInfo entry as a serializable record: an id, icon, name, intro, blog count, order
 * number, URL and the IsLink, IsHide and IsLock flags. Its constructors fill different subsets of
 * the fields and leave the rest at their defaults: null strings, 0 for ints and false for flags.
 * The properties only store and return values. All ten properties carry XmlAttribute, so
 * XmlSerializer writes an entry as one element with attributes and no child elements.
 */
using System;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    /// <summary>
    /// 文集
    /// </summary>
    [Serializable]
    public class SortInfo
    {
        /// <summary>
        /// _orders, _isLink and _isLock are set only by the ten-argument constructor; every other
        /// constructor leaves them at 0 and false.
        /// </summary>
        private int _sortId;
        private string _icon;
        private string _name;
        private string _intro;
        private int _blogs;
        private int _orders;
        private string _url;
        private bool _isLink;
        private bool _isHide;
        private bool _isLock;

        /// <summary>
        /// Lets XmlSerializer create an instance before it sets the attributes.
        /// </summary>
        public SortInfo()
        {
        }

        /// <summary>
        /// Sets all ten fields; the argument order puts orders before url, unlike the order of the
        /// properties below.
        /// </summary>
        public SortInfo(int sortId, string icon, string name, string intro, int blogs, int orders, string url, bool isLink, bool isHide, bool isLock)
        {
            _sortId = sortId;
            _icon = icon;
            _name = name;
            _intro = intro;
            _blogs = blogs;
            _orders = orders;
            _url = url;
            _isLink = isLink;
            _isHide = isHide;
            _isLock = isLock;
        }

        [XmlAttribute()]
        public int SortId
        {
            set
            {
                _sortId = value;
            }
            get
            {
                return _sortId;
            }
        }

        [XmlAttribute()]
        public string Icon
        {
            set
            {
                _icon = value;
            }
            get
            {
                return _icon;
            }
        }

        [XmlAttribute()]
        public string Name
        {
            set
            {
                _name = value;
            }
            get
            {
                return _name;
            }
        }

        [XmlAttribute()]
        public string Intro
        {
            set
            {
                _intro = value;
            }
            get
            {
                return _intro;
            }
        }

        [XmlAttribute()]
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

        [XmlAttribute()]
        public string Url
        {
            set
            {
                _url = value;
            }
            get
            {
                return _url;
            }
        }

        [XmlAttribute()]
        public int Orders
        {
            set
            {
                _orders = value;
            }
            get
            {
                return _orders;
            }
        }

        [XmlAttribute()]
        public bool IsLink
        {
            set
            {
                _isLink = value;
            }
            get
            {
                return _isLink;
            }
        }

        [XmlAttribute()]
        public bool IsHide
        {
            set
            {
                _isHide = value;
            }
            get
            {
                return _isHide;
            }
        }

        [XmlAttribute()]
        public bool IsLock
        {
            set
            {
                _isLock = value;
            }
            get
            {
                return _isLock;
            }
        }

        /// <summary>
        /// Only id and name; every other field stays at its default.
        /// </summary>
        public SortInfo(int sortId,string name)
        {
            _sortId = sortId;
            _name = name;
        }

        /// <summary>
        /// Adds the icon; intro and url stay null, blogs and orders stay 0.
        /// </summary>
        public SortInfo(int sortId, string icon, string name)
        {
            _sortId = sortId;
            _icon = icon;
            _name = name;
        }

        /// <summary>
        /// Leaves _orders at 0 and all three flags false.
        /// </summary>
        public SortInfo(int sortId, string icon, string name, string intro, int blogs, string url)
        {
            _sortId = sortId;
            _icon = icon;
            _name = name;
            _intro = intro;
            _blogs = blogs;
            _url = url;
        }

        /// <summary>
        /// Shares its first five parameters with the overload above, so the type of the last
        /// argument picks between them: a bool sets _isHide, a string sets _url, and a null literal
        /// binds to the string version because null cannot convert to bool.
        /// </summary>
        public SortInfo(int sortId, string icon, string name, string intro, int blogs, bool isHide)
        {
            _sortId = sortId;
            _icon = icon;
            _name = name;
            _intro = intro;
            _blogs = blogs;
            _isHide = isHide;
        }

    }
}
