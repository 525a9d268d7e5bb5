/*
 * Downloads one URL into a directory given on the command line, then prints completion or, on any
 * exception, the message and waits for a key.
 */
using System;

namespace Download
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // Needs three positional arguments; with fewer, an IndexOutOfRangeException is
                // thrown and handled by the catch.
                string DownLoadDir = args[0];
                string Url = args[1];
                string FileName = args[2];
                Console.Title = "正在下载中:" + FileName;
                Console.WriteLine(DownLoadDir);
                ToolBox.Tools.Down(Url, DownLoadDir);
                Console.WriteLine("下载完成");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine("按任意键退出");
                Console.ReadKey();
            }
        }
    }
}
