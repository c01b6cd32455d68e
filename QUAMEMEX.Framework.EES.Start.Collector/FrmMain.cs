/*
 * Hosts the USB control wrapper in a window and lists devices in a ListView, one row per device
 * id. When the control reports a plugged-in disk, the handler copies every file from it into a
 * folder for that device under SavePath. If CompleteAutoDelete is set it deletes the originals,
 * then sends one line per saved file to the configured server over TCP and shows the file count.
 * Any exception shows in the row and goes to the log. ConfigParas must be assigned before Load,
 * which starts the control's monitoring; closing the form stops it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using AxUSB_OCXLib;
using QUAMEMEX.Framework.Public.Log;
using QUAMEMEX.Framework.Public.Other;

namespace QUAMEMEX.Framework.EES.View.Collector
{
    /// <summary>
    /// 采集器主窗体：每个插入的设备一行
    /// </summary>
    public class FrmMain : Form
    {
        #region 字段
        private AxUSB_OCX axUSB_OCX1;
        private ListView lvDevice;
        #endregion

        /// <summary>
        /// 配置参数，构造之后才设置，从 Load 起可用
        /// </summary>
        public ConfigParas ConfigParas { get; set; }

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 放置 USB 控件和设备列表
        /// </summary>
        private void InitializeComponent()
        {
            axUSB_OCX1 = new AxUSB_OCX();
            lvDevice = new ListView();
            SuspendLayout();
            axUSB_OCX1.Size = new Size(1, 1);
            axUSB_OCX1.UsbIn += new _DUSB_OCXEvents_UsbInEventHandler(axUSB_OCX1_UsbIn);
            axUSB_OCX1.UsbOut += new _DUSB_OCXEvents_UsbOutEventHandler(axUSB_OCX1_UsbOut);
            lvDevice.View = System.Windows.Forms.View.Details;
            lvDevice.Dock = DockStyle.Fill;
            lvDevice.FullRowSelect = true;
            lvDevice.Columns.Add("设备编号", 100);
            lvDevice.Columns.Add("盘符", 300);
            lvDevice.Columns.Add("状态", 200);
            ClientSize = new Size(620, 300);
            Controls.Add(lvDevice);
            Controls.Add(axUSB_OCX1);
            Load += new EventHandler(FrmMain_Load);
            FormClosed += new FormClosedEventHandler(FrmMain_FormClosed);
            ResumeLayout(false);
        }

        #region 事件
        private void FrmMain_Load(object sender, EventArgs e)
        {
            Text = ConfigParas.SystemName;
            axUSB_OCX1.QUAMEMEXInit();
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            axUSB_OCX1.QUAMEMEXExit();
        }

        /// <summary>
        /// 设备插入：采集其文件，失败时显示并记录原因
        /// </summary>
        private void axUSB_OCX1_UsbIn(object sender, _DUSB_OCXEvents_UsbInEvent e)
        {
            ListViewItem row = ShowState(e.devid, e.diskname, "采集中");
            try
            {
                // Collect returns how many files it found on the disk. This text is set only if
                // the copy, the optional delete and the server report all succeed.
                row.SubItems[2].Text = "已采集 " + Collect(e.diskname, e.devid) + " 个文件";
            }
            catch (Exception ex)
            {
                // Any failure lands here: a missing disk folder, a locked file or an unreachable
                // server. Files may already be copied, or deleted from the device, when the report
                // step fails.
                row.SubItems[2].Text = "采集失败：" + ex.Message;
                // The row shows only the message, while the log gets the whole exception text,
                // stack trace included.
                LogHelper.WriteLog("设备 " + e.devid + "（" + e.diskname + "）采集失败：" + ex);
            }
        }

        /// <summary>
        /// 设备拔出
        /// </summary>
        private void axUSB_OCX1_UsbOut(object sender, _DUSB_OCXEvents_UsbOutEvent e)
        {
            // The row is found by device id, so its disk column takes the name reported on
            // removal.
            ShowState(e.devid, e.diskname, "已移除");
        }
        #endregion

        /// <summary>
        /// 把设备上的全部文件（保留子目录）复制到 SavePath/设备编号，按设置从设备上删除，
        /// 再向服务器逐个报告：系统名称|设备编号|保存的完整路径|字节数
        /// </summary>
        private int Collect(string diskname, int devid)
        {
            // Example: SavePath "D:\data" and devid 5 give "D:\data\5". A relative SavePath is
            // resolved against the current working directory.
            string saveDir = Path.GetFullPath(Path.Combine(ConfigParas.SavePath, devid.ToString()));
            // Only files are listed, at any depth. Empty folders on the disk are not recreated.
            string[] files = Directory.GetFiles(diskname, "*", SearchOption.AllDirectories);
            string[] saved = new string[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                // Strips the disk prefix and any leading separator. For example, disk "E:" and
                // file "E:\rec\a.wav" give "rec\a.wav", saved as "D:\data\5\rec\a.wav". Without
                // the trim, a path starting with a separator would make Path.Combine drop saveDir.
                saved[i] = Path.Combine(saveDir, files[i].Substring(diskname.Length)
                    .TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(saved[i]));
                // Overwrites a copy saved when the same device was plugged in earlier.
                File.Copy(files[i], saved[i], true);
            }
            // Null or any value other than "true" keeps the files. A failed copy throws before
            // this point, so deletion happens only after every copy succeeded.
            if (string.Equals(ConfigParas.CompleteAutoDelete, "true", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string file in files)
                {
                    File.Delete(file);
                }
            }
            // The connection opens only after copying and deleting. The writer is disposed before
            // the client, which flushes the lines onto the stream.
            using (TcpClient client = new TcpClient(ConfigParas.Ip, ConfigParas.Port))
            using (StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)))
            {
                foreach (string file in saved)
                {
                    // The length is read from the saved copy because the device file may already
                    // be gone. Example line: "Sys|5|D:\data\5\rec\a.wav|1024".
                    writer.WriteLine(ConfigParas.SystemName + "|" + devid + "|" + file + "|" + new FileInfo(file).Length);
                }
            }
            return files.Length;
        }

        /// <summary>
        /// 更新设备的行，同一设备再次插入时沿用原来的行
        /// </summary>
        private ListViewItem ShowState(int devid, string diskname, string state)
        {
            string key = devid.ToString();
            // The key is the device id text, so two disks reporting the same id share one row.
            if (!lvDevice.Items.ContainsKey(key))
            {
                // The disk and state cells start empty and are filled just below.
                lvDevice.Items.Add(new ListViewItem(new string[] { key, "", "" }) { Name = key });
            }
            ListViewItem row = lvDevice.Items[key];
            row.SubItems[1].Text = diskname;
            row.SubItems[2].Text = state;
            return row;
        }
    }
}
