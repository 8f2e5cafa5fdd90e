/*
 * Defers relayout after a size change: DoOnSizeChangedOverride queues ChangeSize on the control's
 * message loop through BeginInvoke. ChangeSize holds a flag while PerformLayout runs, so size
 * changes raised during that layout return false instead of queuing another pass.
 */
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    public class OverNestedResizeInterceptor
    {
        private readonly Control _Control;
        private bool _DisableTrigger;

        public OverNestedResizeInterceptor(Control aControl)
        {
            _Control = aControl;
        }

        protected void ChangeSize()
        {
            if (_DisableTrigger) {
                return;
            }
            _DisableTrigger = true;
            _Control.PerformLayout();
            _DisableTrigger = false;
        }

        public bool DoOnSizeChangedOverride()
        {
            if (!_DisableTrigger) {
                // Must create control handle facing try-catch error if handle is empty
                var handle = _Control.Handle;
                _Control.BeginInvoke((MethodInvoker) ChangeSize);
                return true;
            }
            return false;
        }
    }
}
