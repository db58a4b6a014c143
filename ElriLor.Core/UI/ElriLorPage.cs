/*
 * Base page for the site. It exposes query-string parameters as typed properties, reads the
 * signed-in user from session and checks one-time verify codes. It renders a Global model by
 * serializing it to XML and transforming it with an XSLT file from the configured theme folder
 * under App_Themes.
 */
using System;
using System.Web.UI;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Web;
using ElriLor.Core.BLL;
using ElriLor.Core.Permission;
using ElriLor.Models;
using TelriNia.Common.Utility;

namespace ElriLor.Core.UI
{
    public class ElriLorPage : Page
    {
        private int _pageIndex = 0;
        private int _sortId;
        private int _blogId;
        private int _commentId;
        private string _mode;

        private string _action;
        private string _tag;
        private string _data;

        /// <summary>
        /// Read from the cached setting each time a page instance is constructed.
        /// </summary>
        private string _theme = BlogCache.BlogSetting.Theme;

        private UserInfo _userInfo = new UserInfo();

        /// <summary>
        /// Static, so these are read once when the type is first used; later changes to the setting
        /// do not reach them.
        /// </summary>
        protected static int BlogPageSize = BlogCache.BlogSetting.BlogPageSize;
        protected static int CommentPageSize = BlogCache.BlogSetting.CommentPageSize;

        public ElriLorPage()
        {}

        protected UserInfo MyInfo
        {
            get
            {
                try
                {
                    // A missing session entry yields null rather than the default UserInfo. A
                    // value of another type throws InvalidCastException, which is swallowed and
                    // leaves the previous _userInfo in place.
                    _userInfo = (UserInfo)Session["MyInfo"];
                }
                catch
                { }
                return _userInfo;
            }
        }

        public string BaseQueryString
        {
            get
            {
                string str = "?";
                if (HttpContext.Current.Request.QueryString.Count > 0)
                {
                    // Copies every parameter except page, so "?sortid=3&page=2" becomes
                    // "?sortid=3&", ready for a page number to be appended.
                    foreach (string key in HttpContext.Current.Request.QueryString)
                    {
                        if (key != "page")
                        {
                            str += key + "=" + HttpContext.Current.Request.QueryString[key];
                            str += "&";
                        }
                    }
                    str.Replace("?&", "?");
                }
                return str;
            }
        }

        #region --- URL参数部分 ---

        public int BlogId
        {
            get
            {
                return GetIntValue("blogid");
            }
        }

        public int SortId
        {
            get
            {
                return GetIntValue("sortid");
            }
        }

        public int CommentId
        {
            get
            {
                return GetIntValue("commentid");
            }
        }

        public int PageIndex
        {
            get
            {
                // The first positive page value is kept. Missing, non-numeric or non-positive
                // values give 1, so page=-3 returns 1 and the query string is read again on the
                // next access.
                if (_pageIndex <= 0)
                {
                    _pageIndex = GetIntValue("page");
                }
                if (_pageIndex <= 0)
                {
                    return 1;
                }
                return _pageIndex;
            }
            set { _pageIndex = (value > 0 ? value : 1); }
        }
      
        public string Action
        {
            get { return GetStringValue("action");}
        }

        public string Data
        {
            get { return GetStringValue("data"); }
        }

        public string Tag
        {
            get 
            {     
                    return GetStringValue("tag");             
               
            }
        }

        public string Refresh
        {
            get
            {
                string str = "Index.aspx";
                // Falls back to Index.aspx when the browser sent no referrer.
                if (HttpContext.Current.Request.UrlReferrer != null)
                {
                    str = HttpContext.Current.Request.UrlReferrer.ToString();
                }
                return str;
            }
        }

        public string Mode
        {
            get
            {
                return GetStringValue("mode");           
                
            }
            set { _mode = value; }
        }

        private int GetIntValue(string paramName)
        {
            int result = 0;
            try
            {
                // TryParse leaves result at 0 when the parameter is missing or not a number. The
                // catch covers access outside a request, where HttpContext.Current is null.
                int.TryParse(HttpContext.Current.Request.QueryString[paramName], out result);
            }
            catch
            {
                result = 0;
            }
            return result;
        }

        private string GetStringValue(string paramName)
        {
            try
            {
                // Single quotes are doubled, so it's becomes it''s. A missing parameter makes
                // Replace throw on null, and the catch returns an empty string.
                return HttpContext.Current.Request.QueryString[paramName].Replace("'", "''");
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion

        #region 生成 Html 和 Xml

        public static string RootPath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        protected string GetAbsPath(string fileName)
        {
            return RootPath + fileName;
        }

        /// <summary>
        /// Html to IIS
        /// </summary>
        /// <param name="global"></param>
        protected void ToHtml(Global global, string xsltFile, bool isOutXml)
        {
            XmlDocument oXmlDoc = new XmlDocument();

            oXmlDoc.LoadXml(Serializer.XmlSerializerToXml(global));

            XslCompiledTransform oXslTrans = new XslCompiledTransform();
            // The stylesheet is loaded and compiled again on every call, from
            // App_Themes\<theme>\<xsltFile> under the application base directory.
            oXslTrans.Load(GetAbsPath(@"\App_Themes\" + _theme + @"\" + xsltFile));
            MemoryStream msTrans = new MemoryStream();
            oXslTrans.Transform(oXmlDoc, null, msTrans);
            // Rewinding is needed because the transform left the position at the end; without it,
            // ReadToEnd would return nothing.
            msTrans.Seek(0, SeekOrigin.Begin);
            StreamReader reader = new StreamReader(msTrans);
            if (isOutXml)
            {
                // Only the content type changes; the transform output is written either way.
                Response.ContentType = "text/xml";
            }
            Response.Write(reader.ReadToEnd());
        }

        protected void ToHtml(Global global, string xsltFile)
        {
            ToHtml(global, xsltFile, false);
        }

        protected void ToHtml(Global global, bool isOutXml)
        {
            // The stylesheet name comes from the requested page, so /Blog/Show.aspx uses
            // show.xslt.
            ToHtml(global, Path.GetFileNameWithoutExtension(Request.Path).ToLower() + ".xslt", isOutXml);
        }

        protected void ToHtml(Global global)
        {
            ToHtml(global, false);
        }

        protected void ToXml(Global global)
        {
            // Writes the untransformed XML without changing the content type.
            Response.Write(Serializer.XmlSerializerToXml(global));

        }

        #endregion

        protected bool IsVerifyed(string verifyCode)
        {
            // The comparison ignores case. The stored code is cleared on both success and failure,
            // so each code can be checked only once.
            if(Session["VerifyCode"]==null||
                    string.Compare(verifyCode,Session["VerifyCode"].ToString(),true)!=0)
            {
                Session["VerifyCode"] = null;
                return false;
            }
            Session["VerifyCode"] = null;
            return true;
        }
    }
}
