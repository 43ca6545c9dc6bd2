/*
 * Wraps a COM equation-editor control in a Windows Forms AxHost so managed code can call it.
 * AttachInterfaces casts the hosted control to its dispatch interface and stores it in ocx. Each
 * of the five forwarding methods checks ocx and then passes the call on, converting COM pictures
 * and fonts to and from their System.Drawing types. CreateSink connects an event sink to the
 * control's connection point, and DetachSink disconnects it through the shared cookie. Exceptions
 * in these three hooks are swallowed, which leaves ocx or the cookie null.
 */
namespace AxMathematicalEquationEditor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// ActiveX hosting wrapper for the MathematicalEquationEditor.MEEClass coclass.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{15fe8faf-ea5d-4e73-986b-ca227a8cd465}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxMEE : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, and every forwarding method throws
        /// InvalidActiveXStateException while it is null.
        /// </summary>
        private MathematicalEquationEditor.IMathEquationEditorDispatch ocx;
        
        private AxMEEEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Set by CreateSink and used by DetachSink; if CreateSink failed it stays null, and the
        /// resulting exception from Disconnect is caught.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The CLSID string handed to AxHost matches the class attribute and identifies the control
        /// to create.
        /// </summary>
        public AxMEE() : 
                base("15fe8faf-ea5d-4e73-986b-ca227a8cd465")
        {
        }
        
        public virtual System.Drawing.Image SetFormula(ref string sFormula, ref float sVisualCode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFormula", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both arguments are passed by ref, so values the control writes back reach the
            // caller; the returned StdPicture is converted to an Image.
            stdole.StdPicture p = ocx.SetFormula(ref sFormula, ref sVisualCode);
            return System.Windows.Forms.AxHost.GetPictureFromIPicture(p);
        }
        
        public virtual void SetMathFont(ref System.Drawing.Font fFont)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMathFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The managed font goes in as an OLE font, and the possibly updated OLE font is
            // converted back into fFont after the call.
            stdole.StdFont p = ((stdole.StdFont)(System.Windows.Forms.AxHost.GetIFontFromFont(fFont)));
            ocx.SetMathFont(ref p);
            fFont = System.Windows.Forms.AxHost.GetFontFromIFont(p);
        }
        
        public virtual void SetMathColor(ref int iColor)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMathColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The color travels as a plain int and comes back through ref if the control changes
            // it.
            ocx.SetMathColor(ref iColor);
        }
        
        public virtual void SetMathBackColor(ref int iColor)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMathBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetMathBackColor(ref iColor);
        }
        
        public virtual object About()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("About", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object RetVal = this.ocx.About();
            return RetVal;
        }
        
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxMEEEventMulticaster(this);
                // Registers the multicaster on the __MEE source interface; the cookie is kept so
                // the connection can be undone later.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MathematicalEquationEditor.__MEE));
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((MathematicalEquationEditor.IMathEquationEditorDispatch)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
    

    /// <summary>
    ///Provides a managed event caller to managed code. Use this class to consume events from the unmanaged ActiveX control. This class is required because the ActiveX control does not support managed events. </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxMEEEventMulticaster : MathematicalEquationEditor.__MEE {
        
        /// <summary>
        /// Back-reference to the hosting AxMEE that created this sink.
        /// </summary>
        private AxMEE parent;
        
        public AxMEEEventMulticaster(AxMEE parent)
        {
            this.parent = parent;
        }
    }
}
