/*
 * Serves the guestbook page: a POST first tries to store a message built from the form fields,
 * then every request lists one page of messages with the highest Id first. All data goes into the
 * Global model of one BizTemp, and Run_End is called after the model is filled and before it is
 * rendered through gbook.xslt.
 */
using System;
using ElriLor.Core.BLL;
using ElriLor.Core.UI;
using ElriLor.Models;

namespace ElriLor.Web
{
    /// <summary>
    /// 留言板：分页的留言，最新的在前，和留言表单
    /// </summary>
    public class Gbook : ElriLorPage
    {
        protected override void OnLoad(EventArgs e)
        {
            BizTemp temp = new BizTemp();
            Global global = temp.Global;
            global.MyInfo = MyInfo;
            if (Request.HttpMethod == "POST")
            {
                if (global.Setting.IsCloseGbook)
                {
                    // While the guestbook is closed, the posted message is dropped and the page
                    // renders the list with this error instead.
                    temp.ExceptionInfo = new ExceptionInfo(-1, "留言板已关闭", global.Setting.CloseGbookReason);
                }
                else
                {
                    GbookInfo info = new GbookInfo(Request.Form["Title"], Request.Form["Content"], Request.UserHostAddress, Request.Form["NickName"],
                        Request.Form["Email"], Request.Form["QQ"], Request.Form["Web"]);
                    info.PostTime = DateTime.Now;
                    // A successful save redirects, so the browser reloads the list with GET; a
                    // failed save falls through and shows the list without the message.
                    if (new BizGbook().Save(info) > 0)
                    {
                        Response.Redirect("Gbook.aspx");
                    }
                }
            }
            BizGbook biz = new BizGbook();
            global.GbookList = biz.GetList(PageIndex, "", " Id desc ");
            global.PageList = biz.PageInfo;
            temp.BaseUrl = BaseQueryString;
            temp.Run_End();
            ToHtml(global, "gbook.xslt");
        }
    }
}
