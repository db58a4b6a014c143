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
            return result;
        }

        public List<GbookInfo> GetList(int pageIndex, string condition, string orderBy)
        {
            return null;
        }

        public PageInfo PageInfo
        {
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }
    }
}
