/*
 * Compresses .aspx responses with gzip or deflate and adds a RequestTime header giving the elapsed
 * seconds. At BeginRequest the start time is saved in an instance field and the response filter is
 * wrapped in a compressing stream chosen from Accept-Encoding. EndRequest then reads that same
 * start time to work out the elapsed time.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Web;

namespace ElriLor.Core.HttpModules
{
    public class HttpCompressionModule : IHttpModule
    {
        DateTime beginTime;
        double memory;
        public HttpCompressionModule()
        {
        }

        public void Dispose()
        {

        }

        public void Init(HttpApplication context)
        {

            context.BeginRequest += new EventHandler(context_BeginRequest);
            context.EndRequest += new EventHandler(context_EndRequest);
           
        }


        private void context_BeginRequest(object sender, EventArgs e)
        {
            beginTime = DateTime.Now;
            // WorkingSet is in bytes and the divisions are whole-number divisions, so 157,286,400
            // bytes gives 150; the times 100 then divide by 100 step leaves that whole number
            // unchanged.
            memory = (System.Environment.WorkingSet / 1024 / 1024 * 100) / 100;

            HttpApplication app = (HttpApplication)sender;

            String requestUrl = HttpContext.Current.Request.Url.ToString().ToLower();
           
            // The check is a substring test on the lower-cased full URL, so a query string
            // containing .aspx also passes.
            if (!requestUrl.Contains(".aspx"))
                return;
            //过滤 Gzip/Deflate资源压缩的影响
            string acceptEncoding = app.Request.Headers.Get("Accept-Encoding");

            if (acceptEncoding == null)
                return;
            // The new compressor wraps the filter already in place, so output is compressed first
            // and then passes through any earlier filter.
            Stream prevUncompressedStream = app.Response.Filter;

            acceptEncoding = acceptEncoding.ToLower();
            // Gzip wins when the client lists both encodings, and the test is a plain substring
            // match on the lower-cased header.
            if (acceptEncoding.Contains("gzip"))
            {
                app.Response.Filter =
                    new GZipStream(prevUncompressedStream, CompressionMode.Compress);
                // Content-Encoding is set together with the filter so the client knows how to
                // decode the body.
                app.Response.AppendHeader("Content-Encoding", "gzip");

            }
            else if (acceptEncoding.Contains("deflate"))
            {
                app.Response.Filter =
                    new DeflateStream(prevUncompressedStream, CompressionMode.Compress);
                app.Response.AppendHeader("Content-Encoding", "deflate");
            }

        }



        private void context_EndRequest(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - beginTime;
            // Only the minute, second and millisecond parts are added, so 1 minute 2.5 seconds
            // gives 62.5.
            double seconds = ts.Minutes * 60 + ts.Seconds + ts.Milliseconds / 1000.0; 
            HttpApplication app = (HttpApplication)sender;

            app.Response.AppendHeader("RequestTime", seconds.ToString());

        }

        /// <summary>
        /// Reads the whole stream into memory using its Length, so the stream must support Length.
        /// It decodes the bytes as gb2312, deletes runs of four spaces and then turns double spaces
        /// into one, so "a  b" becomes "a b" and "a    b" becomes "ab".
        /// </summary>
        private MemoryStream GetFilter(Stream baseStream)
        {
            byte[] htmlDoc = new byte[baseStream.Length];

            baseStream.Read(htmlDoc, 0, (int)baseStream.Length);

            string contents = System.Text.Encoding.GetEncoding("gb2312").GetString(htmlDoc).Replace("    ", "").Replace("  ", " ");

            byte[] content = System.Text.Encoding.GetEncoding("gb2312").GetBytes(contents);

            return new MemoryStream(content);
        }
    }
}
