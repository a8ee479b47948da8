/*
 * Hosts a COM ActiveX control, identified by its CLSID, inside Windows Forms and exposes two of
 * its methods to managed callers. AxHost calls AttachInterfaces, which stores the control's
 * interface in ocx. It calls CreateSink to connect an event object through a connection point, and
 * DetachSink to disconnect it. Each public method throws InvalidActiveXStateException while ocx is
 * still null.
 */
namespace AxPropPageHostAxLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Support for binding the client to the ActiveX control.
    ///</summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{28801a0b-d151-42eb-8997-b1e35c877f32}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxPropPageHostAxCtrl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, and also if the cast fails.
        /// </summary>
        private PropPageHostAxLib.IPropPageHostAxCtrl ocx;
        
        private AxPropPageHostAxCtrlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Kept so that DetachSink can later disconnect the sink that CreateSink connected.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxPropPageHostAxCtrl() : 
                base("28801a0b-d151-42eb-8997-b1e35c877f32") {
        }
        
        /// <summary>
        /// Forwards the call to the control. The exception names this method as the member that was
        /// invoked while no interface was attached.
        /// </summary>
        public virtual void InitializePropertyPage() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitializePropertyPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InitializePropertyPage();
        }
        
        public virtual void CreateAcceleratorTableOfPropertyPage() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateAcceleratorTableOfPropertyPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CreateAcceleratorTableOfPropertyPage();
        }

        /// <summary>
        /// Failures are swallowed, so cookie can stay null. DetachSink's Disconnect then throws,
        /// which its own catch absorbs.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxPropPageHostAxCtrlEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PropPageHostAxLib._IPropPageHostAxCtrlEvents));
            }
            catch (System.Exception ) {
            }
        }

        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// If the cast fails, ocx keeps its previous value and the exception is discarded.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((PropPageHostAxLib.IPropPageHostAxCtrl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPropPageHostAxCtrlEventMulticaster : PropPageHostAxLib._IPropPageHostAxCtrlEvents {
        
        /// <summary>
        /// The host whose control raised the events.
        /// </summary>
        private AxPropPageHostAxCtrl parent;
        
        public AxPropPageHostAxCtrlEventMulticaster(AxPropPageHostAxCtrl parent) {
            this.parent = parent;
        }
    }
}
