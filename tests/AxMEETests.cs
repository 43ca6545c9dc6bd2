/*
 * Tests the editor wrapper and its COM event plumbing without a live ActiveX control. One test
 * expects every wrapper call to throw before the control exists. The other builds the event
 * provider against a fake connection-point container and checks which interface it requests.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxMathematicalEquationEditor;
using MathematicalEquationEditor;
using Xunit;

public class AxMEETests
{
    [Fact]
    public void EveryCallBeforeTheActiveXPartIsCreatedThrows()
    {
        // The editor is never placed on a form, so its ActiveX part is never created.
        using (var editor = new AxMEE())
        {
            string formula = "x^2";
            float visualCode = 0;
            Font font = SystemFonts.DefaultFont;
            int color = 0;
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => editor.SetFormula(ref formula, ref visualCode));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => editor.SetMathFont(ref font));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => editor.SetMathColor(ref color));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => editor.SetMathBackColor(ref color));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => editor.About());
        }
    }
}

public class EventProviderTests
{
    /// <summary>
    /// Acts as both the container and its own connection point: FindConnectionPoint records the
    /// requested interface ID and hands back itself, and GetConnectionInterface reports that ID
    /// back.
    /// </summary>
    private class Container : IConnectionPointContainer, IConnectionPoint
    {
        public Guid Asked;
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { this.Asked = riid; ppCP = this; }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void GetConnectionInterface(out Guid pIID) { pIID = this.Asked; }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
        public void Advise(object pUnkSink, out int pdwCookie) { throw new NotSupportedException(); }
        public void Unadvise(int dwCookie) { throw new NotSupportedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
    }

    [Fact]
    public void ProviderFindsTheSourceInterfaceAndDisposes()
    {
        var attribute = typeof(__MEE_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        var container = new Container();
        // The provider type comes from the event interface's attribute and is built around the
        // fake container.
        var provider = (IDisposable)Activator.CreateInstance(attribute.EventProvider, container);
        // Init is non-public, so reflection calls it to make the provider look up its connection
        // point.
        attribute.EventProvider.GetMethod("Init", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(provider, null);
        // The interface asked for must be the source interface __MEE.
        Assert.Equal(typeof(__MEE).GUID, container.Asked);
        provider.Dispose();
    }
}
