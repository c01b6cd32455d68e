/*
 * Declares managed bindings for a COM ActiveX control. The dispatch interface _DUSB_OCX and the
 * coclass USB_OCXClass forward calls such as SetDeviceInfo, Encrypt and GetDiskFromDevid to the
 * control by DispId, and _DUSB_OCXEvents describes the three callbacks the control raises. When
 * managed code subscribes to UsbIn, EncryptReport or UsbOut, the ComEventInterface attribute
 * routes the add or remove to _DUSB_OCXEvents_EventProvider. The provider looks up the control's
 * connection point on first use, advises one _DUSB_OCXEvents_SinkHelper per subscription and keeps
 * its cookie for the later Unadvise. The control then calls the sink's methods, and each forwards
 * to the one delegate stored for that subscription.
 */
namespace USB_OCXLib {
    /// <summary>
    /// Wrapper class for SinkHelper.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DUSB_OCXEvents_SinkHelper : USB_OCXLib._DUSB_OCXEvents {
        
        /// <summary>
        /// DispId 1 - delegate.
        /// </summary>
        public _DUSB_OCXEvents_UsbInEventHandler m_UsbInDelegate;
        
        /// <summary>
        /// DispId 2 - delegate.
        /// </summary>
        public _DUSB_OCXEvents_EncryptReportEventHandler m_EncryptReportDelegate;
        
        /// <summary>
        /// DispId 3 - delegate.
        /// </summary>
        public _DUSB_OCXEvents_UsbOutEventHandler m_UsbOutDelegate;
        
        /// <summary>
        /// Cookie written by IConnectionPoint.Advise to identify this sink's connection. It stays 0
        /// until Advise fills it, and the remove_ methods pass it back to Unadvise to disconnect
        /// exactly this helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the control through _DUSB_OCXEvents when DispId 1 fires. Every helper is
        /// advised on the same connection point, so the control calls all three methods on every
        /// helper, whichever event it was created for.
        /// </summary>
        public void UsbIn(string diskname, int devid) {
            // Each helper holds just the one delegate its add_ method assigned. A helper made for
            // EncryptReport or UsbOut has this field null, so the UsbIn callback is dropped here
            // instead of reaching the wrong subscriber.
            if ((this.m_UsbInDelegate != null)) {
                this.m_UsbInDelegate(diskname, devid);
                return;
            }
        }
        
        /// <summary>
        /// DispId 2 callback. It passes diskname, devid and result unchanged to the EncryptReport
        /// subscriber; result is whatever integer the control reports.
        /// </summary>
        public void EncryptReport(string diskname, int devid, int result) {
            // Null on helpers created for UsbIn or UsbOut, so those helpers ignore this callback.
            if ((this.m_EncryptReportDelegate != null)) {
                this.m_EncryptReportDelegate(diskname, devid, result);
                return;
            }
        }
        
