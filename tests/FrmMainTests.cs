using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using QUAMEMEX.Framework.EES.View.Collector;
using QUAMEMEX.Framework.Public.Other;
using Xunit;

namespace QUAMEMEX.Framework.EES.Tests
{
    /// <summary>
    /// FrmMain 对控件的 UsbIn、UsbOut 事件
    /// </summary>
    public class FrmMainTests : IDisposable
    {
        #region 字段
        private readonly string root = TestHelper.NewFolder();
        private readonly string savePath = TestHelper.NewFolder();
        private FrmMain frmMain;
        #endregion

        /// <summary>
        /// 像 Program 那样在构造之后设置参数，再显示窗体
        /// </summary>
        private void Open(int port, string completeAutoDelete)
        {
            Environment.SetEnvironmentVariable("USBOCX_ROOT", root);
            frmMain = new FrmMain();
            frmMain.ConfigParas = new ConfigParas
            {
                Ip = "127.0.0.1",
                Port = port,
                SystemName = "测试采集器",
                SavePath = savePath,
                CompleteAutoDelete = completeAutoDelete
            };
            frmMain.Show();
        }

        private ListViewItem Row(int devid)
        {
            return frmMain.Controls.OfType<ListView>().Single().Items[devid.ToString()];
        }

        private bool StateIs(int devid, string state)
        {
            return TestHelper.PumpUntil(() => Row(devid) != null && Row(devid).SubItems[2].Text.Contains(state));
        }

        public void Dispose()
        {
            frmMain.Close();
        }

        [Fact]
        public void DeviceIsSavedDeletedAndReported()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Open(((IPEndPoint)server.LocalEndpoint).Port, "True");
            string diskname = TestHelper.Plug(root, "7", "a.wav", Path.Combine("sub", "b.wav"));
            Assert.True(StateIs(7, "已采集 2 个文件"));
            string a = Path.Combine(savePath, "7", "a.wav");
            string b = Path.Combine(savePath, "7", "sub", "b.wav");
            Assert.Equal("内容 a.wav", File.ReadAllText(a));
            Assert.Equal("内容 " + Path.Combine("sub", "b.wav"), File.ReadAllText(b));
            Assert.Empty(Directory.GetFiles(diskname, "*", SearchOption.AllDirectories));
            using (TcpClient client = server.AcceptTcpClient())
            {
                string[] lines = new StreamReader(client.GetStream()).ReadToEnd()
                    .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(new[] { a, b }.Select(file => "测试采集器|7|" + file + "|" + new FileInfo(file).Length),
                    lines.OrderBy(line => line));
            }
            server.Stop();
        }

        [Fact]
        public void UnreachableServerFailsButFilesStay()
        {
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            closed.Stop();
            Open(((IPEndPoint)closed.LocalEndpoint).Port, "false");
            string diskname = TestHelper.Plug(root, "8", "a.wav");
            Assert.True(StateIs(8, "采集失败"));
            Assert.True(File.Exists(Path.Combine(savePath, "8", "a.wav")));
            Assert.True(File.Exists(Path.Combine(diskname, "a.wav")));
            Assert.Contains("设备 8", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Collector.log")));
        }

        [Fact]
        public void RemovedDeviceRowSaysSo()
        {
            Open(9, "false");
            string diskname = TestHelper.Plug(root, "42");
            Assert.True(TestHelper.PumpUntil(() => Row(42) != null));
            Assert.Equal(diskname, Row(42).SubItems[1].Text);
            Directory.Move(diskname, Path.Combine(TestHelper.NewFolder(), "42"));
            Assert.True(StateIs(42, "已移除"));
            Assert.Single(frmMain.Controls.OfType<ListView>().Single().Items);
        }
    }
}
