// Stand-in for the DevExpress WinForms suite: TimeEdit, a text editor of a time of day.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A ButtonEdit holding a DateTime whose time is edited; Up and Down keys and SpinUp/SpinDown
    /// buttons step it by a minute.
    /// </summary>
    public class TimeEdit : ButtonEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTimeEdit Properties
        {
            get { return base.Properties as RepositoryItemTimeEdit; }
        }

        public override string EditorTypeName
        {
            get { return "TimeEdit"; }
        }

        [Browsable(false)]
        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.Today; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        void Step(int minutes)
        {
            if (Properties == null || Properties.ReadOnly || !Enabled) return;
            EditValue = Time.AddMinutes(minutes);
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.Up) Step(1);
            else if (button.Kind == ButtonPredefines.SpinDown || button.Kind == ButtonPredefines.Down) Step(-1);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Step(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
