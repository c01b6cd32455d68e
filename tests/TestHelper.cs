using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// 窗体和计时器只能在一个线程上运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUAMEMEX.Framework.EES.Tests
{
    /// <summary>
    /// 测试用的临时目录、设备插拔和消息循环
    /// </summary>
    static class TestHelper
    {
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 在别处准备好设备文件夹，一步移入 USBOCX_ROOT，返回其盘符
        /// </summary>
        public static string Plug(string root, string name, params string[] files)
        {
            string prepared = Path.Combine(NewFolder(), name);
            Directory.CreateDirectory(prepared);
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(prepared, file)));
                File.WriteAllText(Path.Combine(prepared, file), "内容 " + file);
            }
            string diskname = Path.Combine(root, name);
            Directory.Move(prepared, diskname);
            return diskname;
        }

        /// <summary>
        /// 处理窗体消息，直到条件成立或超时
        /// </summary>
        public static bool PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }
    }
}
