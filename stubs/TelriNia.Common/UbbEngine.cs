// Stand-in for the maker's TelriNia.Common library (not served by any registry): text clean-up.
using System.Text.RegularExpressions;

namespace TelriNia.Common.Utility
{
    /// <summary>
    /// Text helpers for user content.
    /// </summary>
    public class UbbEngine
    {
        private UbbEngine() { }

        /// <summary>
        /// Removes the HTML tags from a text and keeps what stands between them.
        /// </summary>
        public static string RemoveHtml(string html)
        {
            if (string.IsNullOrEmpty(html))
                return html;
            return Regex.Replace(html, "<[^>]*>", string.Empty);
        }
    }
}
