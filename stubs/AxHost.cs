// 替身：ActiveX 宿主 System.Windows.Forms.AxHost。
// Mono 的 AxHost 在 GetOcx、ConnectionPointCookie、SetVisibleCore 和 OnHandleCreated 中抛出
// NotImplementedException，含 AxUSB_OCX 的窗体在 Mono 下无法显示；没有 ActiveX 宿主的系统上
// 这个类编入 AxInterop.USB_OCXLib（编译器警告 CS0436 并使用它），只有包装类用到的成员。
using System.Runtime.InteropServices.ComTypes;

namespace System.Windows.Forms
{
    public class AxHost : Control
    {
        #region 字段
        private readonly Guid clsid;
        private object ocx;
        #endregion

        /// <summary>
        /// 记下控件的 CLSID，控件在句柄创建时才生成
        /// </summary>
        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        protected delegate void AboutBoxDelegate();

        /// <summary>
        /// 设计器的“关于”对话框，这里没有设计器，不做任何事
        /// </summary>
        protected void SetAboutBoxDelegate(AboutBoxDelegate d)
        {
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        /// <summary>
        /// 控件对象，句柄创建前为 null
        /// </summary>
        public object GetOcx()
        {
            return ocx;
        }

        /// <summary>
        /// 按 CLSID 在本程序集中找出控件类（非 ComImport）并生成，再连接接口和事件
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // AxHost creates the control through COM from its registered CLSID. This stub instead
            // searches its own assembly for a non-imported class with that GUID; with no match,
            // ocx stays null.
            base.OnHandleCreated(e);
            if (ocx == null)
            {
                foreach (Type type in typeof(AxHost).Assembly.GetTypes())
                {
                    if (type.GUID == clsid && !type.IsImport)
                    {
                        ocx = Activator.CreateInstance(type);
                    }
                }
            }
            AttachInterfaces();
            CreateSink();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            DetachSink();
            base.OnHandleDestroyed(e);
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            /// <summary>
            /// The CLSID is dropped here, whereas the library attribute keeps it in its Value
            /// property.
            /// </summary>
            public ClsidAttribute(string clsid)
            {
            }
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke
        }

        /// <summary>
        /// 控件尚未生成时调用其方法
        /// </summary>
        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base("ActiveX 控件尚未生成，不能调用 " + name)
            {
            }
        }

        /// <summary>
        /// 通过 IConnectionPointContainer 找到事件接口的连接点并注册接收器
        /// </summary>
        public class ConnectionPointCookie
        {
            private readonly IConnectionPoint connectionPoint;
            private readonly int cookie;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                Guid iid = eventInterface.GUID;
                ((IConnectionPointContainer)source).FindConnectionPoint(ref iid, out connectionPoint);
                connectionPoint.Advise(sink, out cookie);
            }

            public void Disconnect()
            {
                connectionPoint.Unadvise(cookie);
            }
        }
    }
}
