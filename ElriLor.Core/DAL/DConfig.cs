/*
 * Reads and updates the blog's SettingInfo through a static data provider created by DataAccess,
 * with no caching at this level.
 */
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Core.DAL
{
    public class DConfig
    {
        private readonly static IBlog IDAL = DataAccess.CreateBlogDbAccess();

        public DConfig()
        { }

        public SettingInfo GetSettingInfo()
        {
            return IDAL.GetSetting();
        }

        public int Save(SettingInfo info)
        {
            return IDAL.UpdateSetting(info);
        }
    }
}
