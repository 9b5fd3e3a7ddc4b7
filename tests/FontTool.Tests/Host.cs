using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FontTool.Tests
{
    /// <summary>
    /// Points %windir% and Mono's registry at the repository's Windows stand-ins, as run.sh does.
    /// MONO_IOMAP=all and the locale zh_CN.GBK come from the test command, since Mono reads them only at start.
    /// </summary>
    static class Host
    {
        public static string Stubs;

        public static void Start()
        {
            if (Stubs != null)
                return;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Stubs = Path.Combine(dir, "stubs");
            Environment.SetEnvironmentVariable("windir", Path.Combine(Stubs, "Windows"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Stubs, "registry"));
        }

        public static string FontFile(string name)
        {
            return Path.Combine(Stubs, "Windows", "Fonts", name);
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static bool Ink(Bitmap bmp, int x, int y)
        {
            return bmp.GetPixel(x, y).ToArgb() != Color.Black.ToArgb();
        }
    }
}
