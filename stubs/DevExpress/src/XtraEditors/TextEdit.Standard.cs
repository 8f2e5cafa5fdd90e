// Stand-in for the DevExpress WinForms suite: TextEdit's OnPropertiesChanged, which 010_EasyWeb's number text box calls after it changed its settings in code.
using System;

namespace DevExpress.XtraEditors
{
    public partial class TextEdit
    {
        /// <summary>
        /// Brings the editor in line with its settings again (mask, read-only state, display text),
        /// as a change of the repository item does.
        /// </summary>
        protected virtual void OnPropertiesChanged()
        {
            OnRepositoryItemChanged(Properties, EventArgs.Empty);
        }
    }
}
