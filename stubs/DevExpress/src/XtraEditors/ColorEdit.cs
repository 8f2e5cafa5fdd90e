// Stand-in for the DevExpress WinForms suite: ColorEdit, a drop-down editor whose value is a colour.
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ColorEdit : PopupBaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemColorEdit Properties
        {
            get { return base.Properties as RepositoryItemColorEdit; }
        }

        public override string EditorTypeName
        {
            get { return "ColorEdit"; }
        }

        /// <summary>Raised when the colour changes.</summary>
        public event System.EventHandler ColorChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (ColorChanged != null) ColorChanged(this, System.EventArgs.Empty);
        }

        /// <summary>The colour of EditValue.</summary>
        [Browsable(false)]
        public Color Color
        {
            get { return Properties.ConvertToColor(EditValue); }
            set { EditValue = value; }
        }
    }
}
