/*
 * Registers BeginRequest and EndRequest handlers with empty bodies. The public CONTEXT_ROLE_KEY
 * string is not read or written anywhere in this file.
 */
using System;
using System.Web;

namespace ElriLor.Core.HttpModules
{
    public class RunHttpModule : IHttpModule
    {
        /// <summary>
        /// Its value is the only thing fixed here; how the key is used is left to other code.
        /// </summary>
        public static readonly string CONTEXT_ROLE_KEY = "__CONTEXT_ROLE_KEY__";

        public RunHttpModule() { }

        #region IHttpModule Members

        public void Dispose()
        {
            
        }

        public void Init(HttpApplication context)
        {
            context.BeginRequest += new EventHandler(App_BeginRequest);
            context.EndRequest += new EventHandler(App_EndRequest);
        }

        void App_BeginRequest(object sender, EventArgs e)
        {
        }

        void App_EndRequest(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
