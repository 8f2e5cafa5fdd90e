// Stand-in for the DevExpress WinForms suite: BaseAppearanceCollection, the named appearances of a control's parts.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// One AppearanceObject per part name ("Row", "FocusedRow", ...), made on first use with the
    /// window colours a plain Windows Forms control paints that part with.
    /// </summary>
    public class BaseAppearanceCollection
    {
        readonly Dictionary<string, AppearanceObject> _Items = new Dictionary<string, AppearanceObject>(StringComparer.OrdinalIgnoreCase);

        public AppearanceObject GetAppearance(string name)
        {
            AppearanceObject result;
            if (!_Items.TryGetValue(name ?? string.Empty, out result))
            {
                result = new AppearanceObject();
                result.BackColor = SystemColors.Window;
                result.ForeColor = SystemColors.WindowText;
                _Items[name ?? string.Empty] = result;
            }
            return result;
        }
    }
}
