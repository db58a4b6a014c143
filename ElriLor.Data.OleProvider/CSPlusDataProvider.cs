/*
 * Stores and pages guestbook entries in the Gbook table, reusing ElriLorDataProvider's parameter,
 * paging and conversion helpers. InsertGbook binds the model's fields by position, and
 * GetGbookList turns each row of one page back into a GbookInfo.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using ElriLor.Models;
using ElriLor.ProviderDbFactory;

namespace ElriLor.Data.OleProvider
{
    /// <summary>
    /// Access数据库的留言板数据提供者
    /// </summary>
    public class CSPlusDataProvider : IPlus
    {
        /// <summary>
        /// Runs once for this type, before its first use, and hands OleHelper the key
        /// "AccessDbPath", just as ElriLorDataProvider's static constructor does.
        /// </summary>
        static CSPlusDataProvider()
        {
            OleHelper.LoadData("AccessDbPath");
        }

        public CSPlusDataProvider() { }

        public int InsertGbook(GbookInfo model)
        {
            return OleHelper.ExecuteNonQuery("insert into Gbook (Title, Content, PostTime, UserIp, NickName, Email, QQ, Web) values (?, ?, ?, ?, ?, ?, ?, ?)",
                ElriLorDataProvider.Params(model.Title, model.Content, model.PostTime, model.UserIp, model.NickName, model.Email, model.Qq, model.Web));
        }

        public IList<GbookInfo> GetGbookList(PageInfo pageInfo, string condition, string orderBy)
        {
            // GetPage fills in the caller's PageInfo. Unlike the blog provider, this class keeps
            // no field pointing to it.
            return ElriLorDataProvider.GetPage(pageInfo, "*", "Gbook", condition, orderBy, delegate(OleDbDataReader dr)
            {
                return new GbookInfo(ElriLorDataProvider.ToInt(dr["Id"]), dr["Title"] as string, dr["Content"] as string, ElriLorDataProvider.ToDate(dr["PostTime"]),
                    dr["UserIp"] as string, dr["NickName"] as string, dr["Email"] as string, dr["QQ"] as string, dr["Web"] as string);
            });
        }
    }
}
