/*
 * xUnit tests host the wrapper on a form, point the control at a fresh folder through USBOCX_ROOT,
 * and plug in devices with TestHelper.Plug. One test walks every wrapper method and checks the
 * EncryptReport event. The other builds the interop assembly's event provider by reflection over
 * the same control object. It checks which handlers receive UsbIn, EncryptReport and UsbOut, and
 * that Dispose stops delivery.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using AxUSB_OCXLib;
using USB_OCXLib;
using Xunit;

namespace QUAMEMEX.Framework.EES.Tests
{
    /// <summary>
    /// 包装类和互操作程序集的事件提供者
    /// </summary>
    public class AxUSB_OCXTests : IDisposable
    {
        #region 字段
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder, form and control.
        /// </summary>
        private readonly string root = TestHelper.NewFolder();
        private readonly Form form = new Form();
        private readonly AxUSB_OCX axUSB_OCX = new AxUSB_OCX();
        #endregion

        /// <summary>
        /// 像窗体设计器那样放置控件并显示，控件随句柄生成
        /// </summary>
        private void Host()
        {
            // The variable must be set before QUAMEMEXInit runs, since that call reads it.
            Environment.SetEnvironmentVariable("USBOCX_ROOT", root);
            form.Controls.Add(axUSB_OCX);
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        [Fact]
        public void CallsReachTheControlAndComeBack()
        {
            // Before Host the wrapper has no COM object, so the call throws. Only the exception's
            // type name is compared.
            Exception early = Record.Exception(() => axUSB_OCX.QUAMEMEXInit());
            Assert.Equal("InvalidActiveXStateException", early.GetType().Name);
            Host();
            string diskname = null;
            List<string> reports = new List<string>();
            axUSB_OCX.UsbIn += (sender, e) => diskname = e.diskname;
            axUSB_OCX.EncryptReport += (sender, e) => reports.Add(e.diskname + "|" + e.devid + "|" + e.result);
            axUSB_OCX.QUAMEMEXInit();
            TestHelper.Plug(root, "5");
            // Disks are detected by a Windows Forms timer in the control, so UsbIn fires only
            // while this thread processes messages.
            Assert.True(TestHelper.PumpUntil(() => diskname != null));
            // A folder named "5" starts with device id 5.
            Assert.Equal(5, axUSB_OCX.GetDevidFromDisk(diskname));
            // After this the id is 8, and every later call must pass 8 or it gets -1.
            Assert.Equal(0, axUSB_OCX.SetDeviceInfo(diskname, 8, "user"));
            Assert.Equal(diskname, axUSB_OCX.GetDiskFromDevid(8));
            Assert.Equal(0, axUSB_OCX.EncryptRoot(diskname, 8, "root"));
            Assert.Equal(0, axUSB_OCX.ResetUserPwd(diskname, 8, "root", "new"));
            Assert.Equal(0, axUSB_OCX.Encrypt(diskname, 8, "new"));
            // Encrypt raises its report before returning, so exactly one entry with result 0 is
            // already present.
            Assert.Equal(new[] { diskname + "|8|0" }, reports);
            Assert.Equal(0, axUSB_OCX.SetDateTime(diskname, 8, "2026-12-18", "10:00:00"));
            axUSB_OCX.AboutBox();
            axUSB_OCX.QUAMEMEXExit();
        }

        [Fact]
        public void EventProviderDeliversToAddedHandlersOnly()
        {
            Host();
            object ocx = axUSB_OCX.GetOcx();
            _DUSB_OCXEvents_Event provider = (_DUSB_OCXEvents_Event)Activator.CreateInstance(
                typeof(_DUSB_OCXEvents_Event).Assembly.GetType("USB_OCXLib._DUSB_OCXEvents_EventProvider"),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { ocx }, null);
            List<string> seen = new List<string>();
            // This handler is removed again before any event, so the first wait ends at the single
            // entry "in 3".
            USB_OCXLib._DUSB_OCXEvents_UsbInEventHandler removed = (diskname, devid) => seen.Add("removed");
            provider.UsbIn += removed;
            provider.UsbIn += (diskname, devid) => seen.Add("in " + devid);
            provider.EncryptReport += (diskname, devid, result) => seen.Add("report " + result);
            provider.UsbOut += (diskname, devid) => seen.Add("out " + devid);
            provider.UsbIn -= removed;
            ((_DUSB_OCX)ocx).QUAMEMEXInit();
            string disk = TestHelper.Plug(root, "3");
            Assert.True(TestHelper.PumpUntil(() => seen.Count == 1));
            ((_DUSB_OCX)ocx).Encrypt(disk, 3, "x");
            // Moving the folder out of root makes the next scan raise UsbOut.
            System.IO.Directory.Move(disk, System.IO.Path.Combine(TestHelper.NewFolder(), "3"));
            Assert.True(TestHelper.PumpUntil(() => seen.Count == 3));
            Assert.Equal(new[] { "in 3", "report 1", "out 3" }, seen);
            ((IDisposable)provider).Dispose();
            ((_DUSB_OCX)ocx).Encrypt(disk, 3, "x");
            // Dispose unadvised the provider's sinks, so the second Encrypt adds nothing.
            Assert.Equal(3, seen.Count);
        }
    }
}
