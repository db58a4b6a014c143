/*
 * Makes a new four-digit code on each request, stores it in the session, and returns it drawn in
 * dark blue on a 64 by 24 white PNG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ElriLor.Core.UI;

namespace ElriLor.Web
{
    /// <summary>
    /// 验证码图片：随机码存入Session["VerifyCode"]，以PNG输出
    /// </summary>
    public class VerifyCode : ElriLorPage
    {
        protected override void OnLoad(EventArgs e)
        {
            // Next excludes its upper bound, so codes run from 1000 to 9999 and always have four
            // digits.
            string code = new Random().Next(1000, 10000).ToString();
            Session["VerifyCode"] = code;
            using (Bitmap image = new Bitmap(64, 24))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(code, font, Brushes.DarkBlue, 4, 2);
                image.Save(ms, ImageFormat.Png);
                Response.ContentType = "image/png";
                Response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
