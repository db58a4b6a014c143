/*
 * Guest-book logic. Save inserts an entry through the data provider. GetList fetches one page of
 * ten entries and keeps that page's PageInfo on the instance for the PageInfo property.
 */
using System.Collections.Generic;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.BLL
{
	public class BizGbook
    {
        private static readonly IPlus dal = DataAccess.CreatePlusDbAccess();
        private static int pageSize = 10;
        private PageInfo _pageInfo;

        public BizGbook()
        {
        }

        public int Save(GbookInfo model)
        {
            int result=0;
            result = dal.InsertGbook(model);
            return result;
        }

        public List<GbookInfo> GetList(int pageIndex, string condition, string orderBy)
        {
            _pageInfo = new PageInfo(pageIndex, pageSize);
            List<GbookInfo> list = (List<GbookInfo>)dal.GetGbookList(_pageInfo, condition, orderBy);
            // BuildPage runs after the query has received the PageInfo, so read PageInfo only
            // after GetList returns.
            _pageInfo.BuildPage();
            return list;
        }

        public PageInfo PageInfo
        {
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }
    }
}
