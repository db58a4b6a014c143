/*
 * Sort data access over a static provider. Save inserts or updates, Delete removes by id, and
 * GetList returns all sorts for BizSort.GetList and, through it, BlogCache.BlogSortList.
 */
using System;
using System.Collections.Generic;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.DAL
{
    public class DSort
    {
        private static readonly IBlog IDAL = DataAccess.CreateBlogDbAccess();

        public DSort()
        { }

        public SortInfo GetInfo(int sortId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Save(SortInfo info)
        {
            int result = 0;
            if (info.SortId > 0)
            {
                result = IDAL.UpdateSort(info);
            }
            else
            {
                result = IDAL.InsertSort(info);
            }
            return result;
        }

        public int Delete(int sortId)
        {
            return IDAL.DeleteSort(sortId);
        }

        public List<SortInfo> GetList()
        {
            // The cast requires the provider to return a concrete List<SortInfo>; any other IList
            // type throws InvalidCastException.
            return (List<SortInfo>)IDAL.GetSortList();
        }
    }
}
