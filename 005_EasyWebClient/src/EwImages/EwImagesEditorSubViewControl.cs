/*
 * The images editor is adapted to the subview host: the control itself is the hosted Control, and
 * becoming visible activates the view. Data-change notifications go through a privately backed
 * event that OnSubViewDataChanged raises.
 */
using System;
using System.Windows.Forms;
using EasyWeb.Client.Interfaces.SubViews;
using JetBrains.Annotations;

namespace EasyWeb.Client.EwImages {
    public partial class EwImagesEditorSubViewControl : EwImagesEditor, ISubViewDataControl, ISubViewControl {
        #region ISubViewControl
        Control ISubViewControl.Control {
            get { return this; }
        }

        public virtual void SetVisible() {
            SetViewActive();
        }
        #endregion

        #region ISubViewDataControl
        private event EventHandler _SubViewDataChanged;

        event EventHandler ISubViewDataControl.SubViewDataChanged {
            add { _SubViewDataChanged += value; }
            remove { _SubViewDataChanged -= value; }
        }

        protected virtual void OnSubViewDataChanged() {
            // Copying to a local before the null check keeps a handler removed by another thread
            // from causing a null call.
            EventHandler handler = _SubViewDataChanged;
            if(handler != null) {
                handler(this, System.EventArgs.Empty);
            }
        }
        #endregion
    }
}
