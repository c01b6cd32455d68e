namespace USB_OCXLib {
    
    /// <summary>
    /// Wrapper class for event provider: the event interface members and the clean-up.
    /// </summary>
    internal sealed partial class _DUSB_OCXEvents_EventProvider {
        
        event _DUSB_OCXEvents_UsbInEventHandler USB_OCXLib._DUSB_OCXEvents_Event.UsbIn {
            add { add_UsbIn(value); }
            remove { remove_UsbIn(value); }
        }
        
        event _DUSB_OCXEvents_EncryptReportEventHandler USB_OCXLib._DUSB_OCXEvents_Event.EncryptReport {
            add { add_EncryptReport(value); }
            remove { remove_EncryptReport(value); }
        }
        
        event _DUSB_OCXEvents_UsbOutEventHandler USB_OCXLib._DUSB_OCXEvents_Event.UsbOut {
            add { add_UsbOut(value); }
            remove { remove_UsbOut(value); }
        }
        
        /// <summary>
        /// Called by Dispose. Under the lock, every listed sink is unadvised and the connection
        /// point released; both fields go back to null, so the next add runs Init again. Like any
        /// finalizer it throws nothing.
        /// </summary>
        public void Finalize() {
            lock(this) {
                try {
                    if ((m_ConnectionPoint != null)) {
                        foreach (_DUSB_OCXEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers) {
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception) {
                }
                finally {
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
