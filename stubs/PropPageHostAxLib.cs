// Stand-in for the ActiveX control and its type library, which can't be had here:
// the two interfaces the wrapper uses and a plain control that records each call it receives.
namespace PropPageHostAxLib {
    using System.Collections.Generic;

    public interface IPropPageHostAxCtrl {
        void InitializePropertyPage();
        void CreateAcceleratorTableOfPropertyPage();
    }

    public interface _IPropPageHostAxCtrlEvents {
    }

    public class PropPageHostAxCtrl : IPropPageHostAxCtrl {
        public List<string> Calls { get; } = new List<string>();

        public void InitializePropertyPage() {
            Calls.Add("InitializePropertyPage");
        }

        public void CreateAcceleratorTableOfPropertyPage() {
            Calls.Add("CreateAcceleratorTableOfPropertyPage");
        }
    }
}
