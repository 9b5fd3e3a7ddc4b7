/*
 * Opens the pack-font window when the first argument is exactly "pack", otherwise the main
 * font-making window.
 */
using System;
using System.Windows.Forms;

namespace FontTool
{
    static class Program
    {
        /// <summary>
        /// 无参数打开字库制作工具，参数 pack 打开串口屏配套字库工具
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(args.Length > 0 && args[0] == "pack" ? (Form)new PackFontForm() : new MainForm());
        }
    }
}
