/*
 * Checks three things about the wrapper: calls reach whatever object sits in its private ocx
 * field, they throw InvalidActiveXStateException when no control is there, and DetachSink does not
 * throw when there is no event sink. The nested Host subclass makes the protected AttachInterfaces
 * and DetachSink callable from the tests.
 */
using System.Reflection;
using System.Windows.Forms;
using AxPropPageHostAxLib;
using PropPageHostAxLib;
using Xunit;

public class AxPropPageHostAxCtrlTests {
    class Host : AxPropPageHostAxCtrl {
        public void Attach() { AttachInterfaces(); }
        public void Detach() { DetachSink(); }
    }

    [Fact]
    public void ForwardsEachCallToTheAttachedControl() {
        var host = new Host();
        var control = new PropPageHostAxCtrl();
        // What a successful AttachInterfaces leaves; Mono's AxHost can't create the control.
        typeof(AxPropPageHostAxCtrl).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(host, control);
        host.InitializePropertyPage();
        host.CreateAcceleratorTableOfPropertyPage();
        // The control records calls in sequence, so this also checks the order they were forwarded
        // in.
        Assert.Equal(new[] { "InitializePropertyPage", "CreateAcceleratorTableOfPropertyPage" }, control.Calls);
    }

    [Fact]
    public void ThrowsWithoutAnAttachedControl() {
        var host = new Host();
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => host.InitializePropertyPage());
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => host.CreateAcceleratorTableOfPropertyPage());
        // The calls still throw after AttachInterfaces, so attaching here leaves no usable
        // control.
        host.Attach();
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => host.InitializePropertyPage());
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => host.CreateAcceleratorTableOfPropertyPage());
    }

    [Fact]
    public void DetachSinkWithoutASinkDoesNotThrow() {
        new Host().Detach();
    }
}
