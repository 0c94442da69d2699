/*
 * Defines a docked pad for zeroing sensors that opens at the bottom, offers a size button but no
 * close button, and shows a per-device tab control, plus a show condition whose required access
 * level is ProductionTest.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ICSharpCode.Core;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Core;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Plf.Controls;

namespace Selronex.Toolkit.Addins.ZeroSensors
{
    /// <summary>
    /// PAD for the zero sensors add-in
    /// </summary>
    public partial class ZeroSensorsPad : UserControl, IPad
    {
        private readonly ILoggingService logger;
        private bool safeToClose;
        private IContainer components;
        private TabPerDevice tabPerDevice;

        public PadPosition DefaultPadPosition => PadPosition.Bottom;
        public string PadTitle => "Zero Sensors";
        public bool ShowSizeButton => true;
        public bool ShowCloseButton => false;

        /// <summary>
        /// The flag has no side effects on either access; the pad simply reports the last value
        /// set.
        /// </summary>
        public bool SafeToClose
        {
            get { return safeToClose; }
            set { safeToClose = value; }
        }

        /// <summary>
        /// A minimised width of 0 sets no fixed width.
        /// </summary>
        public int MinimisedHeight => 20;
        public int MinimisedWidth => 0;
    }

    public class ZeroSensorsShowCondition : AccessLevelConditionEvaluator
    {
        protected override AccessLevel RequiredLevel => AccessLevel.ProductionTest;
    }
}
