// Stand-in for the DevExpress WinForms suite: BaseEdit, what every editor control has in common.
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The editors here derive from the nearest Windows Forms control (TextBox, CheckBox,
    /// ComboBox...), so what they share is this interface rather than one base class.
    /// </summary>
    public interface BaseEdit
    {
        /// <summary>The value being edited.</summary>
        object EditValue { get; set; }

        /// <summary>The editor's settings.</summary>
        RepositoryItem Properties { get; }

        string EditorTypeName { get; }

        string Text { get; set; }

        bool Enabled { get; set; }

        void Invalidate();

        bool Focus();

        event EventHandler EditValueChanged;

        event ChangingEventHandler EditValueChanging;

        event System.Windows.Forms.KeyEventHandler KeyDown;
    }
}
