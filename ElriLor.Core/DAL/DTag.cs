/*
 * Tag data access over a static provider. Save chooses update or insert, Delete removes by id, and
 * the parameterless GetList returns every tag as a List.
 */
using System;
using System.Collections.Generic;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.DAL
{
    public class DTag
    {
        private static readonly IBlog IDAL = DataAccess.CreateBlogDbAccess();

        private PageInfo _pageInfo;

        public DTag()
        { }

        public TagInfo GetInfo(int tagId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Save(TagInfo info)
        {
            int result = 0;
            // The key property here is ID, not Id; a positive value updates, while zero or a
            // negative value inserts.
            if (info.ID > 0)
            {
                result = IDAL.UpdateTag(info);
            }
            else
            {
                result = IDAL.InsertTag(info);
            }
            return result;
        }

        public int Delete(int tagId)
        {
            return IDAL.DeleteTag(tagId);
        }

        public List<TagInfo> GetList()
        {
            // The cast requires the provider to return a concrete List<TagInfo>.
            return (List<TagInfo>)IDAL.GetTagList();
        }

        public List<TagInfo> GetList(int pageIndex, int pageSize, int records, string condition, string orderBy)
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
