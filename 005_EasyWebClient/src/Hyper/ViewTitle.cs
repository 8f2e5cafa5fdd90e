/*
 * Schema component that wraps a title user control and exposes its Caption for design-time
 * editing.
 */
using System.ComponentModel;

namespace EasyWeb.Client.Hyper
{
    public class ViewTitle : Hyperion.WinFormsCross.Schema.WinFormsComponentBase
    {
        #region Controls

        private readonly Components.Shared.UcViewTitle _Control;

        #endregion // Controls

        #region Properties

        #region Caption

        [Category("EasyWeb")]
        public string Caption
        {
            // Caption is not stored here; both get and set go straight to the wrapped control.
            get { return _Control.Caption; }
            set { _Control.Caption = value; }
        }

        #endregion // Caption

        #endregion // Properties

        public ViewTitle()
        {
            _Control = new Components.Shared.UcViewTitle();
        }

        /// <summary>
        /// The same control instance created in the constructor is returned on every call.
        /// </summary>
        public override System.Windows.Forms.Control GetWinFormsControl()
        {
            return _Control;
        }
    }
}
