using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QUAMEMEX.Framework.EES.View.Collector;
using Xunit;

namespace QUAMEMEX.Framework.EES.Tests
{
    /// <summary>
    /// 作业 1：Program.Main 读取配置，显示以 SystemName 为标题的 FrmMain
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void MainShowsFrmMainTitledSystemName()
        {
            Environment.SetEnvironmentVariable("USBOCX_ROOT", TestHelper.NewFolder());
            Assert.Equal("测试采集器", RunMain("9000"));
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => RunMain("九千"));
            Assert.IsType<FormatException>(e.InnerException);
        }

        /// <summary>
        /// 在使用自己配置文件的应用程序域中运行 Main
        /// </summary>
        private static string RunMain(string port)
        {
            string config = Path.Combine(TestHelper.NewFolder(), "Collector.config");
            File.WriteAllText(config, "<configuration><appSettings>"
                + "<add key='ServerIP' value='127.0.0.1'/><add key='ServerPort' value='" + port + "'/>"
                + "<add key='SystemName' value='测试采集器'/><add key='SavePath' value='Collected'/>"
                + "<add key='CompleteAutoDelete' value='false'/></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("Collector", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config
            });
            try
            {
                return ((MainRunner)domain.CreateInstanceAndUnwrap(typeof(MainRunner).Assembly.FullName,
                    typeof(MainRunner).FullName)).Run();
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public class MainRunner : MarshalByRefObject
        {
            /// <summary>
            /// 运行 Main，窗体空闲时记下 FrmMain 的标题并关闭它
            /// </summary>
            public string Run()
            {
                string title = null;
                Application.Idle += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        title = ((FrmMain)form).Text;
                        form.Close();
                        return;
                    }
                };
                typeof(FrmMain).Assembly.GetType("QUAMEMEX.Framework.EES.Start.Collector.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                return title;
            }
        }
    }
}
