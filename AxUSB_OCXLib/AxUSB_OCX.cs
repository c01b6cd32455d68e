using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AxUSB_OCXLib {
	 [DesignTimeVisibleAttribute(true)]
	 [DefaultEvent("UsbIn")]
	[AxHost.ClsidAttribute("{804132e1-0985-4dcd-a1fd-62682614c832}")]
	public class AxUSB_OCX : AxHost {
		/// <summary>
		/// The CLSID string must match the ClsidAttribute above, or the host creates a different
		/// control. The about-box delegate lets the designer show the control's own About dialog.
		/// </summary>
		public AxUSB_OCX() : base("804132e1-0985-4dcd-a1fd-62682614c832") { 
		      SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}
		USB_OCXLib._DUSB_OCX ocx;
		AxUSB_OCXEventMulticaster eventMulticaster;
		event _DUSB_OCXEvents_UsbInEventHandler UsbInEvent;
		event _DUSB_OCXEvents_EncryptReportEventHandler EncryptReportEvent;
		event _DUSB_OCXEvents_UsbOutEventHandler UsbOutEvent;
		public event _DUSB_OCXEvents_UsbInEventHandler UsbIn {
   			// The add and remove accessors are Synchronized, so they lock on this instance and
   			// concurrent subscriptions cannot lose a handler. Raising the event takes no such
   			// lock.
   			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
                UsbInEvent += value;
			}
   			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove {
                UsbInEvent -= value;
   			}
		}
		public event _DUSB_OCXEvents_EncryptReportEventHandler EncryptReport {
   			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
                EncryptReportEvent += value;
			}
   			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove {
                EncryptReportEvent -= value;
   			}
		}
		public event _DUSB_OCXEvents_UsbOutEventHandler UsbOut {
   			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
                UsbOutEvent += value;
			}
   			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove {
                UsbOutEvent -= value;
   			}
		}
		/// <summary>
		/// Each method forwards to the COM control and returns its int result unchanged. No code
		/// here interprets that number, so callers must know its meaning.
		/// </summary>
		public virtual int SetDeviceInfo(string diskname, int devid, string pwd) {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetDeviceInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetDeviceInfo(diskname, devid, pwd);
		}
		public virtual int Encrypt(string diskname, int devid, string pwd) {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("Encrypt", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.Encrypt(diskname, devid, pwd);
		}
		public virtual int GetDevidFromDisk(string diskname) {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetDevidFromDisk", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetDevidFromDisk(diskname);
		}
		public virtual string GetDiskFromDevid(int devid) {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetDiskFromDevid", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetDiskFromDevid(devid);
		}
		public virtual void QUAMEMEXInit() {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("QUAMEMEXInit", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.QUAMEMEXInit();
		}
		public virtual void QUAMEMEXExit() {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("QUAMEMEXExit", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.QUAMEMEXExit();
		}
		public virtual int EncryptRoot(string diskname, int devid, string rootpwd) {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EncryptRoot", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.EncryptRoot(diskname, devid, rootpwd);
		}
		public virtual int ResetUserPwd(string diskname, int devid, string rootpwd, string newuserpwd) {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ResetUserPwd", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ResetUserPwd(diskname, devid, rootpwd, newuserpwd);
		}
		public virtual int SetDateTime(string diskname, int devid, string date, string time) {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetDateTime", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetDateTime(diskname, devid, date, time);
		}
 		public virtual void AboutBox() {
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}
		/// <summary>
		/// The cookie is set only when CreateSink succeeds. If it stays null, the Disconnect call
		/// in DetachSink throws and that exception is swallowed.
		/// </summary>
		AxHost.ConnectionPointCookie cookie;
		protected override void CreateSink() {
			try {
				eventMulticaster = new AxUSB_OCXEventMulticaster(this);
				// The multicaster is registered as the COM sink for _DUSB_OCXEvents. The control's
				// callbacks reach the public events only through this connection, and any failure
				// to connect is swallowed, so the events simply never fire.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(USB_OCXLib._DUSB_OCXEvents));
			}
			catch(Exception) {
			}
		}
		protected override void DetachSink() {
			try {
				cookie.Disconnect();
			}
			catch(Exception) {
			}
		}
		protected override void AttachInterfaces() {
			try {
				// Every wrapper method checks ocx for null. If GetOcx fails, the exception is
				// swallowed, and each later call throws InvalidActiveXStateException instead of
				// failing here.
				ocx = (USB_OCXLib._DUSB_OCX)GetOcx();
			}
			catch(Exception) {
			}
		}
		/// <summary>
		/// These are internal so that only the multicaster in this assembly can raise the public
		/// events.
		/// </summary>
		internal void RaiseOnUsbIn(object sender, _DUSB_OCXEvents_UsbInEvent e) {
			// With no subscribers the delegate is null and the event is dropped. The field is read
			// twice, so an unsubscribe between the null check and the call on another thread could
			// still pass null.
			if (UsbInEvent  != null) 
			   UsbInEvent(sender, e);
		}
		internal void RaiseOnEncryptReport(object sender, _DUSB_OCXEvents_EncryptReportEvent e) {
			if (EncryptReportEvent  != null) 
			   EncryptReportEvent(sender, e);
		}
		internal void RaiseOnUsbOut(object sender, _DUSB_OCXEvents_UsbOutEvent e) {
			if (UsbOutEvent  != null) 
			   UsbOutEvent(sender, e);
		}
	}
	public class _DUSB_OCXEvents_UsbInEvent {
		public string diskname;
		public int devid;
		public _DUSB_OCXEvents_UsbInEvent(string diskname, int devid) {
			this.diskname = diskname;
			this.devid = devid;
		}
	}
	public class _DUSB_OCXEvents_EncryptReportEvent {
		public string diskname;
		public int devid;
		public int result;
		public _DUSB_OCXEvents_EncryptReportEvent(string diskname, int devid, int result) {
			this.diskname = diskname;
			this.devid = devid;
			this.result = result;
		}
	}
	public class _DUSB_OCXEvents_UsbOutEvent {
		public string diskname;
		public int devid;
		public _DUSB_OCXEvents_UsbOutEvent(string diskname, int devid) {
			this.diskname = diskname;
			this.devid = devid;
		}
	}
	 [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxUSB_OCXEventMulticaster : USB_OCXLib._DUSB_OCXEvents {
		AxUSB_OCX parent;
		public AxUSB_OCXEventMulticaster(AxUSB_OCX parent) {
			this.parent = parent;
		} 
		public virtual void UsbIn(string diskname,int devid){
			parent.RaiseOnUsbIn(parent, new _DUSB_OCXEvents_UsbInEvent(diskname, devid));
		}
		public virtual void EncryptReport(string diskname,int devid,int result){
			parent.RaiseOnEncryptReport(parent, new _DUSB_OCXEvents_EncryptReportEvent(diskname, devid, result));
		}
		public virtual void UsbOut(string diskname,int devid){
			parent.RaiseOnUsbOut(parent, new _DUSB_OCXEvents_UsbOutEvent(diskname, devid));
		}
	}
	public delegate void _DUSB_OCXEvents_UsbInEventHandler(object sender, _DUSB_OCXEvents_UsbInEvent e);
	public delegate void _DUSB_OCXEvents_EncryptReportEventHandler(object sender, _DUSB_OCXEvents_EncryptReportEvent e);
	public delegate void _DUSB_OCXEvents_UsbOutEventHandler(object sender, _DUSB_OCXEvents_UsbOutEvent e);
}