        /// <summary>
        /// DispId 3 callback, forwarding diskname and devid to the UsbOut subscriber held by this
        /// helper.
        /// </summary>
        public void UsbOut(string diskname, int devid) {
            // Null on helpers created for the other two events, so only UsbOut subscriptions react
            // here.
            if ((this.m_UsbOutDelegate != null)) {
                this.m_UsbOutDelegate(diskname, devid);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, in practice the event provider, creates
        /// helpers. It starts with cookie 0 and no delegates. Any callback that arrives before the
        /// provider assigns a delegate (right after Advise) falls through the null checks and is
        /// lost.
        /// </summary>
        internal _DUSB_OCXEvents_SinkHelper() {
            m_dwCookie = 0;
            m_UsbInDelegate = null;
            m_EncryptReportDelegate = null;
            m_UsbOutDelegate = null;
        }
    }
    
    /// <summary>
    /// Wrapper class for event provider.
    /// </summary>
    internal sealed partial class _DUSB_OCXEvents_EventProvider : USB_OCXLib._DUSB_OCXEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The control object passed to the constructor, viewed as a connection-point container. It
        /// is used only by Init to find the event connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Live helpers, one per subscription of any of the three events, in subscription order. It
        /// is null before the first add and again after the last remove releases the connection
        /// point.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for _DUSB_OCXEvents. Null means not yet found, or released after the
        /// last unsubscribe; every add_ method tests this null to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Lazy setup, called only from the add_ methods while they hold the lock. It obtains the
        /// connection point first and then starts an empty helper list, so both fields come into
        /// use together.
        /// </summary>
        private void Init() {
            // typeof(...).GUID reads the interface's GuidAttribute, which gives the IID the
            // container expects for this event interface.
            System.Guid tmpIID = typeof(USB_OCXLib._DUSB_OCXEvents).GUID;
            // Looks up the sink interface on the control and stores the result directly in the
            // field through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out m_ConnectionPoint);
            // A new list each time, since remove_ sets the field to null when the last helper
            // goes.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Runs when managed code does UsbIn += handler. Each call creates and advises a fresh
        /// helper, so adding the same handler twice makes two connections, and the handler runs
        /// twice per event. lock(this) serializes it with every other add_ and remove_ on this
        /// provider.
        /// </summary>
        public void add_UsbIn(_DUSB_OCXEvents_UsbInEventHandler handler) {
            lock(this) {
                // The first subscription to any of the three events sets up the shared connection
                // point and list; later adds reuse them.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DUSB_OCXEvents_SinkHelper tmpSinkHelper = new _DUSB_OCXEvents_SinkHelper();
                // Advise hands the helper to the control as a sink and writes the cookie straight
                // into the helper's m_dwCookie.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
                // The delegate is attached only after Advise succeeds. If Advise throws, the
                // helper is never stored and the handler is not registered.
                tmpSinkHelper.m_UsbInDelegate = handler;
                // Recorded so remove_UsbIn can later find this helper by its delegate and Unadvise
                // it.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
        
        /// <summary>
        /// Runs on UsbIn -= handler. It scans the helpers in order and disconnects only the first
        /// whose UsbIn delegate Equals the handler, so a handler added twice needs two removals. An
        /// unknown handler, or a provider with no subscriptions, leaves everything unchanged.
        /// </summary>
        public void remove_UsbIn(_DUSB_OCXEvents_UsbInEventHandler handler) {
            lock(this) {
                // A null list means nothing is subscribed, so there is nothing to search or
                // release.
                if ((m_aEventSinkHelpers != null)) {
                    // Captured before any removal. It serves as the loop bound and as the
                    // pre-removal count for the last-subscriber check below.
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < tmpCount); index = (index + 1)) {
                        _DUSB_OCXEvents_SinkHelper tmpSinkHelper = ((_DUSB_OCXEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Helpers belonging to EncryptReport or UsbOut have no UsbIn delegate and
                        // are skipped.
                        if ((tmpSinkHelper.m_UsbInDelegate != null)) {
                            // Delegate equality matches the same method on the same target, so an
                            // equivalent new delegate instance passed to -= still finds the
                            // helper.
                            if ((tmpSinkHelper.m_UsbInDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // The stored cookie tells the control to stop calling this
                                // particular helper; the other helpers stay connected.
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // tmpCount is the count before RemoveAt, so 1 means the list is
                                // now empty. For example, with only one UsbIn helper the count is
                                // 1: it is removed, the connection point is released and both
                                // fields are nulled, so the next add_ runs Init again. With a
                                // UsbIn and a UsbOut helper (count 2), removing UsbIn keeps the
                                // connection point for UsbOut.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // After RemoveAt the later items have shifted down one index and
                                // tmpCount is stale. Stopping at the first match keeps the loop
                                // from reading past the end of the shortened list.
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same sequence as add_UsbIn, but the new helper carries only an EncryptReport delegate,
        /// so it acts on DispId 2 callbacks alone. It also performs Init if no subscription of any
        /// kind exists yet.
        /// </summary>
        public void add_EncryptReport(_DUSB_OCXEvents_EncryptReportEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DUSB_OCXEvents_SinkHelper tmpSinkHelper = new _DUSB_OCXEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
                // Set after Advise, as with UsbIn; callbacks arriving in between find the field
                // null and are dropped.
                tmpSinkHelper.m_EncryptReportDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
        
        /// <summary>
        /// Mirrors remove_UsbIn for EncryptReport handlers. It removes only the first helper whose
        /// EncryptReport delegate Equals the handler, and does nothing when the list is null or no
        /// helper matches.
        /// </summary>
        public void remove_EncryptReport(_DUSB_OCXEvents_EncryptReportEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < tmpCount); index = (index + 1)) {
                        _DUSB_OCXEvents_SinkHelper tmpSinkHelper = ((_DUSB_OCXEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Helpers made for UsbIn or UsbOut have a null EncryptReport delegate and
                        // are passed over.
                        if ((tmpSinkHelper.m_EncryptReportDelegate != null)) {
                            if ((tmpSinkHelper.m_EncryptReportDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The count covers helpers of all three events. So, for example,
                                // with one EncryptReport helper and two UsbIn helpers (count 3),
                                // removing the EncryptReport handler keeps the shared connection
                                // point alive.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stop after the first match, because the indexes after RemoveAt
                                // no longer line up with tmpCount.
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same sequence as add_UsbIn, storing a UsbOut delegate, so the helper reacts only to
        /// DispId 3 callbacks.
        /// </summary>
        public void add_UsbOut(_DUSB_OCXEvents_UsbOutEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DUSB_OCXEvents_SinkHelper tmpSinkHelper = new _DUSB_OCXEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
                // Attached after Advise, so a UsbOut event raised during Advise reaches no
                // handler.
                tmpSinkHelper.m_UsbOutDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
        
        /// <summary>
        /// Mirrors remove_UsbIn for UsbOut handlers. It disconnects the first helper whose UsbOut
        /// delegate Equals the handler and tears down the connection point when that was the only
        /// helper of any kind.
        /// </summary>
        public void remove_UsbOut(_DUSB_OCXEvents_UsbOutEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers != null)) {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < tmpCount); index = (index + 1)) {
                        _DUSB_OCXEvents_SinkHelper tmpSinkHelper = ((_DUSB_OCXEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Helpers for the other two events keep this delegate null and are
                        // skipped.
                        if ((tmpSinkHelper.m_UsbOutDelegate != null)) {
                            if ((tmpSinkHelper.m_UsbOutDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // tmpCount holds the count before RemoveAt, so this branch runs
                                // only when the removed helper was the last one in the shared
                                // list.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The break prevents indexing past the list after RemoveAt has
                                // shortened it.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Receives the control object. The cast to IConnectionPointContainer asks the COM object
        /// for that interface and throws InvalidCastException if it is not supported. The
        /// connection point lookup waits until the first add_ call.
        /// </summary>
        public _DUSB_OCXEvents_EventProvider(object aContainer) : base() {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(aContainer));
        }

        /// <summary>
        /// Runs the provider's Finalize cleanup directly. SuppressFinalize then keeps the garbage
        /// collector from running it a second time for this object.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Managed coclass for the control. The Guid attribute is the class ID used when it is
    /// instantiated, and FControl marks it as an ActiveX control. The methods are extern
    /// InternalCall, so the runtime dispatches each call to the control by its DispId. Integer
    /// results come back unchanged, with their meaning set by the control. ComSourceInterfaces
    /// names _DUSB_OCXEvents as the interface the control raises events on.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("USB_OCXLib._DUSB_OCXEvents\0\0")]
    [System.Runtime.InteropServices.Guid("804132E1-0985-4DCD-A1FD-62682614C832")]
    public class USB_OCXClass : USB_OCXLib._DUSB_OCX, USB_OCXLib.USB_OCX, USB_OCXLib._DUSB_OCXEvents_Event {
        
        /// <summary>
        /// DispId 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int SetDeviceInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd);
        
        /// <summary>
        /// DispId 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern int Encrypt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd);
        
        /// <summary>
        /// DispId 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int GetDevidFromDisk([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname);
        
        /// <summary>
        /// DispId 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDiskFromDevid([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid);
        
        /// <summary>
        /// DispId 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void QUAMEMEXInit();
        
        /// <summary>
        /// DispId 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void QUAMEMEXExit();
        
        /// <summary>
        /// DispId 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int EncryptRoot([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string rootpwd);
        
        /// <summary>
        /// DispId 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern int ResetUserPwd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string rootpwd, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newuserpwd);
        
        /// <summary>
        /// DispId 9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern int SetDateTime([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string date, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string time);
        
        /// <summary>
        /// DispId -552.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Extern event whose add and remove the runtime routes, through the _DUSB_OCXEvents_Event
        /// mapping, to the provider's add_UsbIn and remove_UsbIn. Handlers receive diskname and
        /// devid.
        /// </summary>
        public virtual extern event _DUSB_OCXEvents_UsbInEventHandler UsbIn;
        
        /// <summary>
        /// Routed to add_EncryptReport and remove_EncryptReport. Handlers receive diskname, devid
        /// and the control's integer result.
        /// </summary>
        public virtual extern event _DUSB_OCXEvents_EncryptReportEventHandler EncryptReport;
        
        /// <summary>
        /// Routed to add_UsbOut and remove_UsbOut, with the same diskname and devid arguments as
        /// UsbIn.
        /// </summary>
        public virtual extern event _DUSB_OCXEvents_UsbOutEventHandler UsbOut;
    }
    
    /// <summary>
    /// Coclass interface USB_OCXLib.USB_OCX
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("463A2B8D-BB9C-45CA-8892-1123AA12482D")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(USB_OCXClass))]
    public interface USB_OCX : USB_OCXLib._DUSB_OCX, USB_OCXLib._DUSB_OCXEvents_Event {
    }
    
    /// <summary>
    /// Event interface USB_OCXLib._DUSB_OCXEvents_Event
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(USB_OCXLib._DUSB_OCXEvents), typeof(USB_OCXLib._DUSB_OCXEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _DUSB_OCXEvents_Event {
        
        /// <summary>
        /// The ComEventInterface attribute on this interface pairs it with _DUSB_OCXEvents and the
        /// event provider. Subscribing to UsbIn through any of these interfaces therefore ends in
        /// the provider's add_ and remove_ methods of the same name, driven by DispId 1.
        /// </summary>
        event _DUSB_OCXEvents_UsbInEventHandler UsbIn;
        
        /// <summary>
        /// Maps to DispId 2 of _DUSB_OCXEvents; subscribing goes through add_EncryptReport and
        /// remove_EncryptReport.
        /// </summary>
        event _DUSB_OCXEvents_EncryptReportEventHandler EncryptReport;
        
        /// <summary>
        /// Maps to DispId 3 of _DUSB_OCXEvents; subscribing goes through add_UsbOut and
        /// remove_UsbOut.
        /// </summary>
        event _DUSB_OCXEvents_UsbOutEventHandler UsbOut;
    }
    
    /// <summary>
    /// Interface USB_OCXLib._DUSB_OCX
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.GuidAttribute("463A2B8D-BB9C-45CA-8892-1123AA12482D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DUSB_OCX {
        
        /// <summary>
        /// DispId 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int SetDeviceInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd);
        
        /// <summary>
        /// DispId 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Encrypt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd);
        
        /// <summary>
        /// DispId 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int GetDevidFromDisk([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname);
        
        /// <summary>
        /// DispId 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetDiskFromDevid([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid);
        
        /// <summary>
        /// DispId 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void QUAMEMEXInit();
        
        /// <summary>
        /// DispId 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void QUAMEMEXExit();
        
        /// <summary>
        /// DispId 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int EncryptRoot([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string rootpwd);
        
        /// <summary>
        /// DispId 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResetUserPwd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string rootpwd, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newuserpwd);
        
        /// <summary>
        /// DispId 9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int SetDateTime([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string date, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string time);
        
        /// <summary>
        /// DispId -552.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
    }
    
    /// <summary>
    /// Interface USB_OCXLib._DUSB_OCXEvents
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("229D5523-79D6-4C97-9A41-509615659057")]
    public interface _DUSB_OCXEvents {
        
        /// <summary>
        /// DispId 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void UsbIn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid);
        
        /// <summary>
        /// DispId 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void EncryptReport([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int result);
        
        /// <summary>
        /// DispId 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void UsbOut([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid);
    }
    
    /// <summary>
    /// DUSB_OCXEvents_EncryptReportEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DUSB_OCXEvents_EncryptReportEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int result);
    
    /// <summary>
    /// DUSB_OCXEvents_UsbInEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DUSB_OCXEvents_UsbInEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid);
    
    /// <summary>
    /// DUSB_OCXEvents_UsbOutEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DUSB_OCXEvents_UsbOutEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string diskname, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int devid);
}
