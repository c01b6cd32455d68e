using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QUAMEMEX.Framework.EES.View.Collector;
using Xunit;

namespace QUAMEMEX.Framework.EES.Tests
{
    /// <summary>
    /// Program.Main 读取配置，显示以 SystemName 为标题的 FrmMain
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

        [Fact]
        public void UnhandledErrorOnTheWindowIsLoggedAndShown()
        {
            Environment.SetEnvironmentVariable("USBOCX_ROOT", TestHelper.NewFolder());
            Assert.Equal("错误", RunMain("9000", "窗体上的未处理异常"));
            Assert.Contains("窗体上的未处理异常", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Collector.log")));
        }

        /// <summary>
        /// 在使用自己配置文件的应用程序域中运行 Main，给出 error 时在窗体上抛出该异常
        /// </summary>
        private static string RunMain(string port, string error = null)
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
                    typeof(MainRunner).FullName)).Run(error);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public class MainRunner : MarshalByRefObject
        {
            /// <summary>
            /// 运行 Main，窗体空闲时（先抛出 error）记下最先关闭的窗体的标题，逐个关闭最上面的窗体
            /// </summary>
            public string Run(string error)
            {
                string title = null;
                Application.Idle += delegate
                {
                    if (Application.OpenForms.Count == 0)
                    {
                        return;
                    }
                    Form form = Application.OpenForms[Application.OpenForms.Count - 1];
                    if (error != null)
                    {
                        string thrown = error;
                        error = null;
                        form.Paint += delegate { throw new InvalidOperationException(thrown); };
                        form.Refresh();
                        return;
                    }
                    title = title ?? form.Text;
                    form.Close();
                };
                typeof(FrmMain).Assembly.GetType("QUAMEMEX.Framework.EES.Start.Collector.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                return title;
            }
        }
    }
}
