namespace ElriLor.ProviderDbFactory
{
    using System.Collections.Generic;

    using ElriLor.Models;

    /// <summary>
    /// Contract for the provider's add-on features: the guestbook.
    /// </summary>
    public interface IPlus
    {
        int InsertGbook(GbookInfo model);

        /// <summary>
        /// Fills the PageInfo's Records (when 0) and Pages; condition and orderBy are passed
        /// through as given.
        /// </summary>
        IList<GbookInfo> GetGbookList(PageInfo pageInfo, string condition, string orderBy);
    }
}
