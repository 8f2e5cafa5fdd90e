/*
 * A designer component exposing a localizable list of LocalizableString items for editing in the
 * property grid; its components container is created in the constructor and disposed along with
 * the component.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Zenrilin.Windows.Forms
{
    [Localizable(true)]
    [DefaultProperty("Strings")]
    public class LocalizableStringsControl : Component
    {
        private IContainer components;

        [Category("Data")]
        [Description("Strings")]
        [Browsable(true)]
        [Localizable(true)]
        public List<LocalizableString> Strings { get; } = new List<LocalizableString>();

        public LocalizableStringsControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not on the finalizer path where
            // disposing is false.
            if (disposing) {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
