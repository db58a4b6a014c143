using System;
using System.Collections.Generic;
using ElriLor.ProviderDbFactory;
using ElriLor.Models;

namespace ElriLor.Core.DAL
{
    /// <summary>
    /// Administrator data access; all instances share one static database provider.
    /// </summary>
    public class DAdmin
    {
        private static readonly IBlog IDAL = DataAccess.CreateBlogDbAccess();

        private PageInfo _pageInfo;

        public DAdmin() { }

        /// <summary>
        /// 获取详细信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AdminInfo GetInfo(int id){
            return IDAL.GetAdmin(id);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="info"></param>
        public int Save(AdminInfo info){
            // An Id above zero means an existing record to update; zero or a negative Id inserts a
            // new one.
            int rowCount = 0 ;
            if (info.Id > 0)
                rowCount = IDAL.UpdateAdmin(info);
            else
                rowCount = IDAL.InsertAdmin(info);
            return rowCount;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public int Delete(int id){
            return IDAL.DeleteAdmin(id);
        }
        /// <summary>
        /// 用户列表
        /// </summary>
        /// <returns></returns>
        public List<AdminInfo> GetList(){
            return (List<AdminInfo>)IDAL.GetAdminList();
        }
        /// <summary>
        /// 分页获取列表
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="records"></param>
        /// <param name="condition"></param>
        /// <param name="orderBy"></param>
        /// <returns></returns>
        public List<AdminInfo> GetList(int pageIndex, int pageSize, int records, string condition, string orderBy)
        {
            // Calling this paged overload always throws.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 分页信息
        /// </summary>
        public PageInfo PageInfo
        {
            // Nothing in this class sets this, so it stays null unless a caller assigns it.
            get { return _pageInfo; }
            set { _pageInfo = value; }
        }

    }
}
