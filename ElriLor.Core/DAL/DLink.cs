/*
 * Link data access over a static provider. Save inserts or updates, Delete removes by id, and the
 * parameterless GetList returns the provider's link list as an IList.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.DAL
{
    public class DLink
    {
        private static readonly IBlog IDAL = DataAccess.CreateBlogDbAccess();

        private PageInfo _pageInfo;

        public DLink()
        { }

        public LinkInfo GetInfo(int tagId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Save(LinkInfo info)
        {
            int result = 0;
            // A positive Id updates an existing link; zero or a negative value inserts a new one.
            if (info.Id > 0)
            {
                result = IDAL.UpdateLink(info);
            }
            else
            {
                result = IDAL.InsertLink(info);
            }
            return result;
        }

        public int Delete(int linkId)
        {
            return IDAL.DeleteLink(linkId);
        }

        public IList<LinkInfo> GetList()
        {
            return IDAL.GetLinkList();
        }

        public List<LinkInfo> GetList(int pageIndex, int pageSize, int records, string condition, string orderBy)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PageInfo PageInfo
        {
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }
    }
}
