// Stand-in for the DevExpress WinForms suite: ToolboxTabNameAttribute, the designer toolbox tab of a control.
using System;

namespace DevExpress.Utils
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxTabNameAttribute : Attribute
    {
        public ToolboxTabNameAttribute(string tabName)
        {
            TabName = tabName;
        }

        public string TabName { get; private set; }
    }
}
