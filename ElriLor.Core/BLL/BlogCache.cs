/*
 * Process-wide static cache for the blog. Each getter loads its value from the business or data
 * layer on first use, while the field is null. Assigning null through a setter forces a reload on
 * the next read, which is how other classes invalidate an entry. All requests share these values.
 * BlogCount also writes the counter back to the store from time to time.
 */
using System;
using ElriLor.Core.DAL;
using ElriLor.Models;
using System.Collections.Generic;

namespace ElriLor.Core.BLL
{
    public class BlogCache
    {
        private static ConfigInfo _configInfo = null;
        private static CountInfo _count;

        private static List<SortInfo> _blogSortList;
        private static List<LinkInfo> _linkList;
        private static List<BlogInfo> _blogList;

        private static List<BlogInfo> _hotBlogRank;
        private static List<BlogInfo> _lastLookBlogRank;

        private static List<CommentInfo> _commentRank;
        private static PageInfo _pageInfo;

        /// <summary>
        /// Set at type initialization, so the first write-back can happen only after 50 seconds
        /// have passed since then.
        /// </summary>
        private static DateTime lastCacheTime = DateTime.Now;

        public BlogCache()
        {
        }

        public static ConfigInfo BlogSetting
        {
            get
            {
                if (_configInfo == null)
                {
                    _configInfo = new BizConfig().GetInfo();
                }
                return _configInfo;
                
            }
            set
            {
                _configInfo = value;
            }
        }

        public static CountInfo BlogCount
        {
            get
            {
                // The counter is read from the store once; after that, increments happen on this
                // in-memory object.
                if (_count == null)
                {
                    _count = new DCount().GetInfo();
                }

                // Write-back is throttled: it runs only when Visits is a multiple of 3 and more
                // than 50 seconds have passed since the last save. For example, Visits 300 with
                // the last save 60 seconds ago saves and resets the timer, while Visits 301
                // returns without saving.
                if (_count.Visits % 3 == 0)
                {
                    if ((DateTime.Now - lastCacheTime).TotalSeconds > 50)
                    {
                        lastCacheTime = DateTime.Now;
                        new DCount().Save(_count);
                    }
                }
                return _count;
            }
            set
            {
                _count = value;
            }
        }

        public static List<SortInfo> BlogSortList
        {
            get
            {
                if (_blogSortList == null)
                {
                    _blogSortList = new BizSort().GetList();
                }

                return _blogSortList;
            }
            set { _blogSortList = value; }
        }

        public static List<LinkInfo> LinkList
        {
            get
            {
                if (_linkList == null)
                {
                    _linkList = new BizLink().GetList();
                }
                return _linkList;
            }
            set
            {
                _linkList = value;
            }
        }

        public static List<BlogInfo> BlogList
        {
            // No lazy load here; it returns whatever was last assigned, or null.
            get 
            {
                return _blogList; 
            }
            set { _blogList = value; }
        }

        public static List<BlogInfo> LastLookBlogRank
        {
            get 
            {
                if (_lastLookBlogRank == null)
                {
                    // The rank size comes from BlogSetting, which itself loads on first use.
                    _lastLookBlogRank = new DBlog().GetLastLookBlogRank(BlogSetting.BlogRank);
                }
                
                return _lastLookBlogRank; 
            }
            set { _lastLookBlogRank = value; }
        }

        public static List<BlogInfo> HotBlogRank
        {
            get 
            {
                if (_hotBlogRank == null)
                {
                    _hotBlogRank = new DBlog().GetHotLookBlogRank(BlogSetting.BlogRank);
                }
                return _hotBlogRank; 
            }
            set { _hotBlogRank = value; }
        }

        public static List<CommentInfo> CommentRank
        {
            get 
            {
                if (_commentRank == null)
                {
                    _commentRank = new BizComment().GetLastCommentRank();
                }
                return _commentRank; 
            }
            set { _commentRank = value; }
        }

        public static PageInfo PageInfo
        {
            get 
            {
                // Falls back to a default-constructed PageInfo.
                if (_pageInfo == null)
                {
                    _pageInfo = new PageInfo();
                }
                return _pageInfo; 
            }
            set { _pageInfo = value; }
        }
    }
}
