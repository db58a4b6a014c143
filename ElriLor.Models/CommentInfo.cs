/*
 * Holds one comment as a serializable record: each constructor copies its arguments into the
 * private fields, and each property reads or writes one field with no checking. Every property
 * except Content carries XmlAttribute, so XmlSerializer writes those as attributes and Content as
 * a child element.
 */
using System;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    /// <summary>
    /// 评论
    /// </summary>
    [Serializable]
    public class CommentInfo
    {
        /// <summary>
        /// A field that a constructor does not set keeps its default: 0 for the ints,
        /// DateTime.MinValue for _postTime and null for the strings.
        /// </summary>
        private int _commentId;
        private int _blogId;
        private string _content;
        private DateTime _postTime;
        private string _postIp;
        private int _userId;
        private string _nickName;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object before it
        /// sets the properties.
        /// </summary>
        public CommentInfo()
        {
        }

        /// <summary>
        /// For a comment without an id or time yet: _commentId stays 0 and _postTime stays
        /// DateTime.MinValue, so both have to be set afterwards if they are needed.
        /// </summary>
        public CommentInfo(int blogId, string content, string postIp, int userId, string nickName)
        {
            _blogId = blogId;
            _content = content;
            _postIp = postIp;
            _userId = userId;
            _nickName = nickName;
        }

        /// <summary>
        /// Fills everything except _blogId, which stays 0, so BlogId must be set separately when
        /// the owning blog matters.
        /// </summary>
        public CommentInfo(int commentId, string content, DateTime postTime, string postIp, int userId, string nickName)
        {
            _commentId = commentId;
            _content = content;
            _postTime = postTime;
            _postIp = postIp;
            _userId = userId;
            _nickName = nickName;
        }

        /// <summary>
        /// Fills all seven fields.
        /// </summary>
        public CommentInfo(int commentId, int blogId, string content, DateTime postTime, string postIp, int userId, string nickName)
        {
            _commentId = commentId;
            _blogId = blogId;
            _content = content;
            _postTime = postTime;
            _postIp = postIp;
            _userId = userId;
            _nickName = nickName;
        }

        [XmlAttribute()]
        public int CommentId
        {
            // No setter here validates its value: null or empty strings and zero or negative ids
            // are stored exactly as given.
            set
            {
                _commentId = value;
            }
            get
            {
                return _commentId;
            }
        }

        [XmlAttribute()]
        public int BlogId
        {
            set
            {
                _blogId = value;
            }
            get
            {
                return _blogId;
            }
        }

        public string Content
        {
            set
            {
                _content = value;
            }
            get
            {
                return _content;
            }
        }

        [XmlAttribute()]
        public DateTime PostTime
        {
            set
            {
                _postTime = value;
            }
            get
            {
                return _postTime;
            }
        }

        [XmlAttribute()]
        public string PostIp
        {
            set
            {
                _postIp = value;
            }
            get
            {
                return _postIp;
            }
        }

        [XmlAttribute()]
        public int UserId
        {
            set
            {
                _userId = value;
            }
            get
            {
                return _userId;
            }
        }

        [XmlAttribute()]
        public string NickName
        {
            set
            {
                _nickName = value;
            }
            get
            {
                return _nickName;
            }
        }

    }
}
