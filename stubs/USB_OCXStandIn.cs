// 替身：USB_OCX ActiveX 控件和它监视的录音设备。
// 环境变量 USBOCX_ROOT（默认为工作目录下的 usb）中的每个子文件夹就是一个插入的磁盘，盘符为该
// 文件夹的完整路径，设备编号为文件夹名（是数字时，否则为 0），直到 SetDeviceInfo 另行设定。
// 状态只保存在内存中，不往磁盘文件夹写任何东西。返回值：0 成功，1 密码错误，-1 没有该磁盘、
// 设备编号不符或日期时间无法解析。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using USB_OCXLib;

namespace AxUSB_OCXLib
{
    [Guid("804132E1-0985-4DCD-A1FD-62682614C832")]
    public class USB_OCXStandIn : _DUSB_OCX, IConnectionPointContainer, IConnectionPoint
    {
        #region 字段
        /// <summary>
        /// 一个插入的磁盘
        /// </summary>
        private class Disk
        {
            public int Devid;
            public string UserPwd;
            public string RootPwd;
            public bool Encrypted;
            public DateTime Clock;
        }

        private readonly Dictionary<string, Disk> disks = new Dictionary<string, Disk>();
        private readonly Dictionary<int, _DUSB_OCXEvents> sinks = new Dictionary<int, _DUSB_OCXEvents>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private string root;
        private int nextCookie = 1;
        #endregion

        public USB_OCXStandIn()
        {
            timer.Interval = 1000;
            timer.Tick += delegate { Scan(); };
        }

        #region 设备监视
        public void QUAMEMEXInit()
        {
            root = Path.GetFullPath(Environment.GetEnvironmentVariable("USBOCX_ROOT") ?? "usb");
            Directory.CreateDirectory(root);
            timer.Start();
        }

        public void QUAMEMEXExit()
        {
            timer.Stop();
        }

        /// <summary>
        /// 新出现的文件夹引发 UsbIn，消失的引发 UsbOut
        /// </summary>
        private void Scan()
        {
            List<string> present = new List<string>(Directory.GetDirectories(root));
            foreach (string diskname in new List<string>(disks.Keys))
            {
                if (!present.Contains(diskname))
                {
                    int devid = disks[diskname].Devid;
                    disks.Remove(diskname);
                    Raise(sink => sink.UsbOut(diskname, devid));
                }
            }
            foreach (string diskname in present)
            {
                if (!disks.ContainsKey(diskname))
                {
                    int devid;
                    int.TryParse(Path.GetFileName(diskname), out devid);
                    disks[diskname] = new Disk { Devid = devid };
                    Raise(sink => sink.UsbIn(diskname, devid));
                }
            }
        }

        /// <summary>
        /// 对注册的接收器的副本逐个回调，处理程序可以在回调中断开连接
        /// </summary>
        private void Raise(Action<_DUSB_OCXEvents> call)
        {
            foreach (_DUSB_OCXEvents sink in new List<_DUSB_OCXEvents>(sinks.Values))
            {
                call(sink);
            }
        }

        /// <summary>
        /// 磁盘存在且设备编号相符时返回该磁盘，否则返回 null
        /// </summary>
        private Disk Find(string diskname, int devid)
        {
            Disk disk;
            return disks.TryGetValue(diskname, out disk) && disk.Devid == devid ? disk : null;
        }
        #endregion

        #region 控件方法
        public int SetDeviceInfo(string diskname, int devid, string pwd)
        {
            Disk disk;
            if (!disks.TryGetValue(diskname, out disk)) return -1;
            disk.Devid = devid;
            disk.UserPwd = pwd;
            return 0;
        }

        public int Encrypt(string diskname, int devid, string pwd)
        {
            Disk disk = Find(diskname, devid);
            int result = disk == null ? -1 : disk.UserPwd != pwd ? 1 : 0;
            if (result == 0) disk.Encrypted = true;
            Raise(sink => sink.EncryptReport(diskname, devid, result));
            return result;
        }

        public int GetDevidFromDisk(string diskname)
        {
            Disk disk;
            return disks.TryGetValue(diskname, out disk) ? disk.Devid : -1;
        }

        public string GetDiskFromDevid(int devid)
        {
            foreach (KeyValuePair<string, Disk> pair in disks)
            {
                if (pair.Value.Devid == devid) return pair.Key;
            }
            return "";
        }

        public int EncryptRoot(string diskname, int devid, string rootpwd)
        {
            Disk disk = Find(diskname, devid);
            if (disk == null) return -1;
            disk.RootPwd = rootpwd;
            return 0;
        }

        public int ResetUserPwd(string diskname, int devid, string rootpwd, string newuserpwd)
        {
            Disk disk = Find(diskname, devid);
            if (disk == null) return -1;
            if (disk.RootPwd != rootpwd) return 1;
            disk.UserPwd = newuserpwd;
            return 0;
        }

        public int SetDateTime(string diskname, int devid, string date, string time)
        {
            Disk disk = Find(diskname, devid);
            DateTime clock;
            if (disk == null || !DateTime.TryParseExact(date + " " + time, "yyyy-MM-dd HH:mm:ss",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out clock)) return -1;
            disk.Clock = clock;
            return 0;
        }

        public void AboutBox()
        {
            Console.WriteLine("USB_OCX 替身：USBOCX_ROOT 中的文件夹充当插入的设备");
        }
        #endregion

        #region 连接点
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            // An unknown interface gives a null connection point here. A COM container returns
            // CONNECT_E_NOCONNECTION, which interop turns into a COMException.
            ppCP = riid == typeof(_DUSB_OCXEvents).GUID ? this : null;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = nextCookie++;
            // The sink is cast directly, so one lacking the event interface throws
            // InvalidCastException, not COM's CONNECT_E_CANNOTCONNECT.
            sinks.Add(pdwCookie, (_DUSB_OCXEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown cookie is silently ignored, while a COM connection point reports
            // CONNECT_E_NOCONNECTION.
            sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // This and the three members below only throw NotImplementedException, unlike a COM
            // connection point, which answers them.
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
