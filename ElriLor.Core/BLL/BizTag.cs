/*
 * Saves and lists article tags by passing each call straight to DTag, with no permission check and
 * no caching.
 */
using System.Collections.Generic;
using ElriLor.Core.DAL;
using ElriLor.Models;

namespace ElriLor.Core.BLL
{
    /// <summary>
    /// Tag名BLL
    /// </summary>
    public class BizTag
    {
        private readonly DTag dal = new DTag();

        private RoleInfo _roleInfo;
        private ExceptionInfo _exceptionInfo;
        public BizTag() { }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="info"></param>
        public void Save(TagInfo info)
        {
            // The row count from DTag is not returned to the caller.
            dal.Save(info);
        }
        /// <summary>
        /// 获取文章标签
        /// </summary>
        /// <returns></returns>
        public List<TagInfo> GetTagList()
        {
            return dal.GetList();
        }
    }
}
