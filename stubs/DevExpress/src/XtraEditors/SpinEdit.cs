// Stand-in for the DevExpress WinForms suite: SpinEdit, a numeric text editor that steps its value.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A ButtonEdit holding a decimal. Up and Down keys, the mouse wheel and SpinUp/SpinDown buttons
    /// step it by Properties.Increment within MinValue..MaxValue (when set); ValueChanged follows
    /// EditValueChanged.
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSpinEdit Properties
        {
            get { return base.Properties as RepositoryItemSpinEdit; }
        }

        public override string EditorTypeName
        {
            get { return "SpinEdit"; }
        }

        /// <summary>EditValue as a decimal (0 when it is empty or no number).</summary>
        [Browsable(false)]
        public decimal Value
        {
            get
            {
                object value = RepositoryItemSpinEdit.ToDecimal(EditValue);
                return value is decimal ? (decimal)value : 0m;
            }
            set { EditValue = value; }
        }

        public event EventHandler ValueChanged;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Steps the value by the increment times the count (negative steps down).</summary>
        public void Spin(int count)
        {
            RepositoryItemSpinEdit p = Properties;
            if (p == null || p.ReadOnly || !Enabled) return;
            decimal value = Value + p.Increment * count;
            if (!p.IsFloatValue) value = Math.Round(value);
            if (p.MinValue != 0m || p.MaxValue != 0m)
                value = Math.Max(p.MinValue, Math.Min(p.MaxValue, value));
            EditValue = value;
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.Up) Spin(1);
            else if (button.Kind == ButtonPredefines.SpinDown || button.Kind == ButtonPredefines.Down) Spin(-1);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Spin(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Focused && e.Delta != 0) Spin(e.Delta > 0 ? 1 : -1);
        }
    }
}
