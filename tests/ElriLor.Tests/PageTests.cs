using System;
using System.IO;
using System.Web;
using ElriLor.Core.BLL;
using ElriLor.Core.UI;
using Xunit;

namespace ElriLor.Tests
{
    public class PageTests : DatabaseTest
    {
        /// <summary>
        /// A page that hands ToHtml only the model.
        /// </summary>
        private class ModelOnlyPage : ElriLorPage
        {
            protected override void OnLoad(EventArgs e)
            {
                ToHtml(new BizTemp().Global);
            }
        }

        [Fact]
        public void ModelOnlyRendersThePagesOwnView()
        {
            // A page hands the settings to System.Web, so both providers read theirs first.
            new BizGbook();
            ModelOnlyPage page = new ModelOnlyPage();
            StringWriter output = new StringWriter();
            HttpContext context = new HttpContext(new HttpRequest("Gbook.aspx", "http://localhost/Gbook.aspx", ""), new HttpResponse(output));
            page.ProcessRequest(context);
            context.Response.Flush();
            Assert.Contains("<h2>留言板</h2>", output.ToString());
        }
    }
}
