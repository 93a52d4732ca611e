/*
 * Creates numeric picture captchas and checks answers against the code kept in the session under a
 * caller-given key. That session entry is the state the two methods share.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// 图片验证码：验证码存放在Session[key]中（与 /Main/ValidationCode 写入的位置相同）
    /// </summary>
    public class ValidateCodeHelper
    {
        /// <summary>
        /// 生成length位数字验证码存入Session[key]，返回jpeg图片
        /// </summary>
        public static byte[] GetValidateCode(int length, string key)
        {
            var code = RandomHelper.GetRandomNumberString(length);
            // Each call replaces the stored code, so an older image no longer matches.
            HttpContext.Current.Session[key] = code;

            var random = new Random();
            // The width grows by 25 pixels per digit plus a 10 pixel margin, so 4 digits make a
            // 110 by 40 image.
            using (var image = new Bitmap(length * 25 + 10, 40))
            using (var g = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSerif, 28F, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var pen = new Pen(Color.Blue, 1f))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.LightBlue);
                for (var i = 0; i < code.Length; i++)
                    g.DrawString(code[i].ToString(), font, Brushes.Blue, 5 + i * 25, random.Next(0, 8));
                for (var i = 0; i < 8; i++)
                    g.DrawLine(pen, random.Next(image.Width), random.Next(image.Height), random.Next(image.Width), random.Next(image.Height));
                image.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 输入的验证码与Session[key]中的相同时返回真（不区分大小写）
        /// </summary>
        public static bool IsValidate(string key, string code)
        {
            var saved = HttpContext.Current.Session[key] as string;
            // A missing session code or empty input always fails; the input is trimmed before
            // comparing.
            if (string.IsNullOrEmpty(saved) || string.IsNullOrEmpty(code)) return false;
            return string.Equals(saved, code.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
