/*
 * Shows the wrapper throwing InvalidActiveXStateException before any control is attached, then
 * forwarding both property-page calls to a recording control written into its private ocx field by
 * reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using AxPropPageHostAxLib;
using PropPageHostAxLib;

static class Example {
    static void Main() {
        var host = new AxPropPageHostAxCtrl();
        try {
            host.InitializePropertyPage();
        }
        catch (AxHost.InvalidActiveXStateException e) {
            Console.WriteLine("Before a control is attached: " + e);
        }
        // The host's part, as AttachInterfaces would do it: Mono's AxHost can't create the control.
        var control = new PropPageHostAxCtrl();
        // Without this assignment, the two calls below would throw the same exception caught
        // above.
        typeof(AxPropPageHostAxCtrl).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(host, control);
        host.InitializePropertyPage();
        host.CreateAcceleratorTableOfPropertyPage();
        Console.WriteLine("The control received: " + string.Join(", ", control.Calls));
    }
}
