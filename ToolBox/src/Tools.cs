using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace ToolBox
{
    /// <summary>
    /// Web requests and text cutting shared by the window and the console downloader.
    /// </summary>
    public static class Tools
    {
        public static string Get(string url)///获取网页文本
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        public static void Down(string url, string path)///下载文件
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, path);
            }
        }

        /// <summary>
        /// The text between the first left and the next right after it; "" when either is missing.
        /// </summary>
        public static string GetMiddleText(string text, string left, string right)///取中间文本
        {
            int start = text.IndexOf(left, StringComparison.Ordinal);
            if (start < 0) return "";
            start += left.Length;
            int end = text.IndexOf(right, start, StringComparison.Ordinal);
            if (end < 0) return "";
            return text.Substring(start, end - start);
        }

        /// <summary>
        /// Every piece between left and the next right, in order; the search goes on after each right.
        /// </summary>
        public static string[] GetMiddleTextMultiple(string text, string left, string right)///取多个中间文本
        {
            List<string> pieces = new List<string>();
            int end = 0;
            while (true)
            {
                int start = text.IndexOf(left, end, StringComparison.Ordinal);
                if (start < 0) break;
                start += left.Length;
                end = text.IndexOf(right, start, StringComparison.Ordinal);
                if (end < 0) break;
                pieces.Add(text.Substring(start, end - start));
                end += right.Length;
            }

            return pieces.ToArray();
        }

        public static int TriParse(string text, int fallback)///尝试转换整数
        {
            return int.TryParse(text, out int value) ? value : fallback;
        }
    }
}
