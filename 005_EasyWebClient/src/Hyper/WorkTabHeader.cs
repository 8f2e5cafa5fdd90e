/*
 * Schema component that wraps a tab header control. Caption is passed straight through to the
 * control. Image is held in a dependency property whose change callback converts the image
 * resource and pushes it to the control.
 */
using System.ComponentModel;

namespace EasyWeb.Client.Hyper
{
    public class WorkTabHeader : Hyperion.WinFormsCross.Schema.WinFormsComponentBase
    {
        #region Controls

        private readonly Components.Shared.WorkTabHeader _Control;

        #endregion // Controls

        #region Properties

        #region Caption

        [Category("EasyWeb")]
        public string Caption
        {
            get { return _Control.Caption; }
            set { _Control.Caption = value; }
        }
        #endregion

        #region Image

        /// <summary>
        /// The change callback casts the sender to WorkTabHeader and forwards the new value, so the
        /// control's image updates only when the property value actually changes.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ImageProperty = Hyperion.Schema.HyperProperty.Register("Image", typeof (Hyperion.Schema.IImageResource), typeof (WorkTabHeader), new System.Windows.PropertyMetadata(delegate (System.Windows.DependencyObject o, System.Windows.DependencyPropertyChangedEventArgs args) { ((WorkTabHeader)o).ImageChanged((Hyperion.Schema.IImageResource)args.NewValue); }));

        [Category("EasyWeb")]
        public Hyperion.Schema.IImageResource Image
        {
            // Reads from the dependency property store, not from the control, so it returns the
            // resource object rather than the converted image.
            get { return (Hyperion.Schema.IImageResource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        private void ImageChanged(Hyperion.Schema.IImageResource imageResource)
        {
            // The resource is turned into a 48 by 48 drawing image for the control; a null
            // resource is passed on unchanged.
            _Control.Image = Hyperion.WinFormsImpl.HyperMain.GetImageResourceAsDrawingImage(imageResource, 48, new System.Drawing.Size(48, 48), true);
        } 
        #endregion // Image

        #endregion // Properties

        public WorkTabHeader()
        {
            // The control must exist before any Image change can fire, since ImageChanged writes
            // to it.
            _Control = new Components.Shared.WorkTabHeader();
        }

        public override System.Windows.Forms.Control GetWinFormsControl()
        {
            return _Control;
        }
    }
}
