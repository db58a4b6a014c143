/*
 * Works out the run of page numbers a pager shows around the current page. The caller sets
 * PageIndex, Pages and NavPages, then calls BuildPage, which writes BeginPage and EndPage; Items
 * then returns one Item per page in that run. Pages is never derived from Records or PageSize
 * here, and reading Items before BuildPage uses the starting values 1 and 0, giving an empty list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ElriLor.Models
{
    [Serializable]
    public class PageInfo
    {
        /// <summary>
        /// The parameterless constructor keeps these values, so its page size is 20, while
        /// PageInfo(int) passes 10.
        /// </summary>
        private int _pageIndex = 1;
        private int _pageSize = 20;
        private int _records = 0;
        private int _pages = 0;
        private int _navPages = 5;
        private List<Item> _list;
        private int _beginPage = 1;
        private int _endPage = 0;

        public PageInfo()
        {
        }

        public PageInfo(int pageIndex)
            : this(pageIndex, 10)
        {
        }

        public PageInfo(int pageIndex, int pageSize)
            : this(pageIndex, pageSize, 0)
        {
        }

        public PageInfo(int pageIndex, int pageSize, int records)
            : this(pageIndex, pageSize, records, 5)
        {
        }

        /// <summary>
        /// Assigns directly, so unlike the PageIndex setter it keeps a pageIndex below 1.
        /// </summary>
        public PageInfo(int pageIndex, int pageSize, int records, int navPage)
        {
            _pageIndex = pageIndex;
            _pageSize = pageSize;
            _records = records;
            _navPages = navPage;
        }

        [XmlAttribute()]
        public int PageIndex
        {
            set
            {
                // Raises anything below 1 to 1: 0 or -3 becomes 1.
                _pageIndex = value < 1 ? 1 : value;
            }
            get
            {
                return _pageIndex;
            }
        }

        [XmlAttribute()]
        public int PageSize
        {
            set
            {
                _pageSize = value;
            }
            get
            {
                return _pageSize;
            }
        }

        [XmlAttribute()]
        public int Records
        {
            set
            {
                _records = value;
            }
            get
            {
                return _records;
            }
        }

        [XmlAttribute()]
        public int Pages
        {
            set
            {
                _pages = value;
            }
            get
            {
                return _pages;
            }
        }

        [XmlAttribute()]
        public int NavPages
        {
            set
            {
                _navPages = value;
            }
            get
            {
                return _navPages;
            }
        }

        public List<Item> Items
        {
            set
            {
                _list = value;
            }
            get
            {
                // Each read builds a new list from the current BeginPage..EndPage run, discarding
                // any list given to the setter.
                _list = new List<Item>();
                for (int i = _beginPage; i <= _endPage; i++)
                {
                    _list.Add(new Item(i));
                }
                return _list;
            }
        }

        [XmlAttribute()]
        public int BeginPage
        {
            set
            {
                _beginPage = value;
            }
            get
            {
                return _beginPage;
            }
        }

        [XmlAttribute()]
        public int EndPage
        {
            set
            {
                _endPage = value;
            }
            get
            {
                return _endPage;
            }
        }

        public void BuildPage()
        {
            // Start navPages before the current page, at least 1: index 3 with navPages 5 gives
            // -2, raised to 1.
            _beginPage = FormatPage(_pageIndex - _navPages, 1, 0);
            // End 2*navPages after the start, capped at _pages: start 1, navPages 5, Pages 8 gives
            // 11, capped to 8; with _pages 0 the cap is skipped.
            _endPage = FormatPage(_beginPage + _navPages * 2, 0, _pages);
            // If the end reached _pages, pull the start back so the run stays 2*navPages+1 long
            // where it can: index 20, Pages 22, navPages 5 gives 15..25, capped to 22, then start
            // 12, so 12..22.
            _beginPage = _endPage == _pages ? FormatPage(_endPage - _navPages * 2, 1, 0) : _beginPage;
        }

        /// <summary>
        /// Keeps value within min and max, ignoring a bound that is 0 or less: (-2, 1, 0) gives 1
        /// and (25, 0, 22) gives 22.
        /// </summary>
        private int FormatPage(int value, int min, int max)
        {
            int val = value;
            val = min > 0 && value < min ? min : val;
            val = max > 0 && value > max ? max : val;
            return val;
        }

        /// <summary>
        /// Wraps a page number so XmlSerializer writes it as a Page attribute on each list element.
        /// </summary>
        public struct Item
        {
            private int _number;

            public Item(int value)
            {
                _number = value;
            }

            [XmlAttribute()]
            public int Page
            {
                set
                {
                    _number = value;
                }
                get
                {
                    return _number;
                }
            }

        }

    }
}
