/*
 * Loads and saves the site's CountInfo through a static data provider; BlogCache uses it for the
 * visit counter and its periodic write-back.
 */
using System.Data.Common;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.DAL
{
    public class DCount
    {
        private readonly static IBlog IDAL = DataAccess.CreateBlogDbAccess();

        public DCount()
        { }

        public CountInfo GetInfo()
        {
            return IDAL.GetCount();
        }

        public int Save(CountInfo info)
        {
            return IDAL.UpdateCount(info);
        }
    }
}
