/*
 * Demonstrates the wrapper on a bare form. It starts monitoring on Load, runs the control's
 * methods in order on the first disk plugged in, prints each result to the console, then stops
 * monitoring and closes the form.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using AxUSB_OCXLib;

namespace UsbOcxExample
{
    /// <summary>
    /// 示例：在窗体中放置 AxUSB_OCX，对第一个插入的设备依次调用控件的方法并打印结果
    /// </summary>
    static class Program
    {
        #region 字段
        private static Form form;
        private static AxUSB_OCX axUSB_OCX1;
        #endregion

        [STAThread]
        static void Main()
        {
            form = new Form();
            axUSB_OCX1 = new AxUSB_OCX();
            form.Controls.Add(axUSB_OCX1);
            axUSB_OCX1.UsbIn += new _DUSB_OCXEvents_UsbInEventHandler(axUSB_OCX1_UsbIn);
            axUSB_OCX1.EncryptReport += delegate (object sender, _DUSB_OCXEvents_EncryptReportEvent e)
            {
                Console.WriteLine("EncryptReport: " + e.diskname + " " + e.devid + " " + e.result);
            };
            // Load comes once the form's window exists. Before the wrapper has its COM object,
            // every call throws InvalidActiveXStateException.
            form.Load += delegate { axUSB_OCX1.QUAMEMEXInit(); };
            Application.Run(form);
        }

        /// <summary>
        /// 第一个插入的设备：设定设备编号和用户密码，两种方式读回，设定根密码，用它重设用户密码，
        /// 用新密码加密，设定设备时钟，最后显示“关于”
        /// </summary>
        private static void axUSB_OCX1_UsbIn(object sender, _DUSB_OCXEvents_UsbInEvent e)
        {
            // Unsubscribing first makes this run once. The new delegate equals the one added
            // because delegate equality compares target and method.
            axUSB_OCX1.UsbIn -= new _DUSB_OCXEvents_UsbInEventHandler(axUSB_OCX1_UsbIn);
            string disk = e.diskname;
            DateTime now = DateTime.Now;
            Console.WriteLine("UsbIn: " + disk + " " + e.devid);
            // Id 1001 set here is passed to every later call. The next two lines read it back by
            // disk and by id.
            Console.WriteLine("SetDeviceInfo(1001, user) = " + axUSB_OCX1.SetDeviceInfo(disk, 1001, "user"));
            Console.WriteLine("GetDevidFromDisk = " + axUSB_OCX1.GetDevidFromDisk(disk));
            Console.WriteLine("GetDiskFromDevid(1001) = " + axUSB_OCX1.GetDiskFromDevid(1001));
            Console.WriteLine("EncryptRoot(root) = " + axUSB_OCX1.EncryptRoot(disk, 1001, "root"));
            // The root password set just above authorizes the reset, so Encrypt below must use
            // "newuser". Any report it raises is printed by the EncryptReport handler.
            Console.WriteLine("ResetUserPwd(root, newuser) = " + axUSB_OCX1.ResetUserPwd(disk, 1001, "root", "newuser"));
            Console.WriteLine("Encrypt(newuser) = " + axUSB_OCX1.Encrypt(disk, 1001, "newuser"));
            // Invariant culture keeps the yyyy-MM-dd and HH:mm:ss strings independent of local
            // settings.
            Console.WriteLine("SetDateTime = " + axUSB_OCX1.SetDateTime(disk, 1001,
                now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), now.ToString("HH:mm:ss", CultureInfo.InvariantCulture)));
            axUSB_OCX1.AboutBox();
            axUSB_OCX1.QUAMEMEXExit();
            // Closing the only form ends Application.Run and so Main.
            form.Close();
        }
    }
}
