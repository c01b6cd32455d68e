/*
 * Starts the collector desktop app: it registers a UI-thread exception handler, loads server
 * address, port, system name, save path and auto-delete setting from app settings into a
 * ConfigParas, gives it to the main form and runs the message loop. The settings are loaded before
 * the form is created.
 */
using System;
using System.Windows.Forms;
using QUAMEMEX.Framework.Public.Other;
using System.Configuration;
using System.Threading;
using QUAMEMEX.Framework.Public.Log;

namespace QUAMEMEX.Framework.EES.Start.Collector
{
    static class Program
    {
        #region 字段
        private static QUAMEMEX.Framework.EES.View.Collector.FrmMain frmMain;
        private static ConfigParas configParas; 
        #endregion
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered before Application.Run so exceptions raised on the UI thread are logged
            // and shown instead of ending the process.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            InitPara();
            frmMain = new View.Collector.FrmMain();
            frmMain.ConfigParas = configParas;
            Application.Run(frmMain);
  
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private static void InitPara()
        {
            configParas = new ConfigParas();
            configParas.Ip = ConfigurationManager.AppSettings["ServerIP"];
            // int.Parse throws if ServerPort is missing or not numeric. This runs before
            // Application.Run, so the ThreadException handler does not catch it.
            configParas.Port = int.Parse(ConfigurationManager.AppSettings["ServerPort"]);
            configParas.SystemName = ConfigurationManager.AppSettings["SystemName"];
            configParas.SavePath = ConfigurationManager.AppSettings["SavePath"];
            // Stored as the raw string. A missing key yields null here.
            configParas.CompleteAutoDelete = ConfigurationManager.AppSettings["CompleteAutoDelete"];
        }

        /// <summary>  
        /// 未处理异常处理方式：记入日志并提示  
        /// </summary>  
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogHelper.WriteLog("未处理异常：" + e.Exception);
            // The user sees only the message, while the log line above keeps the full exception
            // text.
            MessageBox.Show(e.Exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        } 
    }
}
