/*
 * An ASP.NET HTTP module whose Init attaches no handlers and whose Dispose releases nothing, so
 * registering it leaves the request pipeline unchanged.
 */
using System;
using System.Web;
using ElriLor.Core.BLL;
using System.Web.Security;
using System.Security.Principal;

namespace ElriLor.Core.HttpModules
{
    public class AuthenticateModule : IHttpModule
    {
        public AuthenticateModule()
        {
        }

        #region IHttpModule 成员

        public void Dispose()
        {
        }

        public void Init(HttpApplication context)
        {
        }

        #endregion

        public void Context_AuthenticateHandler(object sender, EventArgs e)
        {
        }
    }
}
